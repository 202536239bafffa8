// The game's own function groups (missing from the first commit), FunctionItem.Type for
// FunctionManager.getFunctions; the screens ask for 1..5 and 10 as literals.
namespace com.think.data.function
{
    public enum FunctionTypeEnum : byte
    {
        CHALLENGLE_VIEW = 11
    }
}
