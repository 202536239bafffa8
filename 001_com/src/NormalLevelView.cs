/*
 * Runs the normal-level dungeon screen: general items and award boxes on a five-column grid, the
 * forces and token counters, and fight requests. The DungeonList setter queues generals that have
 * no item yet and updates the ones that do. It then locks fighting and schedules AddEnemy.
 * AddEnemy calls itself again: it first flies each queued general into its grid slot, then places
 * award boxes, and finally unlocks fighting and may open the box panel. EnemyMove runs when each
 * fly-in tween finishes. Award updates that arrive while the view is inactive are held until
 * OnEnable.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using com.think.manager.guide;

using player = com.think.data.cache.player;
using messages = com.think.messages;

public class NormalLevelView : SceneViewer, player.PlayerPropertyUpdater{

    public UILabel dungeonTitleName;

    public GameObject objSimpleMode;
    public UIGrid mGrid;
    /// <summary>
    /// Spawn position for new general items; _OnAwake sets its y to -600, below the grid.
    /// </summary>
    private Vector3 enemtInitPossiton = Vector3.zero;
    private UnityEngine.Object mPrefabsDungeon;
    private UnityEngine.Object mPrefabsBox;
    public GameObject TargerDungeon;
    private List<DungeonNormalItemScript> enemyList;
    public GameObject objEnemyTalk;
    public UILabel labelEnemyTalk;
    private bool isOnEnable;        // 是否绑定显示组件

    /// <summary>
    /// isAtrategy is only ever set to true, in _OnStart.
    /// </summary>
    private bool isAtrategy;
    public UILabel labelExploit;
    public UILabel labelToken;
    /// <summary>
    /// Makes sure the cached task entry is checked only on the first setSceneId call.
    /// </summary>
    private bool isSendDUngeonLis;
    private messages.DungeonGeneralListResponse response;
    /// <summary>
    /// Grid slot index for the next general or box. Item n sits at x = n % 5 * cx and y = -n / 5 *
    /// cy; slot 7 gives x 346 and y -275.
    /// </summary>
    private int enemyNum;
    private List<messages.DungeonGeneralResponse> tempEnemyList;
    private List<messages.AwardBoxRensponse> AwardBoxRensponseList;
    /// <summary>
    /// True while items are still being played in; OnFight ignores taps until the AddEnemy chain
    /// ends.
    /// </summary>
    private bool LockEnemy;
    private int cx = 173;
    private int cy = 275;
    
    /// <summary>
    /// Keeps the box panel from being opened more than once by AddEnemy and
    /// UpdateAwardBoxListRensponse.
    /// </summary>
    private bool isAddBoxPanel;
    /// <summary>
    /// Box items created so far. It stays null until the first box is placed, and AwardList uses
    /// that to choose between running the AddEnemy chain and updating the existing boxes.
    /// </summary>
    private List<DungeonAwardBoxScript> awardBoxScript;

    public NormalLevelView () {
    }

    public StrategyListScript strategyList{ get; set;}

    protected override void _OnAwake () {
        base._OnAwake ();
		
		enemtInitPossiton.y = -600f;
    }

	private void OnSimpleMode(){
		Utils.SetActive(objSimpleMode,!Utils.IsActive(objSimpleMode));
	}
    
    protected override void _OnStart () {
        base._OnStart ();
        isAtrategy = true;

		// The view registers for forces and token updates; UpdatePlayerProperty handles them.
		player.PlayerManager.instance.Regist(player.Property.forces,this, true);
        player.PlayerManager.instance.Regist (player.Property.token, this, true);
        // The strategy list child, if there is one, is asked to send its list request.
        strategyList = gameObject.GetComponentInChildren<StrategyListScript>();
        if (strategyList) {
            strategyList.SendStrategyList ();
        }
    }
    #region SceneViewer 子类重写方法调用
    protected override void setSceneId () {
        base.setSceneId ();  
        // 推送引导
        if (!isSendDUngeonLis) {
            // A cached task entry needs at least four values, with the first equal to this scene
            // id. Values 1 to 3 become the dungeon id, the map id and the target general id.
            if (GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask.Length >= 4 && GameCache.cachedSceneInfoFromTask [0] == this.SceneId) {
                GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask [1];
                GameCache.dungeonMapID = GameCache.cachedSceneInfoFromTask [2];
                // EnemyMove uses this target id later to place the target marker.
                GameCache.dungeonTargerId = GameCache.cachedSceneInfoFromTask [3];
                this.SendDungeon (1, GameCache.CurrentDungeonId, 0, GameCache.dungeonMapID, false);
                // The cache is cleared after sending, so the same task entry does not trigger
                // again.
                GameCache.cachedSceneInfoFromTask = null;
            }
            isSendDUngeonLis = true;
        }
    }
    
    private void OnEnable () {
        // Replays an award list that AwardList kept while the view was inactive.
        if (isOnEnable) {
            isOnEnable = false;
            UpdateAwardBoxListRensponse (this.AwardBoxRensponseList);
        }
		SceneManager.Instance.PlaySound (3, true);
    }
    
    public override void _OnReset () {
        base._OnReset ();
        if (this.strategyList!= null) {
            this.strategyList.OnReset ();
        }
    }

    protected  override void _OnDestroy () {
		// Both properties registered in _OnStart are unregistered.
		player.PlayerManager.instance.Unregist(player.Property.forces,this);
		player.PlayerManager.instance.Unregist(player.Property.token,this);
        player.PlayerManager.instance.Unregist (player.Property.gold, this);
        player.PlayerManager.instance.Unregist (player.Property.fight_capacity, this);
        // The general queue, the item list and the box list are each cleared and set to null
        // before the base teardown runs.
        if (this.tempEnemyList != null) {
            this.tempEnemyList.Clear ();
            this.tempEnemyList = null;
        }
        if (this.enemyList != null) {
            this.enemyList.Clear ();
            this.enemyList = null;
        }
        if (this.AwardBoxRensponseList != null) {
            this.AwardBoxRensponseList.Clear ();
            this.AwardBoxRensponseList = null;
        }
        base._OnDestroy ();
    }
    #endregion
    
    private void SendDungeon (byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked) {
        RequestFactory.SendDungeonRequest (dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0, true);
    }

    
    public void CloseTaskTarger () {
        Utils.SetActive (TargerDungeon, false);
    }
    internal void OnFight (messages.DungeonGeneralModelResponse dm)
    {
        // Taps are ignored with no model or while items are still animating.
        if (dm == null || LockEnemy) {
            return;
        }
        // A zero token count shows a tip and sets a guide function state; a zero forces count
        // shows a tip only. In both cases no request is sent.
        if(Convert.ToInt32(player.PlayerManager.instance.GetProperty (player.Property.token))==0){
			GuideManager.instance.setFunctionState(60022201,GuideType.Press,1.5f,true);
			this.SceneManager.AddTips("军令不足，无法进入战斗");
            return;
        }
        if (Convert.ToInt32(player.PlayerManager.instance.GetProperty (player.Property.forces)) == 0) {
            this.SceneManager.AddTips ("兵力不足，无法进入战斗");
            return;
        }
		// Fight requests use code 2 with the dungeon and map ids stored in GameCache and the
		// tapped general's id.
		this.SendDungeon (2, GameCache.CurrentDungeonId, dm.General_id, GameCache.dungeonMapID, false);
    }
    
    public messages.DungeonGeneralListResponse DungeonList {
        set {
            response = value;
            this.dungeonTitleName.text = response.DungeonName;
            // tempEnemyList holds the generals that still need an item.
            this.tempEnemyList = new List<messages.DungeonGeneralResponse> ();
            // On the first assignment every general is queued.
            if (this.enemyList == null) {
                this.enemyList = new List<DungeonNormalItemScript> ();
                this.tempEnemyList = response.DungeonGeneralResponseList;
            } else if (this.enemyList.Count > 0) {
                // On later assignments, a general whose id matches an existing item updates that
                // item's model in place; the rest are queued.
                foreach (messages.DungeonGeneralResponse tempDGR in response.DungeonGeneralResponseList) {
                    bool isAdd = false;
                    foreach (DungeonNormalItemScript tempDNISM in enemyList) {
                        if (tempDGR.General_id == tempDNISM.GeneralId) {
                            tempDNISM.ModeResponse = tempDGR.DungeonGeneralModelResponse;
                            isAdd = true;
                            break;
                        }
                    }                    
                    if (!isAdd) {
                        tempEnemyList.Add (tempDGR);
                    }
                }
            }

            // New items start after the existing ones, in the next free grid slot.
            this.enemyNum = this.enemyList.Count;
            this.LockEnemy = true;
           
            // With no award boxes, the guide function SceneId * 1000 + 999 is set straight away;
            // for example, scene 12 gives 12999.
            if (response.AwardBoxList == null || response.AwardBoxList.AwardBoxRensponseList.Count == 0) {
                GuideManager.instance.setFunctionState (this.SceneId * 1000 + 999, GuideType.Press, 0);
            } else {
                this.AwardBoxRensponseList = response.AwardBoxList.AwardBoxRensponseList;
            }
            mPrefabsDungeon = Resources.Load ("pve/prefab/DungeonNormalItem");            
            mPrefabsBox = Resources.Load ("pve/prefab/DungeonBox");
            // Prefabs are loaded before the AddEnemy chain starts 0.1 seconds later.
            Invoke ("AddEnemy", 0.1f);
        }
    }
    
    public messages.AwardBoxListRensponse AwardList {
        set {
            this.AwardBoxRensponseList = value.AwardBoxRensponseList;
            this.enemyNum = this.enemyList.Count;
            // While active, the first award list starts the AddEnemy chain to place boxes and
            // later lists update the boxes in place. While inactive, the list is kept and OnEnable
            // handles it.
            if (Utils.IsActive (gameObject)) {
                if (awardBoxScript == null) {
                    Invoke ("AddEnemy", 0.1f);
                } else {
                    UpdateAwardBoxListRensponse (AwardBoxRensponseList);
                }
            } else {
                isOnEnable = true;
            }
        }
    }
    
    private void AddEnemy () {
        // Phase one takes the first queued general and flies it from y -600 up to its grid slot in
        // 0.2 seconds.
        if (tempEnemyList != null && tempEnemyList.Count > 0) {
            DungeonNormalItemScript dgx = AddGeneralDungeon (tempEnemyList [0], enemyList.Count, false);
            Vector3 from = Vector3.zero;
            from.x = enemyNum % 5 * cx;
			from.y = -600;
            Vector3 to = Vector3.zero;
            to.x = from.x;
            to.y = -enemyNum / 5 * cy;
            TweenPosition tweenPosition = dgx.gameObject.AddComponent<TweenPosition> ();
            tweenPosition.from = from;
            tweenPosition.to = to;
            tweenPosition.duration = .2f;
            // EnemyMove on this object receives the tween's finish callback.
            tweenPosition.eventReceiver = gameObject;
            tweenPosition.callWhenFinished = "EnemyMove";
            tempEnemyList.RemoveAt (0);
            enemyList.Add (dgx);
            // After the last general there is a 0.3 second pause before boxes; between generals
            // the gap is 0.05 seconds.
            if (tempEnemyList.Count == 0) {
                Invoke ("AddEnemy", 0.3f);
            } else {
                Invoke ("AddEnemy", 0.05f);
            }
        } else if (AwardBoxRensponseList != null && AwardBoxRensponseList.Count > 0) {
            if (awardBoxScript == null) {
                awardBoxScript = new List<DungeonAwardBoxScript> ();
            }            
            AddAwardBox (AwardBoxRensponseList [0], enemyNum);
            AwardBoxRensponseList.RemoveAt (0);
            Invoke ("AddEnemy", 0.05f);
        } else {
            enemyNum = 0;
            LockEnemy = false;
            tempEnemyList = null;
            AwardBoxRensponseList = null;
            if (!isAddBoxPanel && awardBoxScript != null) {
                if (awardBoxScript [0].Response.IsHasBox) {
                    isAddBoxPanel = true;
                    DungeonBoxScript dbs = this.SceneManager.loadScene<DungeonBoxScript> (60043);
                    if (dbs) {
                        dbs.EventReceiver = gameObject;
                        foreach (DungeonAwardBoxScript dabs in awardBoxScript) {
                            dbs.Response = dabs.Response;
                        }
                    }
                }                
            }
            // The return skips the slot increment below, which phases one and two both need.
            return;
        }
        enemyNum++;
    }
    
    private void AddAwardBox (messages.AwardBoxRensponse Response, int enemyNumIndex) {
        if (awardBoxScript == null) {
            awardBoxScript = new List<DungeonAwardBoxScript> ();
        }
        GameObject go = Utils.getInst (mGrid.gameObject, mPrefabsBox);
        DungeonAwardBoxScript dbs = go.GetComponent<DungeonAwardBoxScript> ();
        // Box objects are named ZBOX followed by their order of creation.
        go.name = "ZBOX" + awardBoxScript.Count;
        dbs.Response = Response;
        // The back reference lets a box call into this view.
        dbs.normalScript = this;
        Vector3 v = Vector3.zero;
        // Boxes use the same five-column slot layout as the generals.
        v.x = enemyNumIndex % 5 * cx;
        v.y = -enemyNumIndex / 5 * cy;
        dbs.gameObject.transform.localPosition = v;
        awardBoxScript.Add (dbs);
    }
    
    private void EnemyMove (TweenPosition tw) {
        // The first finished item whose id matches the saved target gets the target marker 135
        // units above it. The id is then cleared so the marker is placed only once.
        if (GameCache.dungeonTargerId != 0) {
            DungeonNormalItemScript dgx = tw.gameObject.GetComponentInChildren<DungeonNormalItemScript> ();
            if (dgx != null && GameCache.dungeonTargerId == dgx.GeneralId) {
                GameCache.dungeonTargerId = 0;
                TargerDungeon.transform.parent = dgx.gameObject.transform;
                TargerDungeon.transform.localPosition = new Vector3 (0, 135, 0);
                Utils.SetActive (TargerDungeon, true);
            }
        }
        // Once the queue is empty, each finished tween calls setFunction on every item. Items can
        // therefore receive it more than once.
        if (tempEnemyList == null || tempEnemyList.Count == 0) {
            foreach (DungeonNormalItemScript iq in enemyList) {
                iq.setFunction ();
            }
        }
        // The finished tween component is removed from the item.
        DestroyImmediate (tw);
    }

    public void SetDungeonGeneralIsSucc(int generalId){
        if(enemyList != null){
            foreach (DungeonNormalItemScript iq in enemyList) {
                if(iq.GeneralId == generalId){
                    // Every item with this general id stops being the current general and has
                    // HasFight set to false.
                    iq.ModeResponse.IsCurrentDungeonGeneral = false;
                    iq.HasFight = false;
                }                
            }
        }
    }
    
    public DungeonNormalItemScript AddGeneralDungeon (messages.DungeonGeneralResponse dm, int index, bool isGird) {        
		// Items are created under the grid at the spawn position below it; AddEnemy then moves
		// them with a tween.
		GameObject inst = Utils.getInst (mGrid.gameObject, mPrefabsDungeon, enemtInitPossiton);
        DungeonNormalItemScript dgx = inst.GetComponent<DungeonNormalItemScript> ();
        // The item gets this view's object as MParnt.
        dgx.MParnt = gameObject;
        dgx.Response = dm;
        inst.name = "Dungeon" + index;
        return dgx;
    }
    
    public void EndBox () {
        GuideManager.instance.setFunctionState (this.SceneId * 1000 + 999, GuideType.Press, 0);
    }
    
    /// <summary>
    /// Destroys only the first box object whose award id matches.
    /// </summary>
    public void DelBox (int awaid) {
        if (this.awardBoxScript != null) {
            foreach (DungeonAwardBoxScript dabs in awardBoxScript) {
                if (dabs.Response.Award_id == awaid) {
                    Destroy (dabs.gameObject);
                    break;
                }
            }
        }
    }
    
    public void AddWrawdBossPanel () {
        // The box panel is loaded only when it is not already open.
        DungeonBoxScript dbs = this.SceneManager.getSceneViewer<DungeonBoxScript> (60043);
        if (dbs == null) {
            dbs = this.SceneManager.loadScene<DungeonBoxScript> (60043);
            if (dbs) {
                dbs.EventReceiver = gameObject;
                foreach (DungeonAwardBoxScript dabs in awardBoxScript) {
                    dbs.Response = dabs.Response;
                }
            }
        }
    }
    
    public void UpdateAwardBoxListRensponse (List<messages.AwardBoxRensponse> awardList) {
        // An empty or null list sets the same guide function as EndBox.
        if (awardList != null && awardList.Count > 0) {
            // With no boxes yet, each award is placed after all the generals, in slot
            // enemyList.Count + j.
            if (awardBoxScript == null) {
                awardBoxScript = new List<DungeonAwardBoxScript> ();
                int j = 0;
                foreach (messages.AwardBoxRensponse ii in awardList) {
                    AddAwardBox (ii, j + enemyList.Count);
                    j++;
                }
            } else {
                // Otherwise each award replaces the response of the existing box with the same
                // award id; awards with no matching box are ignored.
                foreach (messages.AwardBoxRensponse ii in awardList) {
                    foreach (DungeonAwardBoxScript kk in awardBoxScript) {
                        if (kk.Response != null && kk.Response.Award_id == ii.Award_id) {
                            kk.Response = ii;
                            break;
                        }
                    }
                }
            }
            // The panel opens once, only when the first box has IsHasBox.
            if (awardBoxScript [0].Response.IsHasBox && !isAddBoxPanel) {
                // 如果有返回保存信息去出星星框架
                isAddBoxPanel = true;
                DungeonBoxScript dbs = this.SceneManager.loadScene<DungeonBoxScript> (60043);
                if (dbs) {
                    dbs.EventReceiver = gameObject;
                    foreach (DungeonAwardBoxScript dabs in awardBoxScript) {
                        dbs.Response = dabs.Response;
                    }
                }
            }
            // This empties the caller's list; from OnEnable that is AwardBoxRensponseList itself.
            awardList.Clear ();
            awardList = null;
        } else {
            GuideManager.instance.setFunctionState (this.SceneId * 1000 + 999, GuideType.Press, 0);
        }
    }
    
    public void UpdateDungeonGeneral (messages.DungeonGeneralResponse dm) {
        UpdateDungeonGeneral (dm.DungeonGeneralModelResponse);
    }
    
    /// <summary>
    /// Updates the model of each item with this general id. It then looks for the talk-bubble
    /// target.
    /// </summary>
    public void UpdateDungeonGeneral (messages.DungeonGeneralModelResponse dm) {
        if (enemyList != null) {
            // 数据副本武将信息
            foreach (DungeonNormalItemScript iq in this.enemyList) {
                if (iq.GeneralId == dm.General_id) {
                    iq.ModeResponse = dm;
                }
            }
            
            bool isAdd = false;
            // The search runs from the last item down to index 1. It takes the first item that is
            // current, has fought and has a description other than "0".
            for (int i = enemyList.Count - 1; i > 0; i--) {
                if (enemyList [i].ModeResponse != null && enemyList [i].ModeResponse.IsCurrentDungeonGeneral &&
				    enemyList [i].ModeResponse.GeneralDesc != "0" && enemyList [i].HasFight) {
                    isAdd = true;
                    AddEnemyTalk (enemyList [i], i);
                    break;
                }
            }
            // With no such item, the talk bubble is hidden.
            if (!isAdd) {
                Utils.SetActive (objEnemyTalk, false);
            }
        }
    }
    
    private void AddEnemyTalk (DungeonNormalItemScript dgx, int index) {        
        Utils.SetActive (objEnemyTalk, true);        
        // The bubble is moved under the chosen item, placed 10 units in front of it on z.
        objEnemyTalk.transform.parent = dgx.gameObject.transform;
        objEnemyTalk.transform.localPosition = new Vector3 (0f, 0f, -10f);
        labelEnemyTalk.text = dgx.ModeResponse.GeneralDesc;
        // Indexes 4 and 9 are the last column of the first two grid rows; their bubble and label
        // get the rotation below.
        if (index == 4 || index == 9) {
            objEnemyTalk.transform.localRotation = new Quaternion (0f, 0f, 180f, 1f);
            labelEnemyTalk.transform.localRotation = new Quaternion (0f, 0f, 180f, 1f);
        }
    }
    #region PlayerPropertyUpdater Members

    public void UpdatePlayerProperty (player.Property p, object value) {
        switch (p) {
		case player.Property.forces:
			// Forces show as current/max, with both numbers formatted by dataConversion.
			StringBuilder str = new StringBuilder ();
			int money = Convert.ToInt32 (value);
			int tmMoney = Convert.ToInt32 (player.PlayerManager.instance.GetProperty (player.Property.maxForces));
			str.Append (Utils.dataConversion (money)).Append ("/").Append (Utils.dataConversion (tmMoney));
			labelExploit.text = str.ToString ();
			break;
		case player.Property.token:
			// Tokens show as the raw value over maxTokenNum. Other properties are ignored.
			labelToken.text = Convert.ToString (value) + "/" + Convert.ToString (player.PlayerManager.instance.GetProperty (player.Property.maxTokenNum));
			break;
		}
		
	}

	private void OnBuyToken() {
		// 发送请求
		RequestFactory.SendBuyRequest(0,0);
	}
	#endregion
}
