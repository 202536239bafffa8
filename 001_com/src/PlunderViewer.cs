/*
 * Target list for plundering one resource type. The first Response fills the player cards at once.
 * Later responses set hadNewData and are drawn only when the screen is active and no attack is
 * pending; otherwise _OnReset draws them. OnFresh checks the CD, starts every card scrolling and
 * sends request type 4. The scroll stops only after both duration_min_fresh has passed and new
 * data has arrived. CD and player-property subscriptions keep the CD label, the fighting power and
 * the plunder counts current.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.manager.dialog;
using com.think.data.cache.cd;
using com.think.data.cache.player;

public class PlunderViewer : SceneViewer, 
	com.think.data.cache.IUpdater, 
	com.think.data.cache.cd.ICDUpdater, 
	com.think.data.cache.player.PlayerPropertyUpdater {
	public byte cdType = 13;

	public PlunderPlayerView[] players;
	public UISpriteAnimation spriteAnimationFresh;
	public UISprite spriteFreshShadow;
	public TweenAlpha tweenAlpha;
	public UILabel labelResourceType;
	public UISprite spriteResourceType;
	public UILabel labelCDTime;
	public UILabel labelLuoDuo;
	public UILabel labelLuoDuoBySelf;
	public UILabel labelFight;

	/// <summary>
	/// True until the first Response assignment.
	/// </summary>
	private bool isInst = true;
	/// <summary>
	/// Scroll height per loop, read by each PlunderPlayerView; the duration fields below are also
	/// read there.
	/// </summary>
	public float Distance = 270;
	public float duration_max = 0.5f;
	public float duration_max_addition = 0.5f;
	public float duration_min = 0.1f;
	public float duration_delay = 0.05f;
	public float duration_min_fresh = 1.2f;
	public float duration_minus = 0.1f;
	public float duration_addition = 0.1f;
	/// <summary>
	/// False while cards scroll; OnFresh does nothing then.
	/// </summary>
	private bool isStopAnim = true;
	private bool hadNewData;
	/// <summary>
	/// Set by PlunderPlayerView.OnPlunder and cleared by OnFresh.
	/// </summary>
	public static bool isFight;
	/// <summary>
	/// -1 means not yet received; the count label is written only when both counts are known.
	/// </summary>
	private int be_plunder_num = -1;
	private int max_plunder_num = -1;
	private com.think.messages.PlayerTreasuryResponse response;
	/// <summary>
	/// Static, so it keeps the last list's type; OnFresh sends it with its request.
	/// </summary>
	public static byte resourceType = 1;

	private bool isStart;
	/// <summary>
	/// isScroll marks that the minimum scroll time has passed, and isCallStopScroll that a stop was
	/// asked; whichever is set second stops the scroll.
	/// </summary>
	private bool isScroll;
	private bool isCallStopScroll;

	public com.think.messages.PlayerTreasuryResponse Response {
		set {
			response = value;
			Init ();
			// isInst is cleared after Init, so only the first assignment takes the direct draw
			// path.
			isInst = false;
		}
	}

	protected override void _OnStart() {
		base._OnStart();
		spriteAnimationFresh.eventReceiver = gameObject;
		spriteAnimationFresh.callWhenFinish = "EndFresh";
		tweenAlpha.eventReceiver = gameObject;
		tweenAlpha.enabled = false;
		tweenAlpha.callWhenFinished = "EndShine";

		foreach (PlunderPlayerView view in players) {
			view.ParentViewer = this;
		}

		//开启CD时间的请求
		InvokeRepeating("requestUpdateCDTime", 0f, 30f);
		PlayerManager.instance.Regist(Property.fight_capacity, this, true);
		PlayerManager.instance.Regist(Property.plunder_num, this, true);
		PlayerManager.instance.Regist(Property.be_plunder_num, this, true);
		PlayerManager.instance.Regist(Property.max_plunder_num, this, true);
	}

	protected override void _OnDestroy() {
		CancelInvoke("requestUpdateCDTime");
		com.think.data.cache.cd.CDTimeManager.instance.unregist(this);
		PlayerManager.instance.Unregist(Property.fight_capacity, this);
		PlayerManager.instance.Unregist(Property.plunder_num, this);
		PlayerManager.instance.Unregist(Property.be_plunder_num, this);
		PlayerManager.instance.Unregist(Property.max_plunder_num, this);
		base._OnDestroy();
	}

	public override void OnBack() {
		SceneManager.Instance.loadScene(50110);
	}

	public override void _OnReset() {
		base._OnReset();
		// CD registration happens on every reset and not in _OnStart, so the CD label follows
		// again each time the screen comes back; _OnDestroy ends it.
		com.think.data.cache.cd.CDTimeManager.instance.regist(this);
		if (hadNewData) {
			startScrollAnim();
			// The cards are filled halfway through the scroll, at 0.6 s with 1.2, so new content
			// appears while moving. The stop is asked for now, so the scroll ends when
			// delayScrollTime fires.
			Invoke("delaySetPlayerInfo", duration_min_fresh / 2);
			callStopScrollAnim();
			hadNewData = false;
		}
	}

	void requestUpdateCDTime() {
		com.think.messages.CDTimeResponse response = com.think.data.cache.cd.CDTimeManager.instance.GetCDTimeResponseByType (cdType);
		if (response != null) {
			RequestFactory.sendCDTimeRequest(2, response.Id);
		}
	}

	void delaySetPlayerInfo() {
		setPlayerInfo();
	}

	void Init() {
		// Reads the first entry, so PlayerList must not be empty. Type 2 reads row 1 of R: column
		// 2 for the label and column 3 for the sprite.
		resourceType = response.PlayerList [0].Resource_type;
		labelResourceType.text = GuoKuItemView.R [resourceType - 1][2];
		spriteResourceType.spriteName = GuoKuItemView.R [resourceType - 1][3];
		Utils.SetActive(labelResourceType.gameObject, true);
		Utils.SetActive(spriteResourceType.gameObject, true);
		if (isInst) {
			setPlayerInfo ();
		} else {
			hadNewData = true;
			// On a hidden screen or with an attack pending, hadNewData stays set for _OnReset.
			if (Utils.IsActive (gameObject) && !isFight) {
				resetData ();
			}
		}
	}

	void resetData() {
		if (hadNewData) {
			setPlayerInfo ();
			callStopScrollAnim ();
			hadNewData = false;
		}
	}

	void setPlayerInfo() {
		// Only as many cards as entries are filled. Cards beyond keep their earlier state, and the
		// list may hold no more entries than players.
		for (int i = 0, so_far = response.PlayerList.Count; i < so_far; i++) {
			Utils.SetActive(players[i].gameObject, true);
			players[i].Response = response.PlayerList[i];
		}	
	}

	void OnFresh() {
		if (!isStopAnim) {
			return;
		}

		// EndFresh shows the shadow again when the rebuilt animation finishes.
		if (CDTimeManager.instance.CanUseCDTimeByType(cdType)) {
			Utils.SetActive (spriteFreshShadow.gameObject, false);
			spriteAnimationFresh.rebuild();
			// no raid is fought while this screen is refreshed (a refused raid leaves isFight set)
			isFight = false;
			startScrollAnim();
			// The reply reaches Init through Response, and resetData then asks for the stop.
			RequestFactory.sendPlayerTreasuryRequest (4, resourceType, 0);
		} else {
			SceneManager.Instance.createHighLight (50114002, labelCDTime.transform, 0, 1, 0.5f);
			DialogManager.instance.OpenMessage("攻击时间未到", null);
		}
	}

	void EndFresh() {
		Utils.SetActive(spriteFreshShadow.gameObject, true);
	}

	void EndShine() {
		// Plays back the flash that stopScrollAnim started forward.
		tweenAlpha.Play(false);
	}

	void startScrollAnim() {
		isStopAnim = false;
		isScroll = false;
		isCallStopScroll = false;
		foreach (PlunderPlayerView view in players) {
			view.startScrollAnim();
		}
		Invoke("delayScrollTime", duration_min_fresh);
	}

	void stopScrollAnim() {
		foreach (PlunderPlayerView view in players) {
			view.StopAnim();
		}
		tweenAlpha.Play (true);
		isStopAnim = true;
	}

	/// <summary>
	/// If data arrives at 0.4 s, this only sets the flag, and delayScrollTime stops the scroll at
	/// 1.2 s. If data arrives at 2 s, it stops at once.
	/// </summary>
	void callStopScrollAnim() {
		isCallStopScroll = true;
		if (isScroll) {
			stopScrollAnim();
		}
	}

	void delayScrollTime() {
		isScroll = true;
		if (isCallStopScroll) {
			stopScrollAnim();
		}
	}


	public void UpdateItem (com.think.data.cache.IUpdateItem item, com.think.data.cache.UpdateType type)
	{
		if (item.GetUpdateItemType () == com.think.data.cache.UpdateItemType.CD_TIME) {
			com.think.messages.CDTimeResponse dto = (item as CDTimeItem).Response;
			if (dto.Type == cdType) {
				labelCDTime.text = Utils.GetDurationTimeString (dto.CdTime);
				labelCDTime.color = Color_.GetCdColor(dto.Color);
			}
		}
	}

	/// <summary>
	/// Stops at the first matching CD entry; unlike UpdateItem, it leaves the colour unchanged.
	/// </summary>
	public void UpdateItemList (List<com.think.data.cache.IUpdateItem> items)
	{
		foreach (com.think.data.cache.IUpdateItem item in items) {
			if (item.GetUpdateItemType () == com.think.data.cache.UpdateItemType.CD_TIME) {
				CDTimeItem cd = (item as CDTimeItem);
				if (cd.Response.Type == cdType) {
					labelCDTime.text = Utils.GetDurationTimeString (cd.Response.CdTime);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fighting power and own plunder count are written directly; the two plunder counts combine as
	/// "be / max", such as "3 / 10".
	/// </summary>
	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.fight_capacity) {
			labelFight.text = Convert.ToString (value);
		} else if (p == Property.be_plunder_num) {
			be_plunder_num = Convert.ToInt32 (value);
			if (max_plunder_num != -1) {
				labelLuoDuo.text = be_plunder_num + " / " + max_plunder_num;
			}
		} else if (p == Property.max_plunder_num) {
			max_plunder_num = Convert.ToInt32 (value);
			if (be_plunder_num != -1) {
				labelLuoDuo.text = be_plunder_num + " / " + max_plunder_num;
			}
		} else if (p == Property.plunder_num) {
			labelLuoDuoBySelf.text = Convert.ToString (value);
		}
	}
}
