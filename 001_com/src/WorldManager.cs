// The game's own world-map constants (missing from the first commit), written from their callers.
public static class WorldManager
{
    /// <summary>The map a player starts on; map ids count from 1.</summary>
    public const int FIRST_START_MAP = 1;
}
