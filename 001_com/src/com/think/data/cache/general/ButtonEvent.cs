// The game's own inheritance button key (missing from the first commit); InheritanceViewScript's
// OnIntensify takes it or an InheritanceType mode.
namespace com.think.data.cache.general
{
    public enum ButtonEvent
    {
        Intensify = 1
    }
}
