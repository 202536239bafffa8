// The game's own building function keys (missing from the first commit), FunctionItem.Event of the
// building table, handled by BuildInfoViewScript.OnFunction.
namespace com.think.data.building
{
    public enum BuildingFunctionEnum
    {
        /// <summary>神水: CureWaterRequest.</summary>
        BUILDING_FUNCTION_WATER = 1
    }
}
