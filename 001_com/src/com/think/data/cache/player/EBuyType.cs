// The game's own BuyRequest.BuyType values (missing from the first commit); the dungeon screens send
// 0 as a literal to buy tokens.
namespace com.think.data.cache.player
{
    public enum EBuyType : byte
    {
        TOKEN = 0
    }
}
