/*
 * Election screen that keeps one CountryElectionPlayer card per candidate in a row under grid,
 * spaced vX apart. Assigning Response reconciles existing cards with the new candidate list by
 * user id. Cards whose user is still listed are updated and repositioned, the rest are destroyed,
 * and new cards are appended after them for candidates left over. The card count decides which
 * hint labels show, and the title is built from the player's clan. AnalogTest feeds a small random
 * list of placeholder candidates through the same path.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.messages;
using com.think.data.prefab;

public class CountryElectionViewer : SceneViewer {
	public UILabel[] labelTip;
	public UILabel labelTitle;
	public Transform grid;
	private List<CountryElectionPlayer> playerList;
	public float vX = 370;
	public ClanVoteListResponse Response{
		set{
			ClanVoteListResponse response = value;
			Vector3 v = Vector3.zero;
			UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_ELECTION_PLAYER);
			// If the card prefab is unavailable, the card list is left as it is, but the title is
			// still set.
			if(info != null){
				if(playerList == null){
					playerList = new List<CountryElectionPlayer>();
				}else{
					// Trims surplus cards from the end, then updates cards whose user is still
					// listed, removing each match from the response list so only new candidates
					// remain for creation. Cards whose user is no longer listed are destroyed.
					int count = response.OfficerList.Count;
					while(playerList.Count > count){
						int index = playerList.Count - 1;
						Utils.SetActive(playerList[index].gameObject,false);
						Destroy(playerList[index].gameObject);
						playerList.RemoveAt(index);
					}
					for (int i = 0; i < playerList.Count; i ++) {
						bool matched = false;
						for (int l = 0,k = response.OfficerList.Count; l < k; l ++) {
							if(playerList[i].Response.User_id == response.OfficerList[l].User_id){
								playerList[i].Response = response.OfficerList[l];
								// Removing the matched entry changes the caller's response list.
								// The break right after it keeps the shifted indexes from being
								// reused in this pass.
								response.OfficerList.RemoveAt(l);
								playerList[i].IsVote = response.IsVote;
								// Matched cards are laid out in order at the front; v only
								// advances per match.
								playerList[i].transform.localPosition = v;
								v.x += vX;
								matched = true;
								break;
							}
						}
						if(!matched){
							Utils.SetActive(playerList[i].gameObject,false);
							Destroy(playerList[i].gameObject);
							playerList.RemoveAt(i);
							// Steps back so that the element which moved into slot i is checked
							// next.
							i --;
						}
					}
				}
				// Whatever is left in OfficerList has no card yet. New cards continue from where
				// the kept ones stopped: two kept cards put the first new one at x = 2 * vX.
				for(int i = 0;i < response.OfficerList.Count;i ++){
					CountryElectionPlayer c = Utils.getInst(grid.gameObject,info).GetComponent<CountryElectionPlayer>();
					c.transform.localPosition = v;
					c.Response = response.OfficerList[i];
					c.IsVote = response.IsVote;
					v.x += vX;
					playerList.Add(c);
				}
				int tipCount = playerList.Count;
				// Three or more cards hide both hints, two cards show only the second, and one
				// card shows both. With zero cards the labels keep their previous state.
				if(tipCount >= 3){
					Utils.SetActive(labelTip[1].gameObject,false);
					Utils.SetActive(labelTip[0].gameObject,false);
				}else if(tipCount == 2){
					Utils.SetActive(labelTip[1].gameObject,true);
					Utils.SetActive(labelTip[0].gameObject,false);
				}else if(tipCount == 1){
					Utils.SetActive(labelTip[0].gameObject,true);
					Utils.SetActive(labelTip[1].gameObject,true);
				}
			}
			int clanType = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
			string titleTail = "王选举";
			string[] titleFront = new string[]{"魏","蜀","吴"};
			// Clan values 1 to 3 select the prefixes in order.
			labelTitle.text = titleFront[clanType - 1] + titleTail;
		}
	}
	
	private void AnalogTest(){
		int c = Utils.GetRand(1,3);
		ClanVoteListResponse response = new ClanVoteListResponse();
		response.OfficerList = new List<com.think.messages.ClanOfficerResponse>();
		for(int i = 0;i < c;i ++){
			ClanOfficerResponse oR = new ClanOfficerResponse();
			oR.User_name = "哈哈" + i;
			oR.User_id = i;
			oR.Image = 11502 + i;
			response.OfficerList.Add(oR);
		}
		this.Response = response;
	}
	public override void OnBack ()
	{
		base.OnBack ();
		SceneManager.Instance.BackScene();
	}
}
