/*
 * Shows the country-fight entry panel. Each CountryFightNoticeInfo row shows one battle's time, a
 * winner banner or draw text, and a current-battle marker. Setting Response on the viewer fills
 * the description and button, and instantiates the attacking and defending clan banners. It then
 * activates and fills one row per table entry, using the 1-based FightIndex, and moves spriteFight
 * level with the row whose state is 0. OnInputFight sends a clan-fight request with zero arguments
 * and closes the viewer.
 */
using System;
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;

public class CountryFightNoticeInfo : MonoBehaviour{
	
	public UILabel labelInfo;
	public UILabel labelInfo2;
	public UISprite spriteCountryBanner;
	public GameObject objCurrentTip;
	
	private void Awake()
	{
		Utils.SetActive(objCurrentTip.gameObject, false);
	}
	
	public void SetFightInfo(string fightInfo, string victoryBanner, byte state)
	{
		labelInfo.text = fightInfo; 
		if(!String.IsNullOrEmpty(victoryBanner))
		{
			Utils.SetActive(spriteCountryBanner.gameObject, true);
			spriteCountryBanner.spriteName = victoryBanner;
		}
		else
		{
			Utils.SetActive(spriteCountryBanner.gameObject, false);
		}
		
		// State 3 shows the draw text. State 0 hides the label, so any other state shows the
		// winner prefix.
		labelInfo2.text = (state == 3)?"战平":"胜方：";
		
		Utils.SetActive(labelInfo2.gameObject, state != 0);
	}
	
	public bool IsCurrent{
		set{
			Utils.SetActive(objCurrentTip, value);
		}
	}
}

public class CountryFightNoticeViewer : SceneViewer {
	
	public CountryFightNoticeInfo[] fightInfos;
	public UILabel labelFightNotice;
	public UILabel labelButton;
	public Transform transBannerAttack;
	public Transform transBannerDefens;
	
	public UISprite spriteFight;//当前战场指示
	
	private ClanFightEnterInterfaceResponse response;
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		for(int i = 0, size = fightInfos.Length; i < size; i ++)
		{
			Utils.SetActive(fightInfos[i].gameObject, false);
		}
		
	}
	
	 private void OnInputFight()
	{
		RequestFactory.SendClanFightRequest((byte)0,(short)0);
		OnBack();
	}
	
	
	public ClanFightEnterInterfaceResponse Response{
		set{
			response = value;
			labelFightNotice.text = response.ClanFightDesc;
			labelButton.text = response.ButtonDesc;
			
			// Banner prefabs use consecutive ids starting at COUNTRY_FIGHT_NOTICE_BANNER_WEI, so
			// clan 1 maps to that id and clan 2 to the next one.
			UnityEngine.Object prefAttackBanner = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_NOTICE_BANNER_WEI + response.AttackClan - 1);
			GameObject objBannerAttack = Utils.getInst(transBannerAttack.gameObject, prefAttackBanner);
			
			UnityEngine.Object prefDefenBanner = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_NOTICE_BANNER_WEI + response.DefendClan - 1);
			GameObject objBannerDefen = Utils.getInst(transBannerDefens.gameObject, prefDefenBanner);
			
			int current = -1;
			
			int count = 0;
			// count rises together with i, so the loop stops after reading as many entries as
			// there are rows, or at the end of the list.
			for(int i = 0,size = response.ClanFightTableResponseList.Count, size2 = fightInfos.Length; i < size && count < size2 ; i ++,count ++)
			{
				ClanFightTableResponse table = response.ClanFightTableResponseList[i];
				Utils.SetActive(fightInfos[table.FightIndex-1].gameObject, true);
				string banner = null;
				// State 0 marks the battle in progress, 1 an attacker win and 2 a defender win.
				// Other states leave banner null, so SetFightInfo hides the banner sprite.
				if(table.State == 0)
				{
					current = table.FightIndex - 1;
				}
				else if(table.State == 1)
				{
					banner = GameCache.bannerName[response.AttackClan - 1];//国家名字 魏 吴 蜀
				}
				else if(table.State == 2)
				{
					banner = GameCache.bannerName[response.DefendClan - 1];
				}
				
				fightInfos[table.FightIndex-1].SetFightInfo(table.FightTime, banner,table.State);
				
				fightInfos[i].IsCurrent = false;
			}
			
			// current stays -1 when no entry has state 0, and then spriteFight is left untouched.
			if(current != -1)
			{
				Utils.SetActive(spriteFight.gameObject, true);
				Vector3 pos = spriteFight.transform.position;
				pos.y = fightInfos[current].transform.position.y;
				spriteFight.transform.position = pos; 
				
				fightInfos[current].IsCurrent = true;
			}
		}
	}
}
