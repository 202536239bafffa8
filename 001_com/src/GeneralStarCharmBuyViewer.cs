/*
 * Shows the purchase options for one charm kind and sends a store request for the option picked.
 * Setting CharmType looks the charm up in GeneralStarManager's list and fills the icon, name,
 * info, source and per-option count and price labels. OnShop later reads the same stored
 * charmItem, so CharmType must be set before a purchase can go out.
 */
using System;
using UnityEngine;
using com.think.data.prefab;
using com.think.scene.generalStar;

public class GeneralStarCharmBuyViewer : SceneViewer
{
	public UILabel[] labelCharmPrice;
	public UILabel[] labelBuyNum;
	public UILabel labelViewCharmTip;
	public UILabel labelCharmName;
	public UILabel[] labelGetWar;
	public UISprite spriteCharmIcon;
	
	private CharmItem charmItem;
	private string buyNumTip = "购买&个";
	private string buyKey = "&";
	private byte charmType;
	
	public byte CharmType {
		set {
			charmType = value;
			var list = GeneralStarManager.instance.GetCharms();
			if(list!=null){
				for(int i = 0,len=list.Count;i<len;i++){
					var charmItem = list[i];
					if(charmItem.CharmType==charmType){
						this.charmItem=charmItem;
						spriteCharmIcon.spriteName = Convert.ToString(charmItem.CharmIcon);
						labelViewCharmTip.text = charmItem.CharmInfo;
						labelCharmName.text = charmItem.CharmName;
						labelGetWar[0].text = charmItem.GetWay1;
						labelGetWar[1].text = charmItem.GetWay2;
						// A CharmPriceType of 0 picks the first currency suffix, and any other
						// value picks the second.
						string priceType = (charmItem.CharmPriceType==0)?"元宝":"铜钱";
						// Stops at the shorter of the charm's option list and the label array;
						// worked price: count 10, price 20, discount 90 gives 10*20*90/100 = 180,
						// and integer division drops any remainder.
						for(int j=0,jlen=charmItem.CharmBuyNum.Length,bLen=labelBuyNum.Length ;j<jlen && j<bLen;j++){
							labelBuyNum[j].text = Utils.replace(buyNumTip, buyKey, Convert.ToString(charmItem.CharmBuyNum[j]));
							Utils.SetActive(labelBuyNum[j].gameObject.transform.parent.gameObject, true);
							labelCharmPrice[j].text = charmItem.CharmBuyNum[j]*charmItem.CharmPrice*charmItem.CharmBuyDiscount[j]/100+priceType;
						}
						break;
					}
				}
			}
		}
	}
	
	private void OnShop(int keyEvent){
		if(charmItem!=null){
			// keyEvent is 1-based, so option 1 sends CharmInstanceID[0] with CharmBuyNum[0]
			// narrowed to a byte, then calls OnBack.
			RequestFactory.SendStoreRequest(2,charmItem.CharmInstanceID[keyEvent-1],(byte)charmItem.CharmBuyNum[keyEvent-1]);
			OnBack();
		}
	}
}
