/*
 * Shows an equipment washing screen and sends every action through
 * RequestFactory.SendEquipmentWashRequest. Server data arrives through the property setters.
 * ItemDetailResponse paints the icon, name, stars and trough labels. EquipmentBatchWashResponse
 * rebuilds the animated list of result rows. EquipmentWashBaseDataResponse supplies the lock
 * price, and WashStoneShopResponse fills the stone-buying popup. The cost tip is rebuilt from
 * washStoneNum, washFreeNum, the locked checkboxes and LockTroughGoodNum whenever one of them
 * changes, and PlayerManager keeps the two counters current.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using System;
using com.think.data.cache.player;

public class UpgradeXiLianAllViewer : SceneViewer ,PlayerPropertyUpdater {

	public UISprite spriteIcon;
	public UILabel labelName;
	public UpgradeStars upgradeStars;
	public UILabel[] labelItems;
	public UILabel labelXiLianShi;
	public UILabel labelTip;
	public UICheckbox[] checkBoxItems;

	public GameObject prefabItem;
	public UIGrid grid;

	public UIButtonEventScript btnJinjie;
	public UILabel labelJinJie;
	/// <summary>
	/// Set by OnJinjie and cleared after the next ItemDetailResponse, so the star animation plays
	/// once after an upgrade request.
	/// </summary>
	private bool needStarsPlayAni = false;

	public UIPanel panelList;

	private List<UpgradeXiLianAllItem> itemList;

	private int washStoneNum = 0;
	private int washFreeNum = 0;
	public int WashStoneNum{
		get { return washStoneNum; }
		set{ washStoneNum = value;}
	}

	public int WashFreeNum{
		get { return washFreeNum; }
		set{ washFreeNum = value;}
	}

	private ItemDetailResponse itemDetailResponse;
	public ItemDetailResponse ItemDetailResponse{
		get{return itemDetailResponse;}
		set{
			itemDetailResponse = value;
			if(itemDetailResponse != null){
				int id = itemDetailResponse.IconID;
				string name = itemDetailResponse.GoodsName;
				int level = 0;
				List<EquipWashTroughResponse> troughItemList = null;
				EquipWashBaseResponse washBaseItem = itemDetailResponse.EquipWashBase;
				if(washBaseItem != null){
					level = washBaseItem.Levle;
					troughItemList =  washBaseItem.EquipWashTroughResponseList;
				}
				SetIcon(id);
				SetName(name);
				// Level 0, which includes a missing EquipWashBase, never animates.
				if(level == 0){
					SetStars(level,false);
				}
				else{
					SetStars(level, needStarsPlayAni);
				}
				needStarsPlayAni = false;
				if(troughItemList != null){
					for(int i = 0, count = troughItemList.Count; i < count; i++){
						EquipWashTroughResponse item = troughItemList[i];
						if(item != null){
							// Index and Color are shifted up by one. Index 0 fills the first label
							// through SetLabelSingle's 1-based slot, and Color 0 looks up key 1 in
							// the color map.
							int m_index = item.Index + 1;
							int m_value = item.CurValue;
							string m_reference = item.ReferenceValue;
							int m_color = item.Color + 1;
							int m_attribute = item.AttributeIndex;
							SetLabelSingle(m_index, m_value, m_reference, m_color, m_attribute);
						}
					}
				
				}
				if(labelJinJie != null && washBaseItem != null){
					// The upgrade label is shown only when IsCanUpgrade equals 1.
					Utils.SetActive(labelJinJie.gameObject, washBaseItem.IsCanUpgrade == 1? true : false);
				}
			}
		}
	}

	private EquipmentBatchWashResponse equipmentBatchWashResponse;
	public EquipmentBatchWashResponse EquipmentBatchWashResponse{
		get{return equipmentBatchWashResponse;}
		set{
			// Old rows are destroyed and the scroll panel is reset before anything else, even when
			// the new value is null.
			CleanList();
			equipmentBatchWashResponse = value;
			if(equipmentBatchWashResponse != null && prefabItem != null && grid != null){
				List<List<EquipWashTroughResponse>> washDataList = equipmentBatchWashResponse.WashDataList;
				if(washDataList != null){
					for(int i = 0, count = washDataList.Count; i < count; i++){
						// Rows stack 80 units apart going down: row 0 sits at y 0 and row 2 at y
						// -160.
						GameObject item = Utils.getInst(grid.gameObject, prefabItem, new Vector3(0, -i * 80, 0));
						if(item != null){
							UpgradeXiLianAllItem script = item.GetComponent<UpgradeXiLianAllItem>();
							if(script != null){
								for(int j = 0, countj = washDataList[i].Count; j < countj; j++){
									EquipWashTroughResponse eachItem = washDataList[i][j];
									if(script != null && eachItem != null){
									
										script.SetLabelSingle(eachItem, grid.gameObject);
									
									}
								}
								if(itemList == null){
									itemList = new List<UpgradeXiLianAllItem>();
								}
								itemList.Add(script);
							
							}
						}
					}
					// Runs only after every row has been added to itemList.
					PlayAnimation();
				}
			
			}
		}
	}

	private EquipmentWashBaseDataResponse equipmentWashBaseDataResponse;
	public EquipmentWashBaseDataResponse EquipmentWashBaseDataResponse{
		get{return equipmentWashBaseDataResponse;}
		set{
			equipmentWashBaseDataResponse = value;
			if(equipmentWashBaseDataResponse != null){
				int count = 0;
				// The lock count is the number of checkboxes checked when this response arrives.
				for(byte i = 0; i < checkBoxItems.Length; i++){
					if(checkBoxItems[i].isChecked){
						count +=1;
					}
				}

				string tip = string.Empty;
				// washCount is the stone count capped at 10. With free washes it shrinks so that
				// washCount plus the free washes stays within 10, but never below 0. The lock cost
				// is LockTroughGoodNum times the locked count times washCount. Example: 25 stones,
				// 3 free, price 2, 1 locked gives washCount 10, cut to 7, and a lock cost of 14;
				// the tip shows 7 and 14. With no free washes, 6 stones, price 1 and 2 locked give
				// a total of 18. Zero stones give the shortage text.
				int washCount = washStoneNum < 10? washStoneNum : 10;

				if(washFreeNum > 0){
					if(washCount + washFreeNum > 10){
						washCount = 10 - washFreeNum > 0? 10  - washFreeNum : 0;
					}
					if(equipmentWashBaseDataResponse != null){
						// 锁定      洗练      锁定道具数量
						int lock1 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
						// 洗练      物品总数
						int total1 = washCount + lock1;
						tip = "本次洗练花费" + washCount + "个洗练石";
						if(lock1 != 0){
							tip += "(其中" + lock1 + "个用于锁定)";
						}
					}

				}
				else{
					if(equipmentWashBaseDataResponse != null && washCount > 0){
						// 锁定      洗练      锁定道具数量
						int lock2 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
						// 洗练      物品总数
						int total2 = washCount + lock2;
						tip = "本次洗练花费" + total2 + "个洗练石";
						if(lock2 != 0){
							tip += "(其中" + lock2 + "个用于锁定)";
						}
					}
					else{
						tip = "洗练石不足";
					}
				}
				SetTip(tip);
				SetXiLianShi(washStoneNum);
			}
		}
	}

	private WashStoneShopResponse washStoneShopResponse;
	public WashStoneShopResponse WashStoneShopResponse{
		get{ return washStoneShopResponse;}
		set{
			washStoneShopResponse = value;
			// Refreshes the buy popup if it is open; this is how shop data requested in
			// OnOpenXiLianAdd reaches it.
			UpdateXiLianAdd(washStoneShopResponse);
		}
	}
	private Dictionary<byte, string> colorDic;
	private Dictionary<byte, string> prefixDic;

	protected override void _OnAwake ()
	{
		base._OnAwake ();
		// Lets UpdatePlayerProperty refresh the label and tip; OnDestroy unregisters both.
		PlayerManager.instance.Regist(Property.wash_stone_num, this, true);
		PlayerManager.instance.Regist(Property.wash_free_num, this, true);
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		// Passes 255, the same value GetCheckItemsIndex returns when no row is selected.
		RequestFactory.SendEquipmentWashRequest(0, 0, null,  255, 0);
		// Unboxing with (int) requires both properties to be stored as int.
		washStoneNum = (int)PlayerManager.instance.GetProperty(Property.wash_stone_num);
		washFreeNum = (int)PlayerManager.instance.GetProperty(Property.wash_free_num);
	}

	private void OnDestroy(){
		PlayerManager.instance.Unregist(Property.wash_stone_num, this);
		PlayerManager.instance.Unregist(Property.wash_free_num, this);
	}

	public void SetLabelSingle(int m_index, int m_value, string m_reference, int m_colorIndex = 1, int m_attributeIndex = 1){
		// Slots outside 1..labelItems.Length are ignored.
		if(m_index < 1 || m_index > labelItems.Length)
			return;

		string color = "FFFFFF";
		// Both maps are fetched from GameCache on first use and kept for later calls.
		if(colorDic == null){
			colorDic = new Dictionary<byte, string>();
			colorDic = GameCache.UpgradeColorsMapping;
		}
		// Keys are cast to byte, so values above 255 wrap. A missing color falls back to FFFFFF
		// and a missing attribute to an empty name.
		if(colorDic.ContainsKey((byte)m_colorIndex))
			color = colorDic[(byte)m_colorIndex];

		string attribute = string.Empty;
		if(prefixDic == null){
			prefixDic = new Dictionary<byte, string>();
			prefixDic = GameCache.PropertiesNameMapping;
		}
		if(prefixDic.ContainsKey((byte)m_attributeIndex))
			attribute = prefixDic[(byte)m_attributeIndex];

		// Yields markup such as "[FF0000]" + name + "+35[-] ", where [-] closes the color.
		labelItems[m_index-1].text = "[" + color + "]" + attribute + "+" + m_value.ToString() + "[-] ";


	}

	public void SetStars(int m_value, bool m_playAni){
		if(upgradeStars != null){
			upgradeStars.SetLevel(m_value, true);
			if(m_playAni){
				upgradeStars.PlayAniamtion(m_value);
			}
		}
	}

	public void SetIcon(int m_id){
		if(spriteIcon != null){
			spriteIcon.spriteName = m_id.ToString();
		}
	}

	public void SetName(string m_name){
		if(labelName != null){
			labelName.text = m_name;
		}
	}

	public void SetXiLianShi(int m_value){
		if(labelXiLianShi != null){
			labelXiLianShi.text = m_value.ToString();
		}
	}

	public void SetTip(string m_str){
		if(labelTip != null){
			labelTip.text = m_str;
		}
	}

	private void OnLockXiLianItems(int m_index){
		if(m_index < 1 || m_index > checkBoxItems.Length){
			Debug.Log("error!");
			return;
		}
		// isCheck is the state the clicked box is about to take, so the counts below describe the
		// state after the click.
		bool isCheck = !checkBoxItems[m_index-1].isChecked;
		int count = 0;
		if(isCheck){	// checked
			int yesCount = 0;
			int nocheckIndex = 0;
			// yesCount counts the clicked box plus the other checked boxes. nocheckIndex keeps the
			// 1-based position of the last unchecked other box.
			for(int i = 0; i < checkBoxItems.Length; i++){
				UICheckbox cbox = checkBoxItems[i];
				if(i == m_index - 1){			// 当前支持附加
					yesCount++;
					continue;
				}
				if(cbox.isChecked){				// 是否已经被选上
					yesCount++;
					continue;
				}
				nocheckIndex = i + 1;
			}
			// At two locks the remaining box is hidden and unchecked. For example, with box 1
			// checked and box 2 clicked, yesCount is 2 and box 3 is hidden. With only two
			// checkboxes, nocheckIndex stays 0 and ShowLock ignores it.
			if(yesCount == 2){															// 解锁
				ShowLock(nocheckIndex, false, true);
			}
			count = yesCount;
		}
		else{						// 没有选中
			int noCount = 0;
			// When unchecking, count is the number of other checked boxes, and any hidden box is
			// shown again and unchecked.
			for(int i = 0; i < checkBoxItems.Length; i++){
				UICheckbox cbox = checkBoxItems[i];
				if(cbox.isChecked && i != m_index - 1){								// 解锁其中一个
					noCount++;
				}
				if(!cbox.gameObject.activeInHierarchy){								// 上锁
					ShowLock(i + 1, true, true);
				}
			}
			count = noCount;
		}




		string tip = string.Empty;
		// Uses the same cost rule as the EquipmentWashBaseDataResponse setter, with count taken
		// from the predicted state.
		int washCount = washStoneNum < 10? washStoneNum : 10;

		if(washFreeNum > 0){
			if(washCount + washFreeNum > 10){
				washCount = 10 - washFreeNum > 0? 10  - washFreeNum : 0;
			}
			// Before any EquipmentWashBaseDataResponse arrives, a player with free washes gets an
			// empty tip.
			if(equipmentWashBaseDataResponse != null){
				// 锁定      洗练      锁定道具数量
				int lock1 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
				// 洗练      物品总数
				int total1 = washCount + lock1;
				tip = "本次洗练花费" + washCount + "个洗练石";
				if(lock1 != 0){
					tip += "(其中" + lock1 + "个用于锁定)";
				}
			}
		}
		else{
			if(equipmentWashBaseDataResponse !=null && washCount > 0){
				// 锁定      洗练      锁定道具数量
				int lock2 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
				// 洗练      物品总数
				int total2 = washCount + lock2;
				tip = "本次洗练花费" + total2 + "个洗练石";
				if(lock2 != 0){
					tip += "(其中" + lock2 + "个用于锁定)";
				}
			}
			else{
				tip = "洗练石不足";
			}
		}
		SetTip(tip);
	}

	public void OnLockXiLianItems(bool[] m_openlist){
		// Only a three-entry list matching three checkboxes is applied.
		if(m_openlist.Length != 3 || m_openlist.Length != checkBoxItems.Length)
			return;
		int openCount = 0;
		int closeIndex = 0;
		for(int i = 0; i < m_openlist.Length; i++){
			checkBoxItems[i].isChecked = m_openlist[i];
			if(m_openlist[i]){
				openCount++;
			}
			else{
				// closeIndex ends on the last false entry; with two true entries, that is the one
				// box that gets hidden. Boxes hidden earlier are not shown again here.
				closeIndex = i;
			}
		}
		if(openCount == 2)
			Utils.SetActive(checkBoxItems[closeIndex].gameObject, false);



		string tip = string.Empty;
		int washCount = washStoneNum < 10? washStoneNum : 10;
		
		if(washFreeNum > 0){
			if(washCount + washFreeNum > 10){
				washCount = 10 - washFreeNum > 0? 10  - washFreeNum : 0;
			}
			if(equipmentWashBaseDataResponse != null){
				// 锁定      洗练      锁定道具数量
				int lock1 = equipmentWashBaseDataResponse.LockTroughGoodNum * openCount * washCount;
				// 洗练      物品总数
				int total1 = washCount + lock1;
				tip = "本次洗练花费" + washCount + "个洗练石";
				if(lock1 != 0){
					tip += "(其中" + lock1 + "个用于锁定)";
				}
			}
		}
		else{
			if(equipmentWashBaseDataResponse != null && washCount > 0){
				// 锁定      洗练      锁定道具数量
				int lock2 = equipmentWashBaseDataResponse.LockTroughGoodNum * openCount * washCount;
				// 洗练      物品总数
				int total2 = washCount + lock2;
				tip = "本次洗练花费" + total2 + "个洗练石";
				if(lock2 != 0){
					tip += "(其中" + lock2 + "个用于锁定)";
				}
			}
			else{
				tip = "洗练石不足";
			}
		}

		SetTip(tip);
	}

	private void ShowLock(int m_index, bool m_show, bool m_changeCheck = false){
		if(m_index < 1 || m_index > checkBoxItems.Length)
			return;
		// With m_changeCheck, a box hidden here is also unchecked, so it does not stay counted as
		// a lock.
		Utils.SetActive(checkBoxItems[m_index-1].gameObject, m_show);
		if(m_changeCheck)
			checkBoxItems[m_index - 1].isChecked = false;

	}



	private void CleanList(){
		//clean
		if(itemList != null){
			for(int i = 0; i < itemList.Count; i++){
				Destroy(itemList[i].gameObject);
			}
			itemList.Clear();
		}
		// Resets the scroll offset and the clip area to vListSize, so each new list starts from
		// the same view.
		panelList.transform.localPosition = Vector4.zero;
		panelList.clipRange = vListSize;
	}

	private Vector4 vListSize = new Vector4(0f, -89f, 1100f, 390f);
	
	private void OnXiLianAll(){
		int id = 0;
		// Nothing is sent unless both the item and its EquipWashBase are known.
		if(itemDetailResponse != null && itemDetailResponse.EquipWashBase != null){
			id = itemDetailResponse.InstanceID;
			// Checkbox i maps to troughItemList[i], so the trough list needs at least as many
			// entries as there are checkboxes. The server trough indices are sent, not the
			// checkbox positions.
			Thrift.Collections.THashSet<byte> lockIndexList = new Thrift.Collections.THashSet<byte>();
			List<EquipWashTroughResponse> troughItemList =  itemDetailResponse.EquipWashBase.EquipWashTroughResponseList;
			if(troughItemList != null){
				for(byte i = 0; i < checkBoxItems.Length; i++){
					if(checkBoxItems[i].isChecked){
						lockIndexList.Add(troughItemList[i].Index);
					}
				}
			}
			RequestFactory.SendEquipmentWashRequest(4, id, lockIndexList, GetCheckItemsIndex(), 0);
		}
	}

	private void OnXiLianAlllSave(){
		int id = 0;
		byte checkIndex = GetCheckItemsIndex();
		// Saving needs a selected result row; 255 means none is selected.
		if(itemDetailResponse != null && checkIndex != 255){
			id = itemDetailResponse.InstanceID;
			RequestFactory.SendEquipmentWashRequest(5, id, null, checkIndex, 0);
		}
	}

	/// <summary>
	/// Returns the list position of the first checked row, or 255 when none is checked or the list
	/// was never built.
	/// </summary>
	private byte GetCheckItemsIndex(){
		if(itemList != null){
			for(int i = 0, count = itemList.Count; i < count; i++){
				UpgradeXiLianAllItem script = itemList[i];
				if(script != null && script.GetCheckBoxIsCheck()){
					return (byte)i;
				}
			}
		}
		return 255;
	}

	// play animation
	private void PlayAnimation(){
		if(itemList == null) 
			return;
		float startTime = 0;
		// Each row slides in from x 1100 to its laid-out position over 0.2 s, starting 0.1 s after
		// the previous row, so three rows get delays of 0, 0.1 and 0.2.
		float intervel = 0.1f;
		for(int i = 0, count = itemList.Count; i < count; i++){
			UpgradeXiLianAllItem item = itemList[i];
			if(item != null){
				TweenPosition comp = item.GetComponent<TweenPosition>();
				if(comp == null){
					comp = item.gameObject.AddComponent<TweenPosition>();
				}
				comp.to = item.transform.localPosition;
				Vector3 from = item.transform.localPosition;
				from.x = 1100;
				comp.from = from;
				comp.duration = 0.2f;
				comp.delay = startTime;

				startTime += intervel;

				// Reset rewinds a tween reused from an earlier list, so it starts again from its
				// from position.
				comp.Reset();
				comp.Play(true);
			}
		}
	}

	private void OnJinjie(){
		int id = 0;
		if(itemDetailResponse != null){
			needStarsPlayAni = true;
			id = itemDetailResponse.InstanceID;
			RequestFactory.SendEquipmentWashRequest(3, id, null, 255, 0);
		}
	}

	private void OnOpenXiLianAdd(){
		// When no EasyGoodsBuyViewer with ID 60808 is open, shop data is requested and the viewer
		// is loaded. The viewer is filled now from the cached response and again when
		// WashStoneShopResponse arrives.
		EasyGoodsBuyViewer curViewer = SceneManager.Instance.getSceneViewer<EasyGoodsBuyViewer>(60808);
		if(curViewer == null){
			RequestFactory.SendEquipmentWashRequest(6, 0, null, 255, 0);
			curViewer = SceneManager.Instance.loadScene<EasyGoodsBuyViewer>(60808);
		}
		UpdateXiLianAdd(washStoneShopResponse);
	}

	private void UpdateXiLianAdd(WashStoneShopResponse m_washStoneShopResponse){
		EasyGoodsBuyViewer easyGoodsBuyViewer = SceneManager.Instance.getSceneViewer<EasyGoodsBuyViewer>(60808);
		if(easyGoodsBuyViewer == null)
			return;
		if(m_washStoneShopResponse != null && m_washStoneShopResponse.StoreResponse != null){
			StoreResponse storeResponse = m_washStoneShopResponse.StoreResponse;
			ItemDetailResponse item = storeResponse.ItemDetail;
			string title = "洗练石购买";
			string iconName = item == null? string.Empty : item.IconID.ToString();
			string name = item == null? string.Empty : item.GoodsName;
			string info = item == null? string.Empty : item.Description;
			// Prices line up with num by position. The popup is given the OnAddXiLian method name
			// and this object as its callback target.
			int[] cellar = new int[]{m_washStoneShopResponse.PriceBy1, m_washStoneShopResponse.PriceBy10, m_washStoneShopResponse.PriceBy100};
			string cellarMoney = "元宝";
			int[] num = new int[]{1, 10, 100};
			string measurement = "个";
			easyGoodsBuyViewer.SetInfo(title, iconName, name, info, cellar, cellarMoney, num, measurement, gameObject, "OnAddXiLian");
		}
		else{
			// Without shop data, the popup gets empty texts and null arrays but keeps the
			// callback.
			easyGoodsBuyViewer.SetInfo(string.Empty, string.Empty, string.Empty, string.Empty, null, string.Empty, null, string.Empty, gameObject, "OnAddXiLian");
		}
	}

	private void OnAddXiLian(int m_key){
		// m_key is treated as 1-based: key 1 sends 0 and key 3 sends 2, while key 0 would wrap to
		// 255.
		RequestFactory.SendEquipmentWashRequest(7, 0, null, 255, (byte)(m_key - 1));
	}

	private void OnBack(){
		ProductionViewScript productionView = SceneManager.Instance.loadScene<ProductionViewScript>(60020);
		if(productionView != null){
			ProductionItemInfoScript infoScript = productionView.itemInfo;
			if(infoScript != null){
				// Three entries match the rule in the public OnLockXiLianItems. The lock states
				// reach the production view before base.OnBack runs.
				bool[] checkFlags = new bool[3];
				for(int i = 0; i < checkBoxItems.Length; i++){
					checkFlags[i] = checkBoxItems[i].isChecked;
				}
				infoScript.OnLockXiLianItems(checkFlags);
			}
		}
		base.OnBack();
	}
	
	public void UpdatePlayerProperty (Property p, object value)
	{
		if(p == Property.wash_stone_num){
			// Only the stone count has its own label; both counters rebuild the tip.
			washStoneNum = (int)value;
			SetXiLianShi(washStoneNum);
		}
		if(p == Property.wash_free_num || p == Property.wash_stone_num){
			// A change in free washes or stones changes the cost split, so the tip is rebuilt the
			// same way as the other handlers.
			if(p == Property.wash_free_num)
				washFreeNum = (int)value;

			int count = 0;
			for(byte i = 0; i < checkBoxItems.Length; i++){
				if(checkBoxItems[i].isChecked){
					count +=1;
				}
			}

			string tip = string.Empty;
			int washCount = washStoneNum < 10? washStoneNum : 10;
			
			if(washFreeNum > 0){
				if(washCount + washFreeNum > 10){
					washCount = 10 - washFreeNum > 0? 10  - washFreeNum : 0;
				}
				if(equipmentWashBaseDataResponse != null){
					// 锁定      洗练      锁定道具数量
					int lock1 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
					// 洗练      物品总数
					int total1 = washCount + lock1;
					tip = "本次洗练花费" + washCount + "个洗练石";
					if(lock1 != 0){
						tip += "(其中" + lock1 + "个用于锁定)";
					}
				}
				
			}
			else{
				if(equipmentWashBaseDataResponse != null && washCount > 0){
					// 锁定      洗练      锁定道具数量
					int lock2 = equipmentWashBaseDataResponse.LockTroughGoodNum * count * washCount;
					// 洗练      物品总数
					int total2 = washCount + lock2;
					tip = "本次洗练花费" + total2 + "个洗练石";
					if(lock2 != 0){
						tip += "(其中" + lock2 + "个用于锁定)";
					}
				}
				else{
					tip = "洗练石不足";
				}
			}
			SetTip(tip);
		}
	}
}
