// The game's own bag keys (missing from the first commit): the slot kinds (ItemType; 100 and 101 are
// the bag and body containers) and the item-detail buttons, which are PackageViewScript's Event_*
// operations.
namespace com.think.data.cache.package
{
    public enum EventKey
    {
        Package_Backpack = 0,
        Package_Equip = 1,

        Package_Use_Item = 1,
        Package_2_Equip = 2,
        Package_2_Package = 3,
        Package_Sell_Item = 4,
        ItemDetail_Upgrade = 5,
        Shop_Buy_Item = 6,
        Shop_BuyBack = 7
    }
}
