// The game's own FunctionNotify states (missing from the first commit), for FunctionNotify.SetState:
// 0 hidden, 1 shown and disabled, 2 shown and enabled, 3 enabled and highlighted.
public enum NotifyState : byte
{
    /// <summary>Shown and enabled, without the highlight.</summary>
    VIEWED = 2
}
