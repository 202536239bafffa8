/*
 * Shows the selected item's details, its strengthening cost and up to three attribute rows, and
 * keeps the money and gold labels current. Awake hides the detail widgets and registers with
 * PlayerManager for money and gold, and OnDestroy unregisters both. PlayerManager delivers new
 * values through UpdatePlayerProperty. Assigning Response redraws the item through refresh, which
 * reads costs from AttributeMap and attribute rows from IntensifyAttributeMap.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class IntensifyPropertyViewScript : MonoBehaviour,PlayerPropertyUpdater {

	//银币强化消耗属性
	private const byte ATTR_CONST = 16;
	//金币强化消耗属性
	private const byte ATTR_CONST_GOLD = 21;

	public GameObject objGoldIntensify;
	public UISprite spriteIcon;
	public UILabel labelName;
	public UILabel labelDesc;
	public UILabel labelLevel;
	public UILabel labelConst;
	public UILabel labelConstGold;
	public UILabel[] attributeName;
	public UILabel[] addition;
	public LabelTickUpdater[] properties;
	public UISprite spriteIntensifyLv;


	public UILabel labelMoney;
	public UILabel labelGold;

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

	private void Awake () {
		setActive(false);
		// Registered here and removed in OnDestroy, so both money and gold must stay paired
		// between the two methods.
		PlayerManager.instance.Regist(Property.money,this,true);
		PlayerManager.instance.Regist(Property.gold,this,true);
	}

	private void OnDestroy () {
		PlayerManager.instance.Unregist(Property.money,this);
		PlayerManager.instance.Unregist(Property.gold,this);
	}

	private void refresh() {
		if(response == null) {
			Utils.SetActive(objGoldIntensify,false);
			setActive(false);
		} else {
			setActive(true);
			
			
			Utils.SetActive(spriteIcon.gameObject,true);
			spriteIcon.spriteName = string.Empty + response.ItemDetail.IconID;
			labelName.text = response.ItemDetail.GoodsName;
			labelName.color = Color_.GetTraitColor(response.ItemDetail.Trait);
			if(labelDesc != null) {
				labelDesc.text = response.ItemDetail.Description;
			}
			
			// isSkipOnce is set before the level text changes.
			TickShineElement sLabel = labelLevel.GetComponent<TickShineElement>();
			if(sLabel != null) {
				sLabel.isSkipOnce = true;
			}
			labelLevel.text = "Lv." + response.ItemDetail.IntensifyLevel;
			

			//银币强化消耗；金币强化消耗不为0时显示金币强化
			if(response.ItemDetail.AttributeMap.ContainsKey(ATTR_CONST)) {
				// When the key is absent, the label keeps its previous text.
				labelConst.text = Utils.dataConversion(response.ItemDetail.AttributeMap[ATTR_CONST]);
			}
			int goldIntensify = 0;
			if(response.ItemDetail.AttributeMap.TryGetValue(ATTR_CONST_GOLD,out goldIntensify)) {
				//该值等于0为银币强化		默认为银币强化
				Utils.SetActive(objGoldIntensify,goldIntensify != 0);
				labelConstGold.text = Utils.dataConversion(response.ItemDetail.AttributeMap[ATTR_CONST_GOLD]);
			} else {
				Utils.SetActive(objGoldIntensify,false);

			}

			//隐藏默认属性
			for(int i=properties.Length,n=0;n<i;n++) {
				// addition and attributeName are indexed with properties.Length, so they must be
				// at least as long as properties.
				Utils.SetActive(properties[n].gameObject,false);
				Utils.SetActive(addition[n].gameObject,false);
				Utils.SetActive(attributeName[n].gameObject,false);
			}



			if(response.ItemDetail.IntensifyAttributeMap != null) {
				int rIndex = 0;
				// Each key is read directly from AttributeMap and GameCache.PropertiesNameMapping,
				// so both must contain it.
				foreach(byte attId in response.ItemDetail.IntensifyAttributeMap.Keys) {
					int attIdValue = response.ItemDetail.AttributeMap[attId];
					int intenValue = response.ItemDetail.IntensifyAttributeMap[attId];
					string propName = GameCache.PropertiesNameMapping[attId];
					// For example, a base of 120 and a strengthened value of 135 show "+15", a
					// base of 130 and 125 show "-5", and equal values show "+0".
					int subValue = intenValue - attIdValue;


					Utils.SetActive(properties[rIndex].gameObject,true);
					Utils.SetActive(addition[rIndex].gameObject,true);
					Utils.SetActive(attributeName[rIndex].gameObject,true);

					attributeName[rIndex].text = propName;
					properties[rIndex].Text = Convert.ToString(attIdValue);
					if(subValue >= 0) {
						addition[rIndex].text = "+" + subValue;
					} else {
						addition[rIndex].text = string.Empty + subValue;
					}
					rIndex++;
					// At most three rows are filled, in the map's key order, so the arrays need at
					// least three entries.
					if(rIndex >= 3) break;
				}
			}
		}
	}

	/// <summary>
	/// Does not touch attributeName, labelConstGold or objGoldIntensify. refresh handles
	/// objGoldIntensify itself.
	/// </summary>
	private void setActive(bool isActive) {
		Utils.SetActive(spriteIcon.gameObject,isActive);
		Utils.SetActive(labelName.gameObject,isActive);
		if(labelDesc != null) {
			Utils.SetActive(labelDesc.gameObject,isActive);
		}
		Utils.SetActive(labelLevel.gameObject,isActive);
		Utils.SetActive(labelConst.gameObject,isActive);

		foreach(LabelTickUpdater ltu in properties) {
			Utils.SetActive(ltu.gameObject,isActive);
		}

		foreach(UILabel label in addition) {
			Utils.SetActive(label.gameObject,isActive);
		}
	}

	//玩家银币、金币变化时刷新显示
	public void UpdatePlayerProperty(Property p, object value){
		// Properties other than money and gold are ignored, and each value is shown through
		// Convert.ToString.
		if(p == Property.money) {
			labelMoney.text = Convert.ToString(value);
		} else if(p == Property.gold) {
			labelGold.text = Convert.ToString(value);
		}
	}
}
