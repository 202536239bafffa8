// The game's own auto-fight buttons (missing from the first commit), DungeonAutoFightViewScript's
// OnAutoFight keys: one fight, five, ten, or as many as the tokens allow.
namespace com.think.data.cache.player
{
    public enum EKeyEvent
    {
        EKey_Press_Begin = 1,
        EKey_Press_Once = 2,
        EKey_Press_Twice = 3,
        EKey_Press_Long = 4
    }
}
