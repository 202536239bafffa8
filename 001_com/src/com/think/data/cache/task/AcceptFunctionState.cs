// The game's own state of a task's accept button (missing from the first commit), for
// FunctionNotify.SetState (3: shown, enabled and highlighted).
namespace com.think.data.cache.task
{
    public enum AcceptFunctionState : byte
    {
        AVAILABLE = 3
    }
}
