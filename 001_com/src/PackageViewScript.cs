/*
 * Runs the bag and equipment screen: a grid of bag cells, plus a row of body cells for the
 * selected general. Cells are filled from PackageManager's cache, or requested through
 * RequestFactory when the cache lacks them. After registration with GeneralManager in _OnStart,
 * UpdateItem routes incoming changes to packageCells or to the selected general's bodyCells. Cell
 * clicks arrive as OnActivatePackageItem messages and open the item detail scene, whose actions
 * call back into OperationItem, wear or ReplaceItemInBag. currentGeneral, set by
 * OnActivateGeneral, is the shared selection that body cells, auto-buy and most operations depend
 * on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.data.rule;
using com.think.io;
using com.think.manager.dialog;
using com.think.messages;
using DragDropRoot = CSDragDropRoot;

public class PackageViewScript : SceneViewer, IPackageUpdater, IGeneralUpdater, IGeneralAttriUpdater
{
	/// <summary>
	/// These are the opType values for OperationItem; Event_Replace, Event_Buy and Event_Buy2 reach
	/// its default branch, which does nothing and returns true.
	/// </summary>
	public const int Event_Use = 1;
	public const int Event_Wear = 2;
	public const int Event_Off = 3;
	public const int Event_Del = 4;
	public const int Event_Up = 5;
	public const int Event_Replace = 8;
	public const int Event_Buy = 6;
	public const int Event_Buy2 = 7;

	public NewGeneralAttribute generalAttributes;
	public UIPanel dragPanel;
	public UIGrid tablePackage;
	public GameObject prefabPackageItemCell;
	public GameObject prefabPackageItemData;
	/// <summary>
	/// Assigned in the scene; InitBodyPackage indexes a six-entry sprite array by position, so
	/// there must be at most six of them.
	/// </summary>
	public PackageItemCellViewScript[] bodyCells;
	PackageItemCellViewScript[] packageCells;
	/// <summary>
	/// Holds the item while the quantity panel is open for a multi-count use; NewSendPackage reads
	/// it when a count is chosen.
	/// </summary>
	BagResponse recordBagResponse;
	public Transform TransformAttribute;
	List<GameObject> packageList;
	List<UICheckbox> bodyList;
	/// <summary>
	/// Base for cell names; NameConversion trims its trailing zeros so that indexes up to 999 show
	/// as three digits.
	/// </summary>
	string packName = "pack-00";
	public PackageItemCellViewScript cellBody;
	public PackageItemCellViewScript cellPack;
	public Transform transShopButton;
	public Transform cachedTransShopButtonParent;
	public GameObject itemLight;
	/// <summary>
	/// Placeholders in autoBuyItemTip, replaced in order by the price, the price name and the item
	/// name; priceNames is indexed by priceType 0 to 2.
	/// </summary>
	private string[] buyKey = { "&", "%", "#" };
	private string[] priceNames = { "元宝", "铜钱", "军功" };
	private string autoBuyItemTip = "是否花费&%购买[ff0000]#[-]？";
	private string noEnouthTip = "不足！";

	/// <summary>
	/// The first InitBodyPackage call sets the body cells up; later calls only clear their items.
	/// </summary>
	bool isInitBodyCell;
	bool isInitPackageCell;
	/// <summary>
	/// Current filter tab from OnSwitchPackage; tab 1 shows every bag cell, while tabs 2 and 3
	/// filter by SingleGoodsType in isCanPass.
	/// </summary>
	private int packageType = 1;
	private GeneralResponse _currentGeneral;

	public GeneralResponse currentGeneral {
		get{ return _currentGeneral; }
		set{ _currentGeneral = value; }
	}

	protected override void _OnAwake ()
	{	
		base._OnAwake ();
		// Starting scroll position and clip range, restored by OnSwitchPackage so that each new
		// filter starts from the panel's starting view.
		v3Panel = dragPanel.transform.localPosition;
		v4Panel = dragPanel.clipRange;
	}

	protected override void _OnStart ()
	{
		base._OnStart ();
		if (MatrixViewScript.Exit) {
			MatrixViewScript.Instance.OnBack ();
		}
		InitPackage ();
		InitBodyPackage ();
		// Item types 101 and 100 keep these two cells apart from bag cells (0) and body cells (1),
		// so the ItemType 0 and 1 checks in the click handlers do not apply to them.
		cellBody.ItemType = 101;
		cellBody.PackageViewer = this;
		cellPack.ItemType = 100;
		cellPack.PackageViewer = this;
		// Registers this view with GeneralManager; _OnDestroy undoes this.
		GeneralManager.instance.regist (this);
		frameWork = this.GetComponentView<FrameWorkViewScript> ();
		frameWork.IsImmediateFightCapaCity = false;//开始界面不直接刷新所有战斗
	}

	protected override void _OnDestroy ()
	{
		GeneralManager.instance.unregist (this);
		base._OnDestroy ();
	}

	/// <summary>
	/// Pads the index to three digits: 5 gives pack-005, 42 gives pack-042 and 123 gives pack-123,
	/// while indexes from 1000 up get four digits.
	/// </summary>
	string NameConversion (int index)
	{
		string packageName = null;
		if (index < 10) {
			packageName = packName;
		} else if (index >= 10 && index < 100) {
			packageName = packName.Substring (0, packName.Length - 1);
		} else {
			packageName = packName.Substring (0, packName.Length - 2);
		}
		return packageName + index;
	}

	void InitPackage ()
	{
		// One cell per box up to maxPackBoxNum; sharing radioButtonRoot makes the bag cells one
		// radio group, so only one is checked at a time.
		packageCells = new PackageItemCellViewScript[PackageManager.maxPackBoxNum];
		for (int i = 0; i < PackageManager.maxPackBoxNum; i++) {
			GameObject go = Utils.getInst (tablePackage.gameObject, prefabPackageItemCell);
			UICheckbox uic = go.GetComponent<UICheckbox> ();
			uic.radioButtonRoot = base.gameObject.transform;
			PackageItemCellViewScript picv = go.GetComponent<PackageItemCellViewScript> ();
			picv.name = NameConversion (i);
			picv.PackageViewer = this;
			picv.Index = i;
			picv.ItemType = 0;
			// Indexes at or above PlayerBagUnLoackMaxNum start locked: with 8 unlocked, cells 8
			// and up show the lock.
			picv.IsLock = i >= PackageManager.PlayerBagUnLoackMaxNum;
			packageCells [i] = picv;
		}
		tablePackage.Reposition ();
		// With no cached bag a request is sent and the cells stay empty until package data is
		// delivered; otherwise each cached item goes to the cell at its Index, which must lie
		// below maxPackBoxNum.
		if (PackageManager.instance.piPack == null || PackageManager.instance.piPack.Bags == null) {
				SendPackage (1, 0, 0, 0, -1); //获取玩家背包
		} else {
			foreach (GoodsItem gi in PackageManager.instance.piPack.Bags) {
				packageCells [gi.Response.Index].Response = gi.Response;
			}
		}
	}

	public void UpdatePackage (PackageItem pi)
	{	
		// This only unlocks: cells from 8 up to PlayerBagUnLoackMaxNum − 1 are opened (a max of 12
		// opens 8 to 11), and lower cells keep their state. Every cell is then cleared and
		// refilled from pi by item Index.
		if (PackageManager.PlayerBagUnLoackMaxNum > 8) {
			for (int i = 8; i < PackageManager.PlayerBagUnLoackMaxNum; i++) {
				packageCells [i].IsLock = false;
			}
		}
		foreach (PackageItemCellViewScript v in packageCells) {//清空
			if (v.dataViewer != null) {
				v.dataViewer = null;
			}
		}
		if (pi != null && pi.Bags != null) {
			foreach (GoodsItem gi in pi.Bags) {
				PackageItemCellViewScript v = packageCells [gi.Response.Index];
				v.Response = gi.Response;
			}
		}
	}

	public void UpdateUnLock ()
	{
		// Re-checks only locked cells, so raising PlayerBagUnLoackMaxNum unlocks cells, and an
		// unlocked cell never locks again here.
		foreach (PackageItemCellViewScript v in packageCells) {
			if (v.IsLock) {
				v.IsLock = v.Index >= PackageManager.PlayerBagUnLoackMaxNum;
			}
		}
	}

	public BagResponse getBagResponseInPackageByIndex (int index)
	{
		// Linear search of the cached bag; it returns null when the cache is missing or no item
		// has that Index.
		if (PackageManager.instance.piPack != null && PackageManager.instance.piPack.Bags != null) {
			foreach (GoodsItem gi in PackageManager.instance.piPack.Bags) {
				if (gi.Response.Index == index) {
					return gi.Response;
				}
			}
		}
		return null;
	}

	private void OnActivateGeneral (GeneralResponse general)
	{
		currentGeneral = general;
		generalAttributes.Response = general;
		UpdateBodyPackage (general);
		frameWork.ImmediateFightCapaCity ();//刷新战斗力
		// Switching general drops queued attribute tips and cancels the pending AddAttributeTip
		// call, so tips for the previous general are not shown.
		if (attributeLists != null) {
			attributeLists.Clear ();
		}
		CancelInvoke ("AddAttributeTip");
	}

	private void OnGeneralAttribute ()
	{
		if (currentGeneral != null) {
			// Re-reads the general by id from GeneralManager so the attribute scene gets the
			// latest data.
			GeneralResponse reponse = GeneralManager.instance.GetGeneralById (currentGeneral.General_id);
			currentGeneral = reponse;
			GeneralAttributeViewScript gavs = SceneManager.loadScene<GeneralAttributeViewScript> (60038);
			if (gavs) {
				gavs.Response = currentGeneral;
			}
		}
	}

	private void OnDeleteGeneral (GeneralResponse general)
	{
		// Only deleting the selected general clears the body cells and the selection; this uses
		// InitBodyPackage's second branch, since _OnStart already ran the first.
		if (currentGeneral != null && currentGeneral.General_id == general.General_id) {
			InitBodyPackage ();
			generalAttributes.Response = null;
			currentGeneral = null;
		}
	}

	private void InitBodyPackage ()
	{
		if (!isInitBodyCell) {
			isInitBodyCell = true;
			// A placeholder sprite for each body slot, by position; slot 0's sprite is replaced in
			// UpdateBodyPackage according to soldier type.
			string[] spriteNames = new string[]{ "10002", "10001", "10003", "10004", "10005", "10006" };
			for (int i = 0, j = bodyCells.Length; i < j; i++) {
				bodyCells [i].name = "body-" + i;
				bodyCells [i].PackageViewer = this;
				bodyCells [i].Index = i;
				bodyCells [i].ItemType = 1;
				bodyCells [i].SetSpriteName (spriteNames [i], false);
			}
		} else {
			for (int i = 0, j = bodyCells.Length; i < j; i++) {
				bodyCells [i].dataViewer = null;
			}
		}
	}

	private void UpdateBodyPackage (GeneralResponse general)
	{
		bodyCells [0].SetSpriteName (getSpriteNameBodyWeaponBySoldiderType (general.Soldiers_type), false);
		// Uses this general's cached package when it has Bags; otherwise it sends a request and
		// leaves the body cells as they are until the general's package arrives.
		PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId (general.General_id);
		if (pi != null && pi.Bags != null) {
			UpdateBodyPackage (pi);
		} else {
				SendPackage (0, general.General_id, 0, 0, -1);//获取武将背包
		}
	}

	string getSpriteNameBodyWeaponBySoldiderType (byte soldiers_type)
	{
		// Soldier types 5 and 6 get a different weapon placeholder; CheckAutoBuyItem maps weapon
		// slot 0 to location 100 for the same types.
		if (soldiers_type == 5 || soldiers_type == 6) {
			return "10007";
		}
		return "10002";
	}

	private void UpdateBodyPackage (PackageItem pi)
	{
		// Clears every body cell before filling by Response.Index, so slots missing from pi end up
		// empty; each Index must lie within bodyCells.
		foreach (PackageItemCellViewScript v in bodyCells) {//清空
			v.dataViewer = null;
		}
		if (pi != null && pi.Bags != null) {
			foreach (GoodsItem gi in pi.Bags) {
				PackageItemCellViewScript v = bodyCells [gi.Response.Index];
				v.Response = gi.Response;
			}
		}
	}

	public void UpdateGeneralResponse (GeneralResponse general)
	{
		// Only the selected hero is refreshed; nothing happens when no hero is selected.
		if (currentGeneral != null && general.General_id == currentGeneral.General_id) {
			UpdateBodyPackage (general);
			generalAttributes.Response = general;
			currentGeneral = general;
		}
	}

	private void AddAttributeTip ()
	{
		// Shows one queued tip and re-invokes itself after 0.5 s. Three names show at 0, 0.5 and
		// 1.0 s, and the call at 1.5 s finds the list empty and calls
		// frameWork.ImmediateFightCapaCity instead.
		if (attributeLists != null && attributeLists.Count > 0) {
			AddViewTip2 (Param.OTHER_Tip5, this.TransformAttribute.gameObject, attributeLists [0]);
			attributeLists.RemoveAt (0);
			Invoke ("AddAttributeTip", 0.5f);
		} else if (frameWork != null) {
			frameWork.ImmediateFightCapaCity ();//刷新战斗力
		}
	}

	private void OnActivatePackageItem (PackageItemViewScript pivs)
	{
		// A locked bag slot (Type 0) sends operation 7 with its index instead of opening details.
		if (pivs.Type == 0 && pivs.IsLock) {
			SendPackage (7, 0, 0, (short)pivs.Index, -1);
			return;
		}
		if (pivs.Response != null) {
			ItemDetailViewScript idvs = SceneManager.loadScene<ItemDetailViewScript> (60008);
			if (idvs) {
				idvs.PackageViewer = this;
				idvs.ItemType = pivs.Type;
				idvs.Response = pivs.Response;
			}
		}
	}//End OnActivatePackageItem PackageItemViewScript

	private void hightlightLockCell (int selection)
	{
		foreach (PackageItemCellViewScript packageCell in packageCells) {
			if (packageCell.IsLock && packageCell.Index < selection) {
				packageCell.hightLight ();
			}
		}
	}

	/// <summary>
	/// Auto-buy entry set by CheckAutoBuyItem and kept while its dialog is open; SendBuyItem and
	/// OnCanelBuyItem clear it.
	/// </summary>
	AutoBuyItem abi;

	void CheckAutoBuyItem (int _index)
	{
		int location = _index;
		
		// Weapon slot 0 maps to location 100 for soldier types 5 and 6 and to 0 for others; other
		// slots use their index as the location.
		if (_index == 0) {
			if (currentGeneral.Soldiers_type == 5 || currentGeneral.Soldiers_type == 6) {
				location = 100;
			} else {
				location = 0;
			}
		}
		
		if (RuleManager.instance.autoBuyItemMap.TryGetValue (location, out abi)) {//自动购买
			string priceName = null;
			float playerPrice = 0;
			// priceType picks which player property to compare. A value outside 0 to 2 leaves
			// playerPrice 0 and priceName null, so any positive price shows only the shortage
			// text.
			if (abi.priceType == 0) {
				playerPrice = Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.gold));//玩家元宝数
				priceName = priceNames [abi.priceType];
			} else if (abi.priceType == 1) {
				playerPrice = Convert.ToInt64 (PlayerManager.instance.GetProperty (Property.money));//玩家铜钱数
				priceName = priceNames [abi.priceType];
			} else if (abi.priceType == 2) {
				playerPrice = Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.exploit));//玩家军功数
				priceName = priceNames [abi.priceType];
			}
			// Example: a price of 500 with priceType 1 and 300 money shows the tip and opens no
			// dialog.
			if (playerPrice < abi.priceValue) {
					SceneManager.AddTips (priceName + noEnouthTip);
				return;
			}
			string temp = Utils.replace (autoBuyItemTip, buyKey, new string[]{ Convert.ToString (abi.priceValue), priceName, abi.itemName });
			// The dialog calls SendBuyItem or OnCanelBuyItem on this GameObject by name.
			DialogManager.instance.OpenDialog (temp, base.gameObject, "SendBuyItem", "OnCanelBuyItem");
		}
	}

	void SendBuyItem ()
	{
		// Operation 10 carries the general id, with the auto-buy itemId in the argument that
		// SendPackage uses for the item instance id.
		RequestFactory.GetPackageOperation (10, currentGeneral.General_id, abi.itemId, 0, -1);
		abi = null;
	}

	void OnCanelBuyItem ()
	{
		abi = null;
	}

	private void OnActivatePackageItem (PackageItemCellViewScript picvs)
	{
		// Locked bag cells send operation 7, and an empty body cell with a general selected starts
		// the auto-buy check; other empty cells do nothing. A filled cell opens details with the
		// ItemType of the cell that holds the data viewer.
		if (picvs.ItemType == 0 && picvs.IsLock) {
			SendPackage (7, 0, 0, (short)picvs.Index, -1);
			return;
		} else if (picvs.dataViewer == null) {
			if (picvs.ItemType == 1 && currentGeneral != null) {//自动购买
				CheckAutoBuyItem (picvs.Index);
			}
			return;
		}
		ItemDetailViewScript idvs = SceneManager.loadScene<ItemDetailViewScript> (60008);
		if (idvs) {
			idvs.PackageViewer = this;
			idvs.ItemType = picvs.dataViewer.CellViewer.ItemType;
			idvs.Response = picvs.dataViewer.Response;
		}
	}

	private void OnActivatePackageItem (PackageItemDataViewScript pidvs)
	{
		// Clicks on the item itself open details the same way, using its owning cell's ItemType.
		ItemDetailViewScript idvs = SceneManager.loadScene<ItemDetailViewScript> (60008);
		if (idvs) {
			idvs.PackageViewer = this;
			idvs.ItemType = pidvs.CellViewer.ItemType;
			idvs.Response = pidvs.Response;
		}
	}

	private void NewSendPackage (byte num)
	{
		// Callback from the quantity panel; it sends operation 6, as a single use does, with the
		// chosen count for recordBagResponse.
		if (recordBagResponse != null) {
			SendPackage (6, currentGeneral.General_id, recordBagResponse.InstanceID, recordBagResponse.Index, num);
		}
	}

	Vector3 v3Panel;
	Vector4 v4Panel;
	FrameWorkViewScript frameWork;
	List<string> attributeLists;

	public bool OperationItem (int opType, BagResponse item)
	{	
		// Returns false when no general is selected, when wear refuses the item, or when the bag
		// is full on Event_Off. Every other path returns true, including codes with no case.
		if (currentGeneral == null) {
			return false;
		} 
		switch (opType) {
			case Event_Use:
				// A single item is used at once with count 1; a stack opens the quantity panel,
				// which reports back through NewSendPackage.
				if (item.Nums == 1) {
					SendPackage (6, (int)currentGeneral.General_id, (int)item.InstanceID, (short)item.Index, 1);
				} else {
					recordBagResponse = item;
					ShopItemCell sic = new ShopItemCell ();
					sic.shopUseTpye = ShopUseTpye.Use;
					sic.ShopName = item.ItemDetail.GoodsName;
					sic.ShopIcon = item.ItemDetail.IconID.ToString ();
					sic.Description = item.ItemDetail.Description;
					sic.ShopNumBuy = NewSendPackage;
					ShopNumBuyPanelScript snbpc = SceneManager.Instance.loadScene<ShopNumBuyPanelScript> (60123);
					snbpc.mShopItem = sic;
					snbpc.Init ();
				}
				break;
			case Event_Wear:
				return wear (item, currentGeneral);
			case Event_Off:
			{
				// The bag-full test compares the item count with unlocked slots: 8 items and 8
				// unlocked slots give the tip and false.
				int itemCount = PackageManager.instance.piPack.Bags.Count;
				if (itemCount < PackageManager.PlayerBagUnLoackMaxNum) {
					SendPackage (2, (int)currentGeneral.General_id, 
								(int)item.InstanceID, (short)item.Index, -1);
				} 
				else {
					SceneManager.Instance.AddTips ("背包已满");
					return false;
				}
				break;
			}	
			case Event_Del:
				PackageItemDataViewScript cell = null;
				// Only bag items (GeneralID 0) animate; for a body item, cell stays null and
				// nothing is sent here.
				if (item.GeneralID == 0) {
					cell = packageCells [item.Index].dataViewer;
				}
				if (cell != null) {
					// The item and the shop button are moved under DragDropRoot.root with z set to
					// 0, so the tween's from and to positions share one space. When the tween
					// ends, OnSelItemToShop sends operation 3 and puts the button back.
					cell.gameObject.transform.parent = DragDropRoot.root;
					cachedTransShopButtonParent = transShopButton.parent;
					transShopButton.parent = DragDropRoot.root;
					Vector3 lp = cell.transform.localPosition;
					lp.z = 0;
					cell.transform.localPosition = lp;       
					Vector3 bLp = transShopButton.transform.localPosition;
					bLp.z = 0;
					transShopButton.transform.localPosition = bLp;                        
					BroadcastMessage ("CheckParent", SendMessageOptions.DontRequireReceiver);
					TweenPosition tp = cell.packTween;
					tp.from = cell.gameObject.transform.localPosition;
					tp.to = transShopButton.localPosition;
					tp.eventReceiver = gameObject;
					tp.callWhenFinished = "OnSelItemToShop";
					tp.enabled = true;
					cell.packScal.enabled = true;
				}
				break;
			case Event_Up:
				// The upgrade scene reads the item id from GameCache; this view then closes.
				GameCache.upgradeItemId = item.ItemDetail.ItemId;
				SceneManager.Instance.loadScene (60020);
				OnBack ();
				break;
			default:
				break;  
		}
		return true;
	}//End OperationItem

	public bool wear (BagResponse item, GeneralResponse general)
	{
		bool result = true;
		// RequiedVocation is a comma-separated list of soldier types, each of which must parse as
		// a byte: "5,6" lets a type 6 general wear the item. When the field is unset, any general
		// may wear it.
		if (item.ItemDetail.__isset.requiedVocation) {
			string[] types = item.ItemDetail.RequiedVocation.Split (',');
			int typeLength = types.Length;
			result = false;
			for (int i = 0; i < typeLength; i++) {
				byte type = byte.Parse (types [i]);
				if (type == general.Soldiers_type) {
					result = true;
					break;
				}
			}
		}
		if (result) {									
			SendPackage (4, (int)general.General_id, (int)item.InstanceID, (short)item.Index);
			return true;
		} 
		else {
			DialogManager.instance.OpenMessage ("职业不符,请选择合适武器", null);
			return false;
		}
	}

	public void ReplaceItemInBag (int opType, BagResponse item, short bagIndex)
	{
		// Without a general this sends operation 8; the overload with a general id sends operation
		// 9.
		SendPackage (8, 0, (int)item.InstanceID, bagIndex);
	}

	public void ReplaceItemInBag (int opType, int generalId, BagResponse item, short bagIndex)
	{
		SendPackage (9, (int)generalId, (int)item.InstanceID, bagIndex);
	}

	public void SendPackage (byte operationType, int generalId, int itemInstanceId, short bagIndex, short num = -1)
	{
		// A thin wrapper over RequestFactory; callers that give no count leave num at -1.
		RequestFactory.GetPackageOperation (operationType, generalId, itemInstanceId, bagIndex, num);
	}

	private void Arrangement ()
	{
		RequestFactory.GetPackageOperation (5, 0, 0, 0, -1);
	}

	private void OnArrage ()
	{
		// Does nothing when no general is selected.
		if (currentGeneral != null) {
			RequestWrapper request;
			RequestFactory.GetGeneralsOperation (out request, ((int)currentGeneral.General_id), false);//点击武将随从背包整理，获取武将属性
			QueueCache.instance.sendRequest (request);
		}
	}

	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		// On UPDATE, a package owned by 0 refreshes the bag grid and one owned by the selected
		// general refreshes the body cells; packages of other generals are ignored.
		if (type == UpdateType.UPDATE) {
			if (item.GetUpdateItemType () == UpdateItemType.PACKAGE) {
				PackageItem _pi = item as PackageItem;
				if (_pi.OwnerUserID == 0) {
					UpdatePackage (_pi);
				} else if (currentGeneral != null && _pi.OwnerUserID == currentGeneral.General_id) {
					UpdateBodyPackage (_pi);
				}
			} else if (item.GetUpdateItemType () == UpdateItemType.GOODS) {//物品更新
				GoodsItem _gi = (GoodsItem)(item as GoodsItem);
				// Goods go by GeneralID: 0 puts the item in the bag cell at its Index, and any
				// other value puts it in the body cell at its Index.
				if (_gi.Response.GeneralID == 0) {
					PackageItemCellViewScript cell = packageCells [_gi.Response.Index];
					cell.Response = _gi.Response;
				} else {
					PackageItemCellViewScript cell = bodyCells [_gi.Response.Index];
					cell.Response = _gi.Response;
				}
			} else if (item.GetUpdateItemType () == UpdateItemType.GENERAL) {
				GeneralItem _gi = item as GeneralItem;
				// General data replaces the attribute panel only when the panel shows the same
				// general.
				if (generalAttributes.Response != null && generalAttributes.Response.General_id == _gi.Response.General_id) {
					generalAttributes.Response = _gi.Response;
				}
			} else if (item.GetUpdateItemType () == UpdateItemType.GENERALATTRI) {
				GeneralAttribItem _gai = item as GeneralAttribItem;
				if (currentGeneral != null && _gai.GeneralId == currentGeneral.General_id) {
					// Property names are appended to the queue, and the tip chain starts from the
					// front.
					if (attributeLists == null) {
						attributeLists = new List<string> ();
					}
					for (int i = 0, j = _gai.propertyName.Count; i < j; i++) {
						attributeLists.Add (_gai.propertyName [i]);
					}
					if (attributeLists.Count > 0) {
						AddAttributeTip ();
					}
				}
			}
		} else if (type == UpdateType.DELETE) {
			PackageItemCellViewScript cell = null;
			if (item.GetUpdateItemType () == UpdateItemType.GOODS) {
				GoodsItem _gi = item as GoodsItem;
				if (_gi.Response.GeneralID == 0) {
					int index = _gi.Response.Index;
					// isCanPass is checked while the item is still in the cell. On tabs 2 and 3, a
					// cell that matched the filter is hidden once emptied, while tab 1 keeps empty
					// cells visible.
					bool isCan = isCanPass (packageCells [index], packageType);
					cell = packageCells [index];
					cell.dataViewer = null;
					if (isCan && packageType != 1) {
						Utils.SetActive (this.packageCells [index].gameObject, false);
						tablePackage.Reposition ();
					}
				} else {
					// Body deletes look for the cell with the same Index and destroy its data
					// object only if its GeneralID matches the deleted item's.
					foreach (PackageItemCellViewScript itemCell in bodyCells) {
						if (itemCell.Index == _gi.Response.Index) {
							cell = itemCell;
							PackageItemDataViewScript itemData = itemCell.GetComponentInChildren<PackageItemDataViewScript> ();
							if (itemData != null && itemData.Response != null && itemData.Response.GeneralID == _gi.Response.GeneralID) {
								Destroy (itemData.gameObject);
								itemCell.dataViewer = null;
								break;
							}
						}
					}
				}
			}
		} else if (type == UpdateType.ADD && item.GetUpdateItemType () == UpdateItemType.GOODS) {	
			GoodsItem gi = item as GoodsItem;
			// Added bag items are shown or hidden by the current filter and the grid is
			// repositioned. Body items are placed only for the selected general, after which the
			// cell's OpenLight runs.
			if (gi.Response.GeneralID == 0) {
				int index = gi.Response.Index;
				packageCells [index].Response = gi.Response;
				if (isCanPass (packageCells [index], packageType)) {
					Utils.SetActive (this.packageCells [index].gameObject, true);
				} else {
					Utils.SetActive (this.packageCells [index].gameObject, false);
				}
				tablePackage.Reposition ();
			} else if (currentGeneral != null && gi.Response.GeneralID == currentGeneral.General_id) {
				bodyCells [(item as GoodsItem).Response.Index].Response = gi.Response;
				bodyCells [(item as GoodsItem).Response.Index].OpenLight ();
			}
		}
	}

	void CallbackNotify ()
	{
		// Forwards to a FunctionNotify on cellPack when both exist.
		if (cellPack != null) {
			FunctionNotify functionNotify = cellPack.GetComponent<FunctionNotify> ();
			if (functionNotify != null) {
				functionNotify.CallbackNotify ();
			}
		}
	}

	public void UpdateItemList (List<IUpdateItem> items)
	{
	}

	void OnShop ()
	{
		// Opens the shop scene and closes this view.
		this.SceneManager.loadScene (60044);
		OnBack ();
	}

	void OnSelItemToShop (TweenPosition item)
	{
		// Receives the tween started in Event_Del. It sends operation 3 for the tweened item,
		// clears its cell and restores the shop button's cached parent.
		PackageItemDataViewScript itdvs = item.GetComponent<PackageItemDataViewScript> ();
		PackageItemCellViewScript cell = itdvs.CellViewer;
		SendPackage (3, (int)currentGeneral.General_id, 
			(int)itdvs.Response.InstanceID, (short)itdvs.Response.Index, -1);
		cell.dataViewer = null;
		transShopButton.parent = cachedTransShopButtonParent;
	}

	void OnSwitchPackage (int keyEvent)
	{
		// Runs only when the tab changes: it resets the scroll panel, shows or hides each bag cell
		// through isCanPass and repositions the grid. On tabs other than 1, body items get
		// SkipDragSelf true; on tab 1 they get false.
		if (packageType != keyEvent) {
			dragPanel.transform.localPosition = v3Panel;
			dragPanel.clipRange = v4Panel;
			packageType = keyEvent;
			for (int i = 0, j = packageCells.Length; i < j; i++) {
				Utils.SetActive (this.packageCells [i].gameObject, isCanPass (packageCells [i], packageType));
			}
			tablePackage.Reposition ();
			bool isU = packageType != 1;
			for (int i = 0, j = bodyCells.Length; i < j; i++) {
				if (bodyCells [i].dataViewer != null) {
					bodyCells [i].dataViewer.SkipDragSelf = isU;
				}
			}
		}
	}

	bool isCanPass (PackageItemCellViewScript cell, int type)
	{
		// Tab 1 passes every cell; other tabs pass empty cells, SingleGoodsType 1 items on tab 2
		// and type 3 items on tab 3. Passing cells are renamed: tab 1 restores the plain name,
		// while other tabs prefix C- for locked, B- for empty and A- for filled, so an empty
		// locked cell at index 7 on tab 2 becomes C-pack-007.
		bool bl = (type == 1) || ((cell.dataViewer == null) || (1 == cell.dataViewer.Response.ItemDetail.SingleGoodsType && type == 2) || (3 == cell.dataViewer.Response.ItemDetail.SingleGoodsType && type == 3));
		if (bl) {
			string name = NameConversion (cell.Index);
			if (type == 1) {
				cell.name = name;
				if (cell.dataViewer != null) {
					cell.dataViewer.SkipDragSelf = false;
				}
			} else {
				if (cell.dataViewer != null) {
					cell.dataViewer.SkipDragSelf = true;
				}
				if (cell.IsLock) {
					cell.name = "C-" + name;
				} else if (cell.dataViewer == null) {
					cell.name = "B-" + name;
				} else {
					cell.name = "A-" + name;
				}
			}
		}
		return bl;
	}

	void ChuanCheng ()
	{
		if (currentGeneral != null) {
			// Opens inheritance only when the general's level reaches the player's inherit_level:
			// with 40 needed, a level 38 general gets the tip instead.
			int lv = Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.inherit_level));
			bool open = currentGeneral.Level >= lv;
			if (open) {
				OnBack ();
				InheritanceViewScript isvs = SceneManager.Instance.loadScene<InheritanceViewScript> (60118);
				isvs.GeneralId = currentGeneral.General_id;
			}else{
				SceneManager.Instance.AddTips (lv + "级才能传承");
			}
		}
	}
}//End PackageViewScript
