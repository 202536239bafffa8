// The game's own chat link types (missing from the first commit), ChatResponse.LinkType, where 0
// means no link.
namespace com.think.data.cache.player
{
    public enum LinkTypeEnum : byte
    {
        /// <summary>A battle report (LinkId is the fight).</summary>
        FIGHT_LINK = 1
    }
}
