// The game's own BloodyBattleRequest.ReqType values (missing from the first commit), written from
// their callers; RequestFactory.sendBloodyBattleRequest sends types 1, 3, 7 and 10 without arguments.
public static class BloodyBattleActionType
{
    /// <summary>Takes the one-time present (OhYeahView).</summary>
    public const byte REQ_PRESENT_ONCE = 10;
}
