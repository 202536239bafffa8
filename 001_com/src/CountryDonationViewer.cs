/*
 * Donation panel that lists preset donation amounts in one currency and sends the chosen amount as
 * a clan request. Setting DonationType loads the CountryDonation JSON and picks the Money or Gold
 * tier list. It selects one tier from that list by the player's level and fills the button and
 * price labels from it. OnChallenge reads that selected tier, so DonationType must be set before a
 * button is pressed. While alive, the viewer is registered for money and gold updates and copies
 * the balance of the shown currency into labelMoney.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;

public class CountryDonationViewer : SceneViewer,PlayerPropertyUpdater{
	public int Clan_Id{get;set;}
	public UILabel[] labelPrices;
	public UILabel[] labelButtonMoneys;
	public UILabel labelMoney;
	public UISprite spriteMoneyIcon;
	/// <summary>
	/// Template whose &amp; and # markers are replaced, in the order of keys, by the formatted
	/// amount and the currency name.
	/// </summary>
	private string donationTip = "捐献&#";
	private string[] keys = new string[]{"&","#"};
	private Donation.DonationItem Dim;
	private float playerMoney;
	private byte donationType;
	private string money_name;
	public byte Donate_type{get;set;}
	public byte DonationType{
		set{
			donationType = value;
			Donation d = LitJson.JsonMapper.ToObject<Donation>(SceneManager.Instance.versionController.loadText("CountryDonation"));
			
			List<Donation.DonationItem> dimList = null;
			if(donationType == 0){
				money_name = "铜钱";
				spriteMoneyIcon.spriteName = "11052";
				dimList = d.Money;
				playerMoney = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.money));
			}else{
				money_name = "元宝";
				spriteMoneyIcon.spriteName = "11053";
				dimList = d.Gold;
				playerMoney = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
			}
			
			int playerLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
			
			int c = dimList.Count;
			Dim = null;
			// The first tier whose Money_Level is above the player's level wins: with levels 20,
			// 40 and 60, a level-35 player gets the 40 tier, and a level-70 player matches none
			// and falls back to the 60 tier.
			for(int i = 0;i < c;i ++){
				if(playerLevel < dimList[i].Money_Level){
					Dim = dimList[i];
					break;
				}
			}
			// Dim is reset before the search, so it is null here only when no tier matched.
			if(Dim == null){
				Dim = dimList[c-1];
			}

			int i1 = 0,i2 = 0;
			// Labels and tier entries are walked in step, stopping at the smaller of the label
			// count and the Money list count.
			for(int i = labelPrices.Length,j = d.Money.Count;i1 < i && i2 < j;i1 ++,i2 ++){
				labelButtonMoneys[i1].text = Utils.replace(donationTip,keys,new string[]{
					Utils.convertData(Dim.Money_Num[i1]),
					money_name
				});
				labelPrices[i1].text = Dim.Money_Info[i1];
			}
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		PlayerManager.instance.Regist(Property.money,this,true);
		PlayerManager.instance.Regist(Property.gold,this,true);
	}
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist(Property.money,this);
		PlayerManager.instance.Unregist(Property.gold,this);
		base._OnDestroy ();
	}
	
	private void OnChallenge(int keyEvent){
		if(Dim != null){
			// keyEvent is a 1-based button number. The amount goes into v1 for money or v2 for
			// gold, and the other value stays 0.
			int index = keyEvent - 1;
			int v1 = 0;
			int v2 = 0;
			if(donationType == 0){
				v1 = Dim.Money_Num[index];
			}else{
				v2 = Dim.Money_Num[index];
			}
			RequestFactory.SendClanRequest(6,Clan_Id,null,null,v1,v2,Donate_type);
		}
	}
	
	/// <summary>
	/// Only the balance of the currency currently shown is written; updates for the other currency
	/// are ignored.
	/// </summary>
	public void UpdatePlayerProperty(Property p,object value){
		if((p == Property.money && donationType == 0)||
			(p == Property.gold && donationType == 1)){
			labelMoney.text = Convert.ToString(value);
		}
	}
}
