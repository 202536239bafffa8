// The game's own bag (missing from the first commit): the stacks of one owner in PackageManager;
// OwnerUserID 0 is the player's bag, any other the id of the hero whose equipment it is.
using System.Collections.Generic;

namespace com.think.data.cache.package
{
	public class PackageItem : IUpdateItem
	{
		public int OwnerUserID { get; set; }

		public List<GoodsItem> Bags { get; set; }

		/// <summary>
		/// The same bag: same owner.
		/// </summary>
		public int CompareTo (object obj)
		{
			PackageItem item = obj as PackageItem;
			return item != null && item.OwnerUserID == OwnerUserID ? 0 : -1;
		}

		public UpdateItemType GetUpdateItemType ()
		{
			return UpdateItemType.PACKAGE;
		}
	}
}
