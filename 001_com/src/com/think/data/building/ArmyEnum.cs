// The game's own conscription function keys (missing from the first commit), FunctionItem.Event of
// the building table; BuildInfoViewScript sends ConscriptRequest type 1 (XUEZU) or 2 (QINGCHAO).
namespace com.think.data.building
{
    public enum ArmyEnum
    {
        BUILD_XUEZU = 2,
        BUILD_QINGCHAO = 3
    }
}
