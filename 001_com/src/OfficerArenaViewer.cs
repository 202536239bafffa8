/*
 * Officer ranking map for one clan, with one button per rank under transOffice. On awake the
 * buttons are sorted by name and numbered from 1, so keyEvent k maps to ListRanking[k-1]. A
 * response with a ranking list updates the banner and finds the player's own rank. After 0.4 s the
 * panel springs toward one side, then a marker is attached to the player's button and boxMask is
 * turned off. The static Instance tracks the live viewer, and clan_ranking_id updates move or
 * rebuild the marker.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class OfficerArenaViewer : SceneViewer,PlayerPropertyUpdater {

	public static OfficerArenaViewer Instance = null;
	/// <summary>
	/// True while a viewer is alive, from awake until destroy.
	/// </summary>
	public static bool Exit{
		get{ return Instance != null;}
	}
	public UILabel labelSelfOfficeerInfo;
	public UISprite spriteCountryBanner;
	public UIDraggablePanel draggablePanel;
	public BoxCollider boxMask;
	public Transform transOffice;
	
	private List<UIButtonEventScript> buttonOfficers;
	private int selfOfficerIndex = -1;
	private GameObject selfOfficerTip;
	
	private ClanRankingListResponse response;
	public ClanRankingListResponse Response{
		set{
			// The first response is always taken. After that, a response without a ranking list
			// only updates award_msg.
			if(response == null || value.__isset.listRanking){
				// Reactivates the viewer if it was hidden while still registered as Instance.
				if(Instance != null && !gameObject.activeSelf){
					gameObject.SetActive(true);
				}
				response = value;
				spriteCountryBanner.spriteName = GameCache.bannerName[response.Clan_id - 1];
				int newLevel = Convert.ToInt32(PlayerManager.instance.
				                               GetProperty(Property.clan_ranking_id));
				selfOfficerIndex = -1;
				if(newLevel > 0){
					UpdateSelfOcciferIndex(newLevel);
				}
				Invoke("MoveOfficerMap",0.4f);
			}
			if(value.__isset.award_msg){
				response.Award_msg = value.Award_msg;
				labelSelfOfficeerInfo.text = response.Award_msg;
			}
		}
	}

	private void UpdateSelfOcciferIndex(int clan_ranking_id){
		selfOfficerIndex = -1;
		int playerCountryId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
		// Ranks are matched by Clan_ranking_id, and only when the player belongs to the clan being
		// shown.
		if(playerCountryId == response.Clan_id){
			// Index stays -1 if the rank isn't found in this faction's list.
			int playersCount = response.ListRanking.Count - 1;
			for (int i = 0,l = response.ListRanking.Count; i < l; i ++) {
				if (clan_ranking_id == response.ListRanking[i].Clan_ranking_id) {
					selfOfficerIndex = i;
					break;
				}
			}
		}
	}

	private void MoveOfficerMap(){
		Vector3 v = draggablePanel.transform.localPosition;
		// Indexes above 10 scroll to x = 238; every other index, including -1, scrolls to x =
		// -238.
		v.x = 238 * ((selfOfficerIndex > 10) ? 1 : -1);
		// The spring strength is 10, and AddSelfTip runs once the panel settles.
		SpringPanel.Begin(draggablePanel.gameObject, v, 10).onFinished = AddSelfTip;
	}
	
	private void AddSelfTip(){
		if(selfOfficerTip != null){
			// Any existing marker is destroyed before a new one is made, so at most one exists.
			GameObject.Destroy(selfOfficerTip);
			selfOfficerTip = null;
		}
		if(selfOfficerIndex >= 0){
			UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_TIP);
			if(info != null){
				selfOfficerTip = Utils.getInst(buttonOfficers[selfOfficerIndex].gameObject,info);
			}
		}
		// The mask is turned off after the scroll finishes, whether or not a marker was added.
		Utils.SetActive(boxMask.gameObject,false);
	}
	private void OnSelectionOfficer(int keyEvent){
		if(response != null){
			RequestFactory.SendClanRankingRequest(2,response.Clan_id,response.ListRanking[keyEvent - 1].Clan_ranking_id);
		}
	}

	public override void OnBack ()
	{
		base.OnBack ();
		SceneManager.Instance.BackScene();
	}
	protected override void _OnAwake ()
	{
		Instance = this;
		base._OnAwake ();
		buttonOfficers = new List<UIButtonEventScript>();
		for(int i = 0,j = transOffice.GetChildCount();i < j;i ++){
			buttonOfficers.Add(transOffice.GetChild(i).gameObject.GetComponent<UIButtonEventScript>());
		}
		// Sorting by name fixes the button order regardless of child order, which keyEvent
		// numbering depends on.
		buttonOfficers.Sort(Utils.SortByNameTrans);
		for(int i = 0,j = buttonOfficers.Count;i < j;i ++){
			buttonOfficers[i].keyEvent = i + 1;
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		Bounds b = draggablePanel.bounds;
		Vector3 v = b.size;
		// Replaces the panel bounds with a fixed 1666 by 1122 area centred on the origin.
		v.x = 1666;
		v.y = 1122;
		b.size = v;
		b.center = Vector3.zero;
		draggablePanel.bounds = b;
		PlayerManager.instance.Regist(Property.clan_ranking_id,this,false);
	}
	
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist(Property.clan_ranking_id,this);
		base._OnDestroy ();
		Instance = null;
	}

	public void UpdatePlayerProperty(Property p,object value){
		if(p == Property.clan_ranking_id && response != null && response.ListRanking != null){
			UpdateSelfOcciferIndex(Convert.ToInt32(value));
			// With no marker yet, or a rank not found in this list, AddSelfTip rebuilds or clears
			// the marker. Otherwise the existing marker is moved under the new button.
			if(selfOfficerTip == null || selfOfficerIndex < 0){
				AddSelfTip();
			}else{
				selfOfficerTip.transform.parent = buttonOfficers[selfOfficerIndex].gameObject.transform;
				selfOfficerTip.transform.localPosition = Vector3.zero;
			}
		}
	}
}
