/*
 * Shows the enemy heroes of one boss dungeon map and lets the player fight, reset or page between
 * maps. The first setSceneId sends a list request. List and single-hero replies arrive through the
 * two setters, which apply at once when the object is active, or are buffered and replayed from
 * _OnEable. A list is rebuilt by a chain of Invoke calls that adds one hero per step, and
 * LockEnemy blocks fights until the chain ends. Instance points at the live view between _OnAwake
 * and _OnDestroy. _OnStart hides a sibling scene on the same layer, and OnBack shows it again.
 */
using UnityEngine;
using com.think;
using com.think.io;
using com.think.messages;
using com.think.manager.dialog;
//副本英雄列表

public class HerolLevelView : DungeonGeneralListViewScript {
	/// <summary>
	/// Set when a reply arrived while the object was inactive, so that _OnEable replays it.
	/// </summary>
	private bool isOnEnable;
	private bool isAtrategy;
	public UILabel labelUpdateHeroGoldData;

	public GameObject objPrevios;
	public GameObject objNext;

	private int dungeonId;
	private int currentDungeonMapId;
	private int lastDungeonMapId;
	private int nextDungeonMapId;
	private string dropContent;

	/// <summary>
	/// Guards setSceneId so the initial list request is sent only once per view.
	/// </summary>
	private bool isSendDUngeonLis;
	
	public UILabel labelDiaoLuo;

	private BossDungeonGeneralResponse tempBossResponse;
	private BossDungeonGeneralListResponse tempBossResponseList;
	/// <summary>
	/// The panel position and clip range are captured on the first list build and restored on later
	/// ones, which resets the scroll.
	/// </summary>
	private Vector3 vPanel;
	private Vector4 vPanelClip;
	private bool isInitEnemyList;
	/// <summary>
	/// True from the arrival of a list until AddEnemy has added all of it; OnFight ignores presses
	/// meanwhile.
	/// </summary>
	private bool LockEnemy;

	public static HerolLevelView Instance = null;
	/// <summary>
	/// True while a view instance is alive, since Instance is set in _OnAwake and cleared in
	/// _OnDestroy.
	/// </summary>
	public static bool Exit {
		get {
			return Instance != null;
		}
	}
	protected override void _OnAwake() {
		base._OnAwake ();
		Instance = this;
	}

	protected override void _OnStart() {
		base._OnStart ();
		if (DungeonMapViewScript.Exit) {
			DungeonMapViewScript.Instance.OnBack();
		}
		//相同图层的其他场景隐藏。
		for (int i = 0; i < this.gameObject.transform.parent.childCount; i++) {
			// Only the first other child on this layer is hidden. It is kept in tempObj so OnBack
			// can show it again.
			if (this.gameObject.transform.parent.transform.GetChild (i).gameObject.layer == this.gameObject.layer && this.gameObject.transform.parent.transform.GetChild (i).gameObject != this.gameObject) {
				tempObj = this.gameObject.transform.parent.transform.GetChild (i).gameObject;
				tempObj.SetActive(false);
				tempObj.AddComponent<HideAndDestroy>();
				break;
			}
		}
	}

	public GameObject tempObj;
	public override void OnBack() {
		if(tempObj!=null){
			tempObj.SetActive(true);
		}
		base.OnBack ();
		SceneViewer ss = SceneManager.Instance.getSceneViewer(60912);
		if (ss != null) {
			Utils.SetActive(ss.gameObject,true);
		}
	}

	protected override void _OnDestroy() {
		base._OnDestroy ();
		Instance = null;
	}

	protected override void setSceneId() {
		base.setSceneId ();
		
		// The task cache is read as [0] scene id, [1] dungeon id and [2] map and target id. For
		// example, {SceneId, 5, 12} gives dungeon 5, map 12 and target 12, and the cache is
		// cleared so it is used only once. Without a match, all three ids stay 0.
		if (!isSendDUngeonLis) {
			GameCache.CurrentDungeonId = 0;
			GameCache.dungeonMapID = 0;
			GameCache.dungeonTargerId = 0;
			if (GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == SceneId) {
				GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[1];
				GameCache.dungeonMapID = GameCache.cachedSceneInfoFromTask[2];
				GameCache.dungeonTargerId = GameCache.cachedSceneInfoFromTask[2];
				GameCache.cachedSceneInfoFromTask = null;
			}
			RequestFactory.GetBossDungeonRequest((byte)1, 10000, GameCache.CurrentDungeonId, GameCache.dungeonMapID);
			isSendDUngeonLis = true;

		}
		isAtrategy = true;
	}

	/// <summary>
	/// Needs a model, the base IsCanFight() check and no list being built; a beaten hero only shows
	/// a tip. Fighting the task target also clears the target marker.
	/// </summary>
	private void OnFight(DungeonGeneralModelResponse dm) {
		if (dm != null && IsCanFight() && !LockEnemy) {
			if (dm.IsCanFight) {
				RequestFactory.GetBossDungeonRequest ((byte)2, dungeonId, currentDungeonMapId, dm.General_id);
				if (dm.General_id == GameCache.dungeonTargerId) {
					GameCache.dungeonTargerId = 0;
					CloseTaskTarger ();
				}
			} else {
				SceneManager.AddTips("副本已被击破，请重置后再试");
			}
		}
	}

	private void OnInfomation() {
		if (dropContent != null) {
			DungeonInfoView sss = SceneManager.Instance.loadScene<DungeonInfoView> (60073);
			sss.Content = dropContent;
		}
	}

	/// <summary>
	/// Only the latest single update is buffered while inactive; an earlier one that was never
	/// applied is overwritten.
	/// </summary>
	public BossDungeonGeneralResponse BossDungeonResponse{
		set {
			if (Utils.IsActive(gameObject)) {
				UpdateDungeon(value);
			} else {
				tempBossResponse = value;
				isOnEnable = true;
			}
		}
	}

	private void UpdateDungeon(BossDungeonGeneralResponse response) {
		bool isHit = false;
		// GeneralMove runs only when an existing item gets its first model, or when a new item is
		// added for an unknown General_id.
		foreach (DungeonNormalItemScript dns in enemyList) {
			if (dns.GeneralId == response.General_id) {
				bool isNull = dns.ModeResponse == null;
				dns.ModeResponse = response.DungeonGeneralModelResponse;
				dns.HasFight = response.DungeonGeneralModelResponse.IsCanFight;
				isHit = true;
				if (isNull) {
					GeneralMove();
				}
				break;
			}
		}
		if (!isHit) {
			if (mPrefabsDungeon == null) {
				mPrefabsDungeon = Resources.Load("pve/prefab/DungeonNormalItemHero");
			}
			AddGeneralDungeon(response.General_id, response.DungeonGeneralModelResponse,true);
			GeneralMove();
		}

		if (response.DungeonGeneralModelResponse != null && GameCache.dungeonTargerId == response.DungeonGeneralModelResponse.General_id) {
			GameCache.dungeonTargerId = 0;
			CloseTaskTarger ();
		}
	}

	/// <summary>
	/// The drop text is set at once even when inactive; the enemy list itself waits for _OnEable.
	/// </summary>
	public BossDungeonGeneralListResponse BossDungeonListResponse{
		set {
			tempBossResponseList = value;
			dropContent = tempBossResponseList.DropContent;
			LockEnemy = true;
			labelDiaoLuo.text = tempBossResponseList.DropContent;
			if (Utils.IsActive(gameObject)) {
				AddEnemyList();
			} else {
				isOnEnable = true;
			}
		}
	}

	private void AddEnemyList() {
		ClearEnemyList ();
		dungeonId = tempBossResponseList.DungeonId;
		currentDungeonMapId = tempBossResponseList.CurrentDungeonMapId;
		lastDungeonMapId = tempBossResponseList.LastDungeonMapId;
		nextDungeonMapId = tempBossResponseList.NextDungeonMapId;
		dungeonTitleName.text = tempBossResponseList.CurrentDungeonMapName;

		labelUpdateHeroGoldData.text = "重置("+tempBossResponseList.RefeshGold+")元宝";

		// A map id of 0 means there is no previous or next map, so that button is hidden.
		Utils.SetActive (objPrevios, lastDungeonMapId == 0 ? false : true);
		Utils.SetActive (objNext, nextDungeonMapId == 0 ? false : true);

		if (!isInitEnemyList) {
			isInitEnemyList = true;
			vPanel = panelEnemyLisy.transform.localPosition;
			vPanelClip = panelEnemyLisy.clipRange;
		} else {
			panelEnemyLisy.transform.localPosition = vPanel;
			panelEnemyLisy.clipRange = vPanelClip;
		}
		
		// Reset and paging requests check this flag and are ignored while it is false.
		IsFinshEnemyAnimation = false;
		
		if (mPrefabsDungeon == null) {
			mPrefabsDungeon = Resources.Load("pve/prefab/DungeonNormalItemHero");
		}
		
		Invoke ("AddEnemy", 0.1f);
	}

	/// <summary>
	/// Consumes the response list from its head, adding one hero every 0.05 s after an initial 0.1
	/// s. A buffered single update is applied once the list is empty. The final pass unlocks
	/// fights, drops the list and runs GeneralMove 0.5 s later. With three heroes, they appear at
	/// 0.1, 0.15 and 0.2 s, and the lock lifts at 0.25 s.
	/// </summary>
	private void AddEnemy() {
		if (tempBossResponseList != null && tempBossResponseList.BossDungeonGeneralResponseList.Count > 0) {
			BossDungeonGeneralResponse response = tempBossResponseList.BossDungeonGeneralResponseList[0];
			AddGeneralDungeon(response.General_id, response.DungeonGeneralModelResponse,true);
			// RemoveAt(0) empties the response's own list, so it cannot be replayed.
			tempBossResponseList.BossDungeonGeneralResponseList.RemoveAt(0);
		} else if (tempBossResponse != null) {
			UpdateDungeon(tempBossResponse);
			tempBossResponse = null;
		} else {
			LockEnemy = false;
			tempBossResponseList = null;
			Invoke("GeneralMove", 0.5f);
			return;
		}
		Invoke ("AddEnemy", 0.05f);
	}

	private void OnResetDungeonList() {
		if (IsFinshEnemyAnimation) {
			RequestFactory.GetBossDungeonRequest((byte)3, dungeonId, currentDungeonMapId);
		}
	}

	private void OnGetDungeonList(int index) {
		if (IsFinshEnemyAnimation) {
			// Index 1 pages to the previous map; any other index pages to the next.
			RequestFactory.GetBossDungeonRequest((byte)1, 10000, index == 1 ? lastDungeonMapId : nextDungeonMapId);
		}
	}

	protected override void _OnEable() {
		base._OnEable ();
		if (isOnEnable) {
			isOnEnable = false;
			// A buffered list takes priority; a buffered single update is then applied at the end
			// of the AddEnemy chain.
			if (tempBossResponseList != null) {
				AddEnemyList();
			} else if (tempBossResponse != null) {
				UpdateDungeon(tempBossResponse);
				tempBossResponse = null;
			}
		}
	}
	
	private void UpAutoFight() {
		// Hands the current dungeon, map, title and enemy items to the auto-fight view when it
		// loads.
		DungeonAutoFight_HeroViewScript vs =  SceneManager.Instance.loadScene<DungeonAutoFight_HeroViewScript>(60216);
		if (vs != null) {
			vs.DungeonId = dungeonId;
			vs.CurrentDungeonMapId = currentDungeonMapId;
			vs.TitleName = dungeonTitleName.text;
			vs.EnemyList = enemyList;
		}
	}
}
