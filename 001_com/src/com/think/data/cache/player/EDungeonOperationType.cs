// The game's own dungeon request types (missing from the first commit), DungeonRequest.Type and
// BossDungeonRequest.Type; the scripts send 2 with the general who fights.
namespace com.think.data.cache.player
{
    public enum EDungeonOperationType : byte
    {
        FIGHT = 2,
        BOSS_FIGHT = 2
    }
}
