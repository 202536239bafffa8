/*
 * Drives the dungeon map screen. It shows forces, tokens and fight capacity from player property
 * updates, forwards map data to pointList and general data to fGenerals, and handles task
 * guidance. Data that arrives while another viewer is on top, or while the object is inactive, is
 * parked in fields with flags, and _OnReset replays it when the view comes back. A static Instance
 * points at the live view from awake until destroy. Property listeners are registered in _OnStart
 * and removed in _OnDestroy, so the two lists must stay matched.
 */
using System;
using System.Text;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.messages;
using com.think.scene.dungeonMap;
using com.think.manager.dialog;
using UnityEngine;
using LitJson;

public class DungeonMapViewScript : SceneViewer, PlayerPropertyUpdater
{
	/// <summary>
	/// Set in _OnAwake and cleared in _OnDestroy; Exit is true exactly while it is set.
	/// </summary>
	public static  DungeonMapViewScript Instance = null;
	public static bool Exit{
		get{ return Instance != null; }
	}
	protected override void _OnAwake () {
		base._OnAwake ();
		Instance = this;
	}
    protected override void _OnStart() {
        base._OnStart();
        PlayerManager.instance.Regist(Property.forces, this, true);
        PlayerManager.instance.Regist(Property.token, this, true);
		PlayerManager.instance.Regist(Property.fight_capacity, this, true);
    }
    protected override void _OnDestroy() {
        PlayerManager.instance.Unregist(Property.forces, this);
        PlayerManager.instance.Unregist(Property.token, this);
        PlayerManager.instance.Unregist(Property.fight_capacity, this);
        base._OnDestroy();
		Instance = null;
    }
    /// <summary>
    /// Callback for the three registered properties. The max values are read from PlayerManager at
    /// the moment of the update.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value) {
        if (p == Property.forces) {
            StringBuilder sB = new StringBuilder();
            int cv = System.Convert.ToInt32(value);
            int mv = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxForces));
            sB.Append(Utils.dataConversion(cv)).Append("/").Append(Utils.dataConversion(mv));
            labelFightBingLi.text = sB.ToString();
        } else if (p == Property.token) {
            int cv = System.Convert.ToInt32(value);
            int mv = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxTokenNum));
            labelJunLing.text = cv + "/" + mv;
            // The token tip shows only below the cap: 3/10 shows it, 10/10 hides it.
            Utils.SetActive(labelJunLingTip.gameObject, cv < mv);
        } else if (p == Property.fight_capacity) {
			labelFightCapaCity.text = System.Convert.ToString(value);
		}
    }

    private void OnBuyToken() {
        RequestFactory.SendBuyRequest((byte)EBuyType.TOKEN, 0);
    }

    public UILabel labelFightCapaCity;
    public UILabel labelFightBingLi;
    public UILabel labelJunLing;
    public UILabel labelJunLingTip;
    public UIButtonEventScript buttonJunLing;
	
	public PointListScript pointList;
	internal int MapId{
		set{
			pointList.MapId = value;
		}
	}

	private DungeonMapResponse response;
	internal DungeonMapResponse Response{
		set{
			pointList.Response = value;
		}
	}
	
	internal DungeonModelResponse MapModeResponse{
		set{
			pointList.UpdateMapDungeonMode(value);
		}
	}
	
	internal void SetLockTip(string tipInfo, bool isOpen, PointGeneralItem pgi){
		fGenerals.LockPoint(tipInfo, isOpen, pgi);
	}

	private List<AwardBoxRensponse> AwardBoxRensponseList;
	/// <summary>
	/// While the object is inactive the list is parked and isOnEnable is set; _OnReset opens it
	/// later.
	/// </summary>
	public AwardBoxListRensponse RewardResponse {
		set {
			if (Utils.IsActive (gameObject)) {
				UpdateAwardBoxListRensponse (value.AwardBoxRensponseList);
			} else {
				AwardBoxRensponseList = value.AwardBoxRensponseList;
				isOnEnable = true;
			}
		}
	}
	private bool isOnEnable = false;
	private bool isSendDUngeonLis = false;
	/// <summary>
	/// The task handoff runs once per view, and only when cachedSceneInfoFromTask has at least four
	/// entries and its first entry equals this SceneId. Entries 1 and 2 go to pointList.SetTask,
	/// entry 3 becomes taskTargetId, and the cache is cleared so it is used only once.
	/// </summary>
	protected override void setSceneId ()
	{
		base.setSceneId ();
		if (!isSendDUngeonLis) {
			if(GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask.Length >= 4
                && GameCache.cachedSceneInfoFromTask[0] == SceneId)
            {
				pointList.SetTask(GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[1], GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[2]);
                taskTargetId = GameCache.cachedSceneInfoFromTask[3];
                GameCache.cachedSceneInfoFromTask = null;
			}
			isSendDUngeonLis = true;
		}		
	}

	/// <summary>
	/// With nothing parked, a refresh of the general fight tip is scheduled 2 s later. Otherwise
	/// each parked item is replayed and its flag or sentinel is reset; tempGeneralId uses -1 for
	/// none.
	/// </summary>
	public override void _OnReset () {
		base._OnReset ();
		if(!isOnEnable && !isOnMode && tempGeneralId == -1){
			Invoke("UpdateGeneralFightTip",2);
		}
		if(isOnEnable){
			isOnEnable = false;
			UpdateAwardBoxListRensponse(AwardBoxRensponseList);
		}
		if (isOnMode) {
			isOnMode = false;
			fGenerals.PointModeResponse = tempMode;
		}
		if (tempGeneralId != -1) {
			fGenerals.SetDungeonGeneralIsSucc (tempGeneralId);
			tempGeneralId = -1;
		}
	}

	private void UpdateGeneralFightTip(){
		fGenerals.UpdateGeneralFightTip ();
	}

	void OnEnable(){
		SceneManager.Instance.PlaySound (3, true);
	}
	
	/// <summary>
	/// Opens the reward viewer only for a non-empty list and hands it this object as event
	/// receiver.
	/// </summary>
	public void UpdateAwardBoxListRensponse(List<AwardBoxRensponse> awardList)
	{
		if (awardList != null && awardList.Count > 0)
		{
			RewardViewer viewer = this.SceneManager.loadScene<RewardViewer>(60043);
			if (viewer)
			{
				viewer.EventReceiver = gameObject;
				viewer.AwardLis = awardList;
			}
		}
	}

	public void DelBox(int awaid)
	{
		if(gResponseList != null && gResponseList.AwardBoxList != null)
		{
			foreach (AwardBoxRensponse awr in gResponseList.AwardBoxList.AwardBoxRensponseList)
			{
				if (awr.Award_id == awaid)
				{
					break;
				}
			}
		}
	}

	public void EndBox()
	{
		OnBack();
	}

	#region 任务引导
	
	/// <summary>
	/// If the current reward box has a resource and matches the hint's Award_id, it is shown and
	/// the view backs out 2.2 s later. Otherwise the hints are stored and added every 0.6 s after a
	/// 0.2 s delay.
	/// </summary>
	protected override void SetViewTips (UIHintListResponse response)
	{
		UIHintListResponse mResponse = response;
		bool isFind = false;
		if(pointList.RewardBox != null){ 
			if(pointList.RewardBox.Resource != null && pointList.RewardBox.DungeonMapID == mResponse.Award_id) {
				DialogManager.instance.SSS(DialogType.SSS, pointList.RewardBox.Resource);
				Invoke("endTipToConquer", 2.2f);
				isFind = true;
			}
		}
		
		if (!isFind) {
			__listHit = mResponse.UiHintList;
			InvokeRepeating ("AddViewHitTips", 0.2f, 0.6f);
		}
	}
    [SerializeField]
    public GameObject objItemTipMParnt;
	
	/// <summary>
	/// Target from the task handoff, -1 when none; passed to fGenerals once and then reset.
	/// </summary>
	private int taskTargetId = -1;

	protected override void AddViewHitTips ()
	{
        AddViewTips(objItemTipMParnt);
	}
	
	private void endTipToConquer ()
	{
		OnBack ();
	}
	
	#endregion

    [SerializeField]
    public FightGeneralList fGenerals;

	private DungeonGeneralListResponse gResponseList;
	/// <summary>
	/// The first list is always taken; later ones only when they belong to the map mode pointList
	/// is showing, so lists for other maps are dropped. The point item from EventManager is
	/// attached only when it exists.
	/// </summary>
	public DungeonGeneralListResponse GeneralListResponse {
		set {
			if(gResponseList == null || value.DungeonMapID ==pointList.CurrentMapMode.DungeonMapID){
				PointGeneralItem pgi = EventManager.instance.GetPointItemById(value.DungeonMapID);
				if (pgi != null) {
					fGenerals.GeneralEventItem = pgi;
				}
				fGenerals.TaskTargetId = taskTargetId;
				fGenerals.GeneralListResponse = value;
				gResponseList = value;
				if(taskTargetId != -1){taskTargetId = -1;}
			}
		}
	}

	private int tempGeneralId = -1;
	/// <summary>
	/// Applied at once when this view is topmost, otherwise parked for _OnReset; a second call
	/// before then overwrites the first.
	/// </summary>
	internal void SetDungeonGeneralIsSucc(int generalId){
		if (SceneManager.Instance.getTopViewer ().SceneId == SceneId) {
			fGenerals.SetDungeonGeneralIsSucc (generalId);
		} else {
			tempGeneralId = generalId;
		}
	}

	private DungeonGeneralModelResponse tempMode;
	private bool isOnMode = false;
	/// <summary>
	/// Same topmost check as SetDungeonGeneralIsSucc; only the latest parked value is kept.
	/// </summary>
	public DungeonGeneralModelResponse PointModeResponse {
        set {
			if (SceneManager.Instance.getTopViewer ().SceneId == SceneId) {
				fGenerals.PointModeResponse = value;
				isOnMode = false;
			} else {
				isOnMode = true;
				tempMode = value;
			}
        }
    }
}
