// The game's own bag entry (missing from the first commit): one stack (BagResponse) in a bag that
// PackageManager keeps; GeneralID 0 is the player's bag, any other the hero wearing it.
using com.think.messages;

namespace com.think.data.cache.package
{
	public class GoodsItem : IUpdateItem
	{
		public BagResponse Response { get; set; }

		/// <summary>
		/// The same stack: same instance id.
		/// </summary>
		public int CompareTo (object obj)
		{
			GoodsItem item = obj as GoodsItem;
			return item != null && item.Response.InstanceID == Response.InstanceID ? 0 : -1;
		}

		public UpdateItemType GetUpdateItemType ()
		{
			return UpdateItemType.GOODS;
		}
	}
}
