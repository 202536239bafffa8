// The game's own building types (missing from the first commit), ConstructResponse.ConstructType,
// from 1 (MainUI lays building n in slot n - 1).
namespace com.think.data.building
{
    public enum BuildingEnum : byte
    {
        /// <summary>官府: no other building may pass its level.</summary>
        GuanfuBuilding = 1
    }
}
