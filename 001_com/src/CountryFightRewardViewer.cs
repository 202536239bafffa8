/*
 * Shows ranking lists for the two countries given through CountryFight, one tab each. ListResponse
 * caches replies in rankLists by type. UpdateData fills the three animated top slots from the
 * cache, or sends a request when nothing is cached, and the reply comes back through ListResponse
 * to redraw the active tab. The rest of a list is built into the grid only when the extra list is
 * opened. OnClose resets both views and runs on each tab change and each reply for the active tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

/// <summary>
/// Country fight reward viewer.
/// </summary>
public class CountryFightRewardViewer : SceneViewer {
	public UIGrid grid;
	public GameObject prfabsItem;
	public CountryFightPlayer[] rankPlayers;
	public TweenPosition tweenList;
	public UISprite[] spriteBanner;
	public UISprite spriteArrow;
	public UILabel labelTip;

	private List<CountryFightPlayer> rankPlayers2;

	/// <summary>
	/// Start point of every slide-in; vTs, delays and durations give the end point and timing for
	/// top slots 0, 1 and 2.
	/// </summary>
	private Vector3 vF = new Vector3 (1280f, 0f, 0f);
	private Vector3[] vTs = {
		new Vector3(12f, 0f, 0f),
		new Vector3(-302f, 0f, 0f),
		new Vector3(325f, 0f, 0f)
	};
	private float[] delays = {0.4f, 0, 0.6f};
	private float[] durations = {0.3f, 0.6f, 0.3f};

	private int[] countryFight;

	private Vector3 vArrow = new Vector3 (145f, 0f, -0.03f);
	private Color cColor = Color.white;

	private Color oColor = Color_.GetColor (90, 90, 90);

	/// <summary>
	/// Index into countryFight for the active tab; -1 until CountryFight selects the first tab.
	/// </summary>
	private int countryIndex = -1;
	
	private bool ppenList = false;

	private Dictionary<int, List<ClanFightRankingResponse>> rankLists = new Dictionary<int, List<ClanFightRankingResponse>> ();

	public ClanFightRankingListResponse ListResponse {
		set {
			ClanFightRankingListResponse ListResponse = value;
			Debug.Log (" listResponse.Type : " + ListResponse.Type + " - " + ListResponse.PlayerList.Count);
			if (rankLists.ContainsKey ((int)ListResponse.Type)) {
				rankLists [(int)ListResponse.Type] = ListResponse.PlayerList;
			} else {
				rankLists.Add ((int)ListResponse.Type, ListResponse.PlayerList);
			}
			// Only a reply for the active tab's country triggers a redraw; other replies are just
			// cached.
			if (ListResponse.Type == countryFight [countryIndex])
				OnClose ();
		}
	}
	
	public int[] CountryFight {
		set {
			countryFight = value;
			// Country ids start at 1 while bannerName is zero-based, so country 3 uses
			// bannerName[2].
			this.spriteBanner [0].spriteName = GameCache.bannerName [countryFight [0] - 1];
			this.spriteBanner [1].spriteName = GameCache.bannerName [countryFight [1] - 1];

			OnFightTabe (1);
		}
	}

	private void OnFightTabe(int index)
	{
		// index is one-based: 1 selects countryFight[0] and 2 selects countryFight[1]; selecting
		// the active tab again does nothing.
		int c = index - 1;
		if (this.countryIndex != c) {
			if (this.countryIndex >= 0)
				this.spriteBanner [this.countryIndex].color = this.oColor;
			this.spriteBanner [c].color = this.cColor;
			this.countryIndex = c;

			this.vArrow.y = (this.countryIndex == 0 ? 110 : -40);
			this.spriteArrow.transform.localPosition = vArrow;
			
			this.OnClose ();
		}
	}

	private void OpenList()
	{
		this.ppenList = !this.ppenList;
		this.InitOtherList (this.ppenList);
	}

	private void InitOtherList(bool playMove)
	{
		this.ppenList = playMove;
		this.tweenList.Play (this.ppenList);
		this.labelTip.text = this.ppenList ? "关闭列表" : "其他主公";
		if (!this.ppenList) {
			// On close, InitList2 destroys the grid rows only after the tween finishes, so they
			// stay visible while the list slides away.
			tweenList.eventReceiver=gameObject;
			tweenList.callWhenFinished="InitList2";
		}
		else {
			tweenList.eventReceiver=null;
			UpdateData2 ();
		}
	}

	private void OnClose()
	{
		InitList ();
		InitList2 ();
		InitOtherList (false);
		UpdateData ();
	}

	private void UpdateData2 ()
	{
		if (rankLists.ContainsKey (countryFight [countryIndex])) {
			List<ClanFightRankingResponse> ListResponses = rankLists [countryFight [countryIndex]];
			if (this.rankPlayers2 == null)
				this.rankPlayers2 = new List<CountryFightPlayer> ();
			// The first three entries belong to the top slots, so grid rows start at k; with 10
			// entries and no rows, k is 3 and seven rows are made for entries 3 to 9.
			int k = rankPlayers2.Count + 3;
			for (int i = 0, j = ListResponses.Count - k; i < j; i++) {
				CountryFightPlayer item = Utils.getInst (this.grid.gameObject, this.prfabsItem).GetComponent<CountryFightPlayer> ();
				item.Response = ListResponses [i + k];
				item.gameObject.name = Convert.ToString (1000 + ListResponses [i].Ranking_id);
				this.rankPlayers2.Add (item);
			}
			this.grid.Reposition ();

		}
	}

	private void UpdateData()
	{
		if (rankLists.ContainsKey (countryFight[countryIndex])) {
			List<ClanFightRankingResponse> ListResponses=rankLists[countryFight[countryIndex]];
			if(ListResponses.Count>0){
				for (int i = 0, iMax = rankPlayers.Length, j = 0, jMax = ListResponses.Count; i < iMax && j < jMax; i++, j++) {
					AddTweenMove(this.rankPlayers[i].gameObject,this.vTs[i],this.delays[i],this.durations[i]);
					this.rankPlayers[i].Response=ListResponses[i];
				}
			}
		} else {
			// With no cached list for this country, a request is sent, and its reply draws the
			// slots through ListResponse.
			RequestFactory.SendClanFightRequest (6, 0, 0, (byte)countryFight [countryIndex]);
		}
	}

	private void AddTweenMove(GameObject oT,Vector3 vTo,float delay,float duration)
	{
		Utils.SetActive(oT,true);
		// Each slide-in adds a fresh TweenPosition that MoveEnd destroys when it ends; InitList
		// destroys any that are still running.
		TweenPosition enter = oT.AddComponent<TweenPosition>();
		enter.from = this.vF;
		enter.to = vTo;
		enter.delay = delay;
		enter.duration = duration;
		enter.eventReceiver = gameObject;
		enter.callWhenFinished = "MoveEnd";
		oT.transform.localPosition = this.vF;
	}

	private void MoveEnd(TweenPosition tp)
	{
		Destroy (tp);
	}

	private void InitList()
	{
		for (int i = 0, iMax = rankPlayers.Length; i < iMax; i++) {
			TweenPosition tweenP=rankPlayers[i].gameObject.GetComponent<TweenPosition>();
			if(tweenP){
				Destroy(tweenP);
			}
			Utils.SetActive(this.rankPlayers[i].gameObject,false);
		}
	}

	private void InitList2()
	{
		if (this.rankPlayers2 != null) {
			for (int i = 0, iMax = this.rankPlayers2.Count; i < iMax; i++) {
			Utils.SetActive (this.rankPlayers2 [i].gameObject, false);
			DestroyImmediate(this.rankPlayers2 [i].gameObject);
			}
			this.rankPlayers2.Clear();
		}
	}

	public override void OnBack ()
	{
		base.OnBack ();
		SceneManager.Instance.loadScene (50130).OnBack ();
	}

}
