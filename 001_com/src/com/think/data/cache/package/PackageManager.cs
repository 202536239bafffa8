// The game's own bag cache (missing from the first commit), written from its callers:
// responseParser hands it the bag responses, and the bag screens read piPack (the player's bag)
// and the heroes' equipment and hear each change: a whole bag as PackageItem, one stack as
// GoodsItem.
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.package
{
	public class PackageManager : IManager
	{
		public static readonly PackageManager instance = new PackageManager ();

		/// <summary>The bag cells a screen lays out.</summary>
		public const int maxPackBoxNum = 100;

		/// <summary>The cells unlocked so far (BagOpenCellResponse); 8 are open from the start.</summary>
		public static int PlayerBagUnLoackMaxNum = 8;

		/// <summary>PlayerBagItemUpdateResponse.Type that takes the stack out.</summary>
		private const byte ITEM_DELETE = 2;

		private PackageManager ()
		{
		}

		/// <summary>
		/// The player's bag, null until the server sent it.
		/// </summary>
		public PackageItem piPack { get; private set; }

		public static int SortByIndex (BagResponse a, BagResponse b)
		{
			return a.Index.CompareTo (b.Index);
		}

		/// <summary>
		/// A whole bag: the player's (General_id 0) or a hero's equipment.
		/// </summary>
		public void InitBagList (PlayerBagResponse response)
		{
			SetBag (response.General_id, response.BagList);
		}

		/// <summary>
		/// A hero's answer carries his equipment: it replaces his bag.
		/// </summary>
		public void UpdateGeneralEquip (GeneralResponse general)
		{
			if (general.__isset.equipmentOnBody) {
				SetBag (general.General_id, general.EquipmentOnBody);
			}
		}

		private void SetBag (int owner, List<BagResponse> bags)
		{
			PackageItem pack = new PackageItem { OwnerUserID = owner, Bags = new List<GoodsItem> () };
			if (bags != null) {
				foreach (BagResponse bag in bags) {
					pack.Bags.Add (new GoodsItem { Response = bag });
				}
			}
			PackageItem old = GetPackageItemByOwnerUserId (owner);
			if (old != null) {
				items.Remove (old);
			}
			items.Add (pack);
			if (owner == 0) {
				piPack = pack;
			}
			CallUpdate (pack, UpdateType.UPDATE);
		}

		public void UpdateBagPackageItem (List<PlayerBagItemUpdateResponse> list)
		{
			foreach (PlayerBagItemUpdateResponse response in list) {
				UpdateBagPackageItem (response);
			}
		}

		public void UpdateBagPackageItem (PlayerBagItemUpdateResponse response)
		{
			if (response.Type == ITEM_DELETE) {
				RemoveGoods (response.BagResponse);
			} else {
				UpdateBagResponse (response.BagResponse);
			}
		}

		/// <summary>
		/// An item changed by an operation (intensify).
		/// </summary>
		public void UpdateItem (BagResponse bag)
		{
			UpdateBagResponse (bag);
		}

		/// <summary>
		/// The stack as it is now. One with no count left is taken out; one that moved to another
		/// owner (worn, taken off) leaves the old bag (DELETE) and enters the new one (ADD); else
		/// it is changed in place (UPDATE) or new (ADD). Bags not loaded yet keep nothing, but the
		/// screens still hear it.
		/// </summary>
		public void UpdateBagResponse (BagResponse bag)
		{
			if (bag == null) {
				return;
			}
			if (bag.Nums <= 0) {
				RemoveGoods (bag);
				return;
			}
			PackageItem owner;
			GoodsItem old = FindGoods (bag.InstanceID, out owner);
			if (old != null && owner.OwnerUserID == bag.GeneralID) {
				old.Response = bag;
				CallUpdate (old, UpdateType.UPDATE);
				return;
			}
			if (old != null) {
				RemoveGoods (old.Response);
			}
			GoodsItem goods = new GoodsItem { Response = bag };
			PackageItem pack = GetPackageItemByOwnerUserId (bag.GeneralID);
			if (pack != null) {
				pack.Bags.Add (goods);
			}
			CallUpdate (goods, UpdateType.ADD);
		}

		private void RemoveGoods (BagResponse bag)
		{
			PackageItem owner;
			GoodsItem old = FindGoods (bag.InstanceID, out owner);
			if (old != null) {
				owner.Bags.Remove (old);
				CallUpdate (old, UpdateType.DELETE);
			}
		}

		private GoodsItem FindGoods (int instanceId, out PackageItem owner)
		{
			foreach (IUpdateItem item in items) {
				owner = item as PackageItem;
				foreach (GoodsItem goods in owner.Bags) {
					if (goods.Response.InstanceID == instanceId) {
						return goods;
					}
				}
			}
			owner = null;
			return null;
		}

		/// <summary>
		/// The materials an item is forged from, asked for by the forge screen: kept in the item's
		/// detail and sent as a change of that item.
		/// </summary>
		public void UpdateItemSynthesizeMaterial (ItemSynthesizeMaterialResponse material)
		{
			PackageItem owner;
			GoodsItem goods = FindGoods (material.InstanceID, out owner);
			if (goods != null) {
				goods.Response.ItemDetail.Material = material;
				CallUpdate (goods, UpdateType.UPDATE);
			}
		}

		/// <summary>
		/// The bag of that owner (0 the player, else a hero), or null when not loaded.
		/// </summary>
		public PackageItem GetPackageItemByOwnerUserId (int owner)
		{
			foreach (IUpdateItem item in items) {
				PackageItem pack = item as PackageItem;
				if (pack.OwnerUserID == owner) {
					return pack;
				}
			}
			return null;
		}

		/// <summary>
		/// How many of that item the player's bag holds, over all stacks.
		/// </summary>
		public int GetItemDetailNumItemId (int itemId)
		{
			int num = 0;
			if (piPack != null) {
				foreach (GoodsItem goods in piPack.Bags) {
					if (goods.Response.ItemId == itemId) {
						num += goods.Response.Nums;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// The first stack of that item in the player's bag, or null.
		/// </summary>
		public BagResponse GetBagResponse (int itemId)
		{
			if (piPack != null) {
				foreach (GoodsItem goods in piPack.Bags) {
					if (goods.Response.ItemId == itemId) {
						return goods.Response;
					}
				}
			}
			return null;
		}
	}
}
