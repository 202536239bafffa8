// The game's own auto-buy rule (missing from the first commit): what an empty equipment slot
// offers to buy (RuleManager.autoBuyItemMap, by slot).
namespace com.think.data.cache.package
{
	public class AutoBuyItem
	{
		public int itemId;
		public string itemName;
		/// <summary>0 gold, 1 money, 2 exploit.</summary>
		public int priceType;
		public int priceValue;
	}
}
