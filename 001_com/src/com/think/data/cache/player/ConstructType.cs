// The game's own building types as the city screens name them (missing from the first commit),
// ConstructResponse.ConstructType; the numbers are those of Resources/Config/Building.txt.
namespace com.think.data.cache.player
{
    public enum ConstructType
    {
        /// <summary>铁匠铺: its level caps equipment strengthening.</summary>
        EquipProcessing = 9
    }
}
