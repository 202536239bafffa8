/*
 * Builds a grid of IntensifyEquipItemViewScript entries from BagResponse items, passing
 * showUpgrade, IsIntensify, eventReceiver and functionName down to each entry. Refresh clears and
 * rebuilds the whole grid. RefreshSingle updates, in place, the first entry whose InstanceID
 * matches. CreateEquip puts every entry's checkbox into one radio group rooted at the grid.
 */
using System;
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.package;


public class IntensifyEquipUpdateScript : MonoBehaviour {

	public UIGrid grid;
	public GameObject prefab;

	public bool showUpgrade = false;

	//外部接收对象
	public GameObject eventReceiver;

	public bool IsIntensify = false;

	public string functionName = "OnSelectItem";

	public void Refresh(List<BagResponse> equips) {
		Clear();
		if(equips != null && equips.Count > 0) {
			int index = 0;
			//暂时使用BagItem的排列方式(自定义排列方式暂无)
			equips.Sort(PackageManager.SortByIndex);
			foreach(BagResponse item in equips) {
				// By default only the first item after sorting starts checked.
				CreateEquip(item,index == 0);
				index++;
			}
		}
		grid.Reposition();
	}

	//装备升级后单个刷新
	public void RefreshSingle(BagResponse item) {
		IntensifyEquipItemViewScript[] comas = this.GetComponentsInChildren<IntensifyEquipItemViewScript>();
		if(comas != null) {
			foreach(IntensifyEquipItemViewScript com in comas) {
				if(com.Response != null && com.Response.InstanceID == item.InstanceID) {
					// IsIntensify is set before Response because the item's refresh reads it.
					com.IsIntensify = IsIntensify;
					com.Response = item;
					break;		//单个跳出
				}
			}
		}
	}

	public void Clear() {
		int childCount = grid.transform.childCount;
		if(childCount > 0) {
			for(int i=0;i<childCount;i++) {
				Utils.SetActive(grid.transform.GetChild(i).gameObject,false);
				// Object.Destroy takes effect at the end of the frame, so childCount and the
				// indices stay valid during this loop.
				UnityEngine.Object.Destroy(grid.transform.GetChild(i).gameObject);
			}
		}
	}

	//创建单个装备项
	private void CreateEquip(BagResponse item,bool isChecked) {
		GameObject goAppe = Utils.getInst(grid.gameObject,prefab,prefab.transform);

		IntensifyEquipItemViewScript viewScript = goAppe.GetComponentInChildren<IntensifyEquipItemViewScript>();
		viewScript.ShowUpgrade = showUpgrade;
		viewScript.IsIntensify = IsIntensify;
		// ShowUpgrade and IsIntensify are set before Response so the entry's refresh uses them.
		viewScript.Response = item;

		viewScript.eventReceiver = eventReceiver;
		viewScript.functionName = functionName;

		viewScript.name = "item" + item.ItemDetail.BodyPart;

		if(item != null) {
			//单选框设置
			UICheckbox check = goAppe.GetComponentInChildren<UICheckbox>();
			check.radioButtonRoot = grid.gameObject.transform;
			check.eventReceiver = goAppe;
			// A nonzero GameCache.upgradeItemId overrides the first-item default: only the
			// matching item is checked, and the id resets to 0. Later rebuilds therefore fall back
			// to checking the first item.
			if(GameCache.upgradeItemId != 0) {
				if(GameCache.upgradeItemId == item.ItemId) {
					check.isChecked = true;
					GameCache.upgradeItemId = 0;
				} else {
					check.isChecked = false;
				}
				
			} else {
				check.isChecked = isChecked;
			}
		}
	}
}
