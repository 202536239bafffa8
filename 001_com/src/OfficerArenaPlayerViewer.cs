/*
 * Detail popup for one officer rank. Assigning Response fills the labels by replacing '&' in their
 * current text, so each label must still hold its template when Response is set. The challenge
 * button shows only for ranks in the player's own clan that the player doesn't hold, captioned for
 * an empty or an occupied rank. Pressing it sends the ranking request and closes the popup.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;
public class OfficerArenaPlayerViewer : SceneViewer {
	public UISprite spritePlayerIcon;
	public UILabel labelPlayerName;
	public UILabel labelRanking;
	public UILabel labelOfficerName;
	public UILabel labelOfficerPrice;
	public UIButtonEventScript buttonChallenge;
	
	private ClanRankingDetailResponse response;
	public ClanRankingDetailResponse Response{
		set{
			response = value;
			Utils.ChangeGeneralSpriteIcon(spritePlayerIcon,Convert.ToString(response.Image));
			string keys = "&";
			labelPlayerName.text = response.Name;
			labelRanking.text = Utils.replace(labelRanking.text,keys,Convert.ToString(response.Ranking));
			labelOfficerName.text = Utils.replace(labelOfficerName.text,keys,response.Clan_ranking_name);
			labelOfficerPrice.text = Utils.replace(labelOfficerPrice.text,keys,response.Salary);
			int clanId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
			int playerid = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
			bool b = (clanId == response.Clan_id && playerid != response.User_id);
			Utils.SetActive(buttonChallenge.gameObject,
				b);
			// User_id 0 marks an empty rank and selects the first caption; an occupied rank
			// selects the second.
			buttonChallenge.labelButtonName.text = response.User_id == 0 ? "入驻" : "挑战";
		}
	}
	
	private void OnChallenge(){
		RequestFactory.SendClanRankingRequest(1,response.Clan_id,response.Clan_ranking_id);
		OnBack();
	}
}
