// The game's own world-map constants (missing from the first commit), written from their callers.
public static class WorldManager
{
    /// <summary>The last map of the start: FunctionViewScript hides the same collect button (event
    /// 90005) while ConquerCurrentMapId is at most 2.</summary>
    public const int FIRST_START_MAP = 2;
}
