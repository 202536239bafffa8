/*
 * Draws one equipment entry from a BagResponse and forwards checkbox activation to an outside
 * receiver. Assigning Response redraws the entry through refresh, and a null Response hides every
 * child and disables the collider. ShowUpgrade and IsIntensify are read during refresh, so they
 * must be set before Response to take effect.
 */
using System;
using com.think.messages;
using UnityEngine;
using com.think.data.cache.player;

public class IntensifyEquipItemViewScript : MonoBehaviour {

	public UISprite icon;
	public UILabel labelName;
	public UILabel labelIntensifyLevel;
	public UISprite spriteUpgrade;
	public UISprite spriteIntensifyLv;

	private bool mShowUpgrade = false;
	
	public GameObject eventReceiver;
	public string functionName = "OnSelectItem";

	private BagResponse response = null;

	public BagResponse Response {
		get {
			return response;
		}
		set {
			response = value;
			refresh ();
		}
	}

	public bool ShowUpgrade {
		set {
			mShowUpgrade = value;
		}
	}

	public bool IsIntensify{get;set;}

	private void refresh() {
		if(response != null) {
			labelName.text = response.ItemDetail.GoodsName;
			labelName.color = Color_.GetTraitColor(response.ItemDetail.Trait);
			labelIntensifyLevel.text = Convert.ToString(response.ItemDetail.IntensifyLevel);

			icon.spriteName = string.Empty + response.ItemDetail.IconID;

			if(mShowUpgrade && spriteUpgrade != null) {
				Utils.SetActive(spriteUpgrade.gameObject,response.ItemDetail.IsUpgrade);
			}
			IsCanIntensify();
		} else {
			// A null entry is hidden rather than destroyed.
			for(int i=0,n=base.transform.GetChildCount();i<n;i++) {
				 Utils.SetActive(base.transform.GetChild(i).gameObject,false);
			}
			if(base.collider != null) {
				base.collider.enabled = false;
			}
		}
	}

	//有无强化等级可强化
	private void IsCanIntensify() {
		// lv stays 0 when there are no player cities or no EquipProcessing building, so the marker
		// is then hidden.
		int lv = 0;
		if(GameCache.playerCities != null) {
			foreach(ConstructResponse cr in GameCache.playerCities.ConstructResponseList) {
				if(cr.ConstructType == (int)ConstructType.EquipProcessing) {
					lv = cr.Level;
					break;
				}
			}
		}

		// For example, an EquipProcessing building at level 5 and an item IntensifyLevel of 3
		// shows the marker, but only when IsIntensify is true.
		Utils.SetActive(spriteIntensifyLv.gameObject,IsIntensify && lv > response.ItemDetail.IntensifyLevel);
	}

	private void OnActivate(bool isChecked) {
		if(isChecked && eventReceiver != null) {
			// Only a check, not an uncheck, forwards the stored BagResponse to eventReceiver under
			// functionName.
			eventReceiver.SendMessage(functionName, response, SendMessageOptions.DontRequireReceiver);
		}
	}
}
