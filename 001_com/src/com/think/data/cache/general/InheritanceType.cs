// The game's own inheritance modes (missing from the first commit), the checkbox keys of
// InheritanceViewScript; the mode byte sent is the value minus 2 (InheritanceGeneralAttribute's
// LATTE 2 and PERFECT_LATTE 3).
namespace com.think.data.cache.general
{
    public enum InheritanceType
    {
        /// <summary>No mode chosen yet.</summary>
        General = 0,
        /// <summary>普通传承 (normal).</summary>
        Latte = 2
    }
}
