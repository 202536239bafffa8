// The game's own QueryPlayerDetailRequest types (missing from the first commit); PlayerViewer sends
// 0..4 as literals, 4 for the two players compared (PlayerCompareResponse).
namespace com.think.data.cache.general
{
    public enum QueryPlayerRequestType : byte
    {
        /// <summary>The other player's generals beside one's own (PlayerCompare2Response), the next
        /// after PlayerViewer's 4.</summary>
        ARENA_COMPARE = 5
    }
}
