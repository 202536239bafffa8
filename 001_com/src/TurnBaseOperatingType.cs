// The game's own tollgate buttons (missing from the first commit), TollgateViewScript's
// OnBarrierOperating keys; the fights are ThroughDungeonRequest types 3 and 4.
public enum TurnBaseOperatingType
{
    START_FIGHT = 3,
    AUTOMATIC = 4,
    RESET = 5
}
