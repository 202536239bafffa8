// The game's own multi-player dungeon request types (missing from the first commit), sent as
// PersonsDungeonRequest.Type; the scripts send 0 (list dungeons), 1 (pick a dungeon) and 8 (leave
// the screen) as literals.
public enum PersonType
{
    JOIN = 2,
    QUIT_PERSONS_DUNGEON = 3,
    KICK_MEMBER = 4,
    READY_FIGHT = 5,
    SEARCH_FRIEND = 6,
    SEARCH_TEAMMATES = 7
}
