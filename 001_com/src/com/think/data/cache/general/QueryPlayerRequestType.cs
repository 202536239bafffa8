// The game's own QueryPlayerDetailRequest types (missing from the first commit); PlayerViewer sends
// 0..4 as literals.
namespace com.think.data.cache.general
{
    public enum QueryPlayerRequestType : byte
    {
        /// <summary>The other player's generals beside one's own (as PlayerViewer's 4).</summary>
        ARENA_COMPARE = 4
    }
}
