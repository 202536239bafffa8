// The game's own plunder constants (missing from the first commit), written from their callers.
public static class Plunder
{
    /// <summary>Seconds of the plunder countdown (PlunderMapView starts its cdTime at 120).</summary>
    public const int protectCDTime = 120;
}
