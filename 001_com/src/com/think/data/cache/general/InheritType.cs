// The game's own InheritRequest.Type / InheritResponse.Type values (missing from the first commit).
namespace com.think.data.cache.general
{
    public enum InheritType : byte
    {
        /// <summary>Loads the giver (and receiver) and the ratios.</summary>
        Init = 1,
        /// <summary>Carries out the inheritance.</summary>
        Intensify = 2
    }
}
