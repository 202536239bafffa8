/*
 * Runs a staged dungeon battle screen: the player places generals into attacker cells, then fights
 * up to three enemy groups in turn, and a boss tip is shown before the third. Data arrives through
 * the Response, EmbattleResponse and FightResponse setters. Init lays out both sides, updateSite
 * moves one general, and FightResponse either replays the action list round by round or applies a
 * last fight at once. Steps are chained by tweens and iTweenGroups that call methods named in
 * strings, and by Invoke timers, so those method names must not change. The steps share response,
 * mFightResponse, mCurrentEnemyIndex, fightBounds and fightActionIndex.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.data.cache.cd;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.messages;
using com.think.data.cache.task;

/// <summary>
/// Registering this view in _OnEable lets gold, food and CD updates reach the labels; _OnDisable
/// unregisters it so a disabled view gets no updates.
/// </summary>
public class Pve3FightView : SceneViewer, IUpdater, ICDUpdater, PlayerPropertyUpdater
{
	/// <summary>
	/// Only CD items whose Type equals this value update labelCDTime; all other CD types are
	/// ignored.
	/// </summary>
	public byte cdType = 14;
	/// <summary>
	/// -1 means not computed yet. CurrentEnemyIndex fills it lazily, nextFight increments it, and
	/// endDestroyLastEnemy sets it back to 0.
	/// </summary>
	private int mCurrentEnemyIndex = -1;
	
	public UILabel labelDungeonName;
	public UILabel labelFood;
	public UILabel labelGold;
	public UILabel labelCDTime;
	public Pve3FightGeneralCellGroup attackerCells;
	/// <summary>
	/// Indexed by enemy group; Init and destroyAllEnemy read indexes 0 to 2, so at least three
	/// groups must be assigned.
	/// </summary>
	public Pve3FightGeneralCellGroup[] enemyCells;
	public Transform[] transformBackgrounds;
	public GeneralsListScript generalList;
	public Transform transformMatrix;
	private UIPanel panelMatrix;
	public UIGrid gridEnemy;
	public Transform skillRoot;
	/// <summary>
	/// buttons[3] is toggled by checkFightButton and buttons[2] opens the log; buttons[0] is
	/// enabled only while a placed general has Hp below MaxHp; buttons[1] stays off while
	/// GameCache.isFirstBloodyBattle is set.
	/// </summary>
	public UIButtonEventScript[] buttons;	
	/// <summary>
	/// False until the first press of function 4; after that, presses skip readyFight.
	/// </summary>
	private bool mStartFight = false;
	public Transform offsetAllTransform;
	public Transform generalListButtonTransform;
	                               	
	public GameObject parentLog;
	public GameObject parentHideLog;
	public Pve3FightLogItem[] logs;
	public iTweenGroup showFightLogPanelAnimationControl;
	public iTweenGroup hideFightLogPanelAnimationControl;

	
	/// <summary>
	/// One replay round: a run of consecutive actions that ends with an action killing at least one
	/// unit, plus the kill counts for each side.
	/// </summary>
	private class FightBound
	{
		public int killAttacker { get; set; }
		public int killDefender { get; set; }
		public List<FightActionResponse> actions { get; set; }
	}
	
	/// <summary>
	/// createSkill picks one of these ids at random for each round's effect.
	/// </summary>
	private int[] SKILL_IDS = {11102, 11110, 11113, 11114, 11115, 11401, 11512};
	
	private BloodyBattleResponse response;
	public iTweenGroup firstInSceneAnimationControl;
	
	public iTweenGroup showFightButtonAnimationControl;
	public iTweenGroup hideFightButtonAnimationControl;
	public iTweenGroup readyFightAnimationControl;
	public iTweenGroup endFightAnimationControl;

	protected override void _OnAwake ()
	{
		base._OnAwake ();
		generalList.ParentViewer = this;
	}
	
	protected override void _OnEable ()
	{
		base._OnEable ();
		PlayerManager.instance.Regist(Property.gold, this, true);
		PlayerManager.instance.Regist(Property.food, this, true);
		CDTimeManager.instance.regist(this);
	}
	
	protected override void _OnDisable ()
	{
		base._OnDisable ();
		PlayerManager.instance.Unregist(Property.gold, this);
		PlayerManager.instance.Unregist(Property.food, this);
		CDTimeManager.instance.unregist(this);
	}
	
	public override void OnBack ()
	{
		base.OnBack ();
		SceneManager.BackScene();
	}
	/// <summary>
	/// Runs only after a last fight that was won (processBossFight sets isLastBossFight). The flag
	/// is cleared first so a second reset does not replay the destroy animation.
	/// </summary>
	public override void _OnReset ()
	{
		base._OnReset ();
		
		if (mFightResponse != null && mFightResponse.IsLast && mFightResponse.IsSucc && isLastBossFight)
		{
			isLastBossFight = false;
			destroyLastEnemy(true);
		}
	}
	/// <summary>
	/// Convert.ToString renders the value whatever its numeric type; other properties are ignored.
	/// </summary>
	public void UpdatePlayerProperty(Property p, System.Object value)
	{
		switch (p)
		{
		case Property.gold:
			labelGold.text = System.Convert.ToString(value);
			break;
		case Property.food:
			labelFood.text = System.Convert.ToString(value);
			break;
		}
	}
	
	/// <summary>
	/// Casts with as, so any CD_TIME item is expected to be a CDTimeItem.
	/// </summary>
	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		if (item.GetUpdateItemType() == UpdateItemType.CD_TIME)
		{
			CDTimeResponse response = (item as CDTimeItem).Response;
			if (response.Type == cdType)
			{
				labelCDTime.text = Utils.GetDurationTimeString(response.CdTime);
				labelCDTime.color = Color_.GetCdColor(response.Color);
			}
		}
	}

	/// <summary>
	/// Stops at the first matching CD item, so later items of the same type in the list are not
	/// shown.
	/// </summary>
	public void UpdateItemList (List<IUpdateItem> items)
	{
		foreach (IUpdateItem item in items)
		{
			if (item.GetUpdateItemType() == UpdateItemType.CD_TIME)
			{
				CDTimeItem cdItem = item as CDTimeItem;
				if (cdItem.Response.Type == cdType)
				{
					labelCDTime.text = Utils.GetDurationTimeString(cdItem.Response.CdTime);
					labelCDTime.color = Color_.GetCdColor(cdItem.Response.Color);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Maps button actions 1 to 5; any other index does nothing.
	/// </summary>
	private void OnFunction(int index)
	{
		switch (index)
		{
		case 1:
			RequestFactory.sendBloodyBattleRequest(7);
			break;
		case 2:
			// The flag set here keeps buttons[1] disabled through checkFightButton until the
			// FightResponse setter clears it.
			GameCache.isFirstBloodyBattle = true;
			buttons[1].setEnable(false);
			buttons[1].setState(false);
			// The button's third child object, if there is one, is destroyed before the request is
			// sent.
			if (buttons[1].transform.childCount >= 3)
			{
				DestroyImmediate(buttons[1].transform.GetChild(2).gameObject);
			}
			RequestFactory.sendBloodyBattleRequest(8, GameCache.currentBloodBattlePoint.DungeonId);
			break;
		case 3:
			showFightLogPanel();
			break;
		case 4:
			
			// After the first fight, a press with an enemy index above 0 sends the next request
			// directly. The first press starts the readyFight chain, which ends in
			// sendFightRequest. A later press at index 0 plays readyAgainFight and sends at once.
			if (mStartFight && CurrentEnemyIndex > 0)
			{
				sendFightRequest();
			}
			else
			{
				lockDragDrop();
				lockSceneDrag();
				
				if (!mStartFight)
				{
					readyFight();
					mStartFight = true;
				}
				else
				{
					readyAgainFight();
					sendFightRequest();
				}
			}
			break;
		case 5:
			// An x of 0 means the general list is closed, so this toggles between the two slide
			// animations.
			Vector3 localP = offsetAllTransform.localPosition;
			if (localP.x == 0)
			{
				showGeneralListPanel();
			}
			else
			{
				hideGeneralListPanel();
			}
			break;
		}
	}
	
	/// <summary>
	/// Scans the groups in order and caches the first group that has any member with Hp above 0
	/// that is not Dead. For example, if group 0 is all dead and group 1 has a member with Hp 30,
	/// the result is 1. If nothing qualifies, it stays -1 and rescans on every read.
	/// </summary>
	public int CurrentEnemyIndex
	{
		get
		{
			if (mCurrentEnemyIndex == -1 && response != null && response.MonsterEmbattleList != null)
			{
				for (int i = 0, count = response.MonsterEmbattleList.Count; i < count; i++)
				{
					for (int j = 0, count2 = response.MonsterEmbattleList[i].MonsterEmbattleResponseList.Count; j < count2; j++)
					{
						if (response.MonsterEmbattleList[i].MonsterEmbattleResponseList[j].Hp > 0 && !response.MonsterEmbattleList[i].MonsterEmbattleResponseList[j].Dead)
						{
							mCurrentEnemyIndex = i;
							break;
						}
					}
					if (mCurrentEnemyIndex != -1)
					{
						break;
					}
				}
			}
			return mCurrentEnemyIndex;
		}
	}
	
	/// <summary>
	/// Slides all content 160 units right in 0.4 s. Any running TweenPosition is destroyed first so
	/// only one drives the transform, and EndShowGeneralListPanel runs by name when it finishes.
	/// </summary>
	private void showGeneralListPanel()
	{
		TweenPosition tp = this.offsetAllTransform.GetComponent<TweenPosition>();
		if (tp != null)
		{
			DestroyImmediate(tp);
		}
		
		tp = this.offsetAllTransform.gameObject.AddComponent<TweenPosition>();
		tp.from = Vector3.zero;
		tp.to = new Vector3(160, 0, 0);
		tp.duration = 0.4f;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndShowGeneralListPanel";
	}
	
	/// <summary>
	/// Turns the toggle button 180 degrees and zeroes the matrix panel's position and clip offset.
	/// panelMatrix stays null until resetPanel has run.
	/// </summary>
	private void EndShowGeneralListPanel()
	{
		TweenRotation tr = this.generalListButtonTransform.GetComponent<TweenRotation>();
		if (tr != null)
		{
			DestroyImmediate(tr);
		}
		
		tr = this.generalListButtonTransform.gameObject.AddComponent<TweenRotation>();
		tr.from = Vector3.zero;
		tr.to = new Vector3(0, 0, 180);
		tr.duration = 0.4f;
		tr.Play(true);
		
		if (panelMatrix != null)
		{
			panelMatrix.transform.localPosition = Vector3.zero;
			Vector4 cr = panelMatrix.clipRange;
			cr.x = 0;
			cr.y = 0;
			panelMatrix.clipRange = cr;
		}
	}
	
	/// <summary>
	/// Mirrors showGeneralListPanel: slides from 160 back to 0, then EndHideGeneralListPanel turns
	/// the button back.
	/// </summary>
	private void hideGeneralListPanel()
	{
		TweenPosition tp = this.offsetAllTransform.GetComponent<TweenPosition>();
		if (tp != null)
		{
			DestroyImmediate(tp);
		}
		
		tp = this.offsetAllTransform.gameObject.AddComponent<TweenPosition>();
		tp.to = Vector3.zero;
		tp.from = new Vector3(160, 0, 0);
		tp.duration = 0.4f;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndHideGeneralListPanel";
	}
	
	private void EndHideGeneralListPanel()
	{
		TweenRotation tr = this.generalListButtonTransform.GetComponent<TweenRotation>();
		if (tr != null)
		{
			DestroyImmediate(tr);
		}
		
		tr = this.generalListButtonTransform.gameObject.AddComponent<TweenRotation>();
		tr.to = Vector3.zero;
		tr.from = new Vector3(0, 0, 180);
		tr.duration = 0.4f;
		tr.Play(true);	
	}
	
	////////////////////////////查看战报/////////
	private void showFightLogPanel()
	{
		if (response.FightLogIdMap != null)
		{
			Utils.SetActive(parentLog, true);
			Utils.SetActive(parentHideLog, true);
			showFightLogPanelAnimationControl.OnStart();
			buttons[2].setEnable(false);
		}
		else
		{
			global::SceneManager.Instance.AddTips("暂无战斗记录");
		}
	}
	
	/// <summary>
	/// Fills one log item per map entry in key enumeration order. The FightResponse setter caps the
	/// map at three entries, so logs needs at least that many items.
	/// </summary>
	private void EndShowFightLogPanel()
	{
		int index = 0;
		foreach(int fightId in response.FightLogIdMap.Keys)
		{
			string description = response.FightLogIdMap[fightId];
			Utils.SetActive(logs[index].gameObject, true);
			logs[index].ParentView = this;
			logs[index].init(description, fightId);
			index ++;
		}
	}
	
	/// <summary>
	/// Always hides exactly three log items, matching the cap on the log map.
	/// </summary>
	private void hideFightLogPanel()
	{
		for (int i = 0; i < 3 ; i++)
		{
			Utils.SetActive(logs[i].gameObject, false);
		}
		hideFightLogPanelAnimationControl.OnStart();
	}

	private void EndHideFightLogPanel()
	{
		Utils.SetActive(parentLog, false);
		Utils.SetActive(parentHideLog, false);
		buttons[2].setEnable(true);
	}
	
	public BloodyBattleEmbattleResponse EmbattleResponse
	{
		set
		{
			updateSite(value);
		}
	}
	
	/// <summary>
	/// Site_id 255 means the general goes back to the list; this is the value SetGeneralToList
	/// sends. Any other site is an index into attackerCells.cells. If the same instance was already
	/// placed with Hp above 0 and comes back with more Hp, the gain is animated. For example, old
	/// Hp 40 and new Hp 100 give changeHp 60.
	/// </summary>
	private void updateSite(BloodyBattleEmbattleResponse mEmbattleResponse)
	{
		if (mEmbattleResponse.Site_id == 255)
		{
			Pve3FightGeneralItem generalItem = getGeneralItem(mEmbattleResponse.ObjectID);
			if (generalItem != null)
			{
				generalItem.Cell.clear();
			}
			generalList.WakeByInstanceId(mEmbattleResponse.InstanceId);	
		}
		else
		{
			generalList.HideByInstanceId(mEmbattleResponse.InstanceId);
			Pve3FightGeneralItem generalItem = getGeneralItem(mEmbattleResponse.ObjectID);
			int changeHp = 0;
			if (generalItem != null && generalItem.Response.InstanceId == mEmbattleResponse.InstanceId && generalItem.Response.Hp > 0 && generalItem.Response.Hp < mEmbattleResponse.Hp)
			{
				changeHp = mEmbattleResponse.Hp - generalItem.Response.Hp;
			}
			
			if (generalItem != null)
			{
				generalItem.Cell.clear();
			}

			Pve3FightGeneralCellItem generalCell = attackerCells.cells[mEmbattleResponse.Site_id];
			if (generalCell.General != null)
			{
				generalCell.clear();
			}
			generalCell.createGeneralItem(mEmbattleResponse);
			if (changeHp > 0)
			{
				generalCell.General.createHpAnim(changeHp);
			}
			// Placing a general makes the fight button usable if it was off.
			if (!buttons[3].enabled)
			{
				buttons[3].setState(true);
				buttons[3].setEnable(true);
			}
		}
		// Each update of a placement rechecks the reset control of the attacker group.
		attackerCells.checkResetButton(true);
	}
	
	/// <summary>
	/// Asks for the general to be removed, using site 255.
	/// </summary>
	private void SetGeneralToList(GeneralListItemViewScript generalItem)
	{
		if (generalItem != null)
		{
			RequestFactory.sendBloodyBattleRequest(9, generalItem.Response.General_instance_id, (byte)255);	
		}
	}
	
	/// <summary>
	/// Hides from the list every general that is already placed.
	/// </summary>
	private void UpdateGeneralList(List<GeneralListItemViewScript> listItems)
	{
		if (response.PlayerEmbattleList != null)
		{
			for (int i = 0, count = response.PlayerEmbattleList.Count; i < count; i++)
			{
				generalList.HideByInstanceId(response.PlayerEmbattleList[i].InstanceId);
			}
		}
	}
	
	public BloodyBattleResponse Response
	{
		set 
		{
			response = value;
			Init();
		}
	}
					
	/// <summary>
	/// RespType 2 lays out the player's side and up to three enemy groups, then starts the intro.
	/// RespType 3 clears all enemies, and endDestroyLastEnemy rebuilds them from the new response.
	/// </summary>
	private void Init()
	{
		if (response.__isset.playerEmbattleList && response.PlayerEmbattleList != null)
		{
			attackerCells.IsEnemy = false;
			attackerCells.Matrix = response.PlayerEmbattleList;
			attackerCells.checkResetButton(true);
		}
		
		if (response.RespType == 2)
		{
			labelDungeonName.text = response.CheckPointName;
			if (response.__isset.monsterEmbattleList && response.MonsterEmbattleList != null)
			{
				for (int i = 0, count = response.MonsterEmbattleList.Count; i < count && i < 3; i++)
				{
					enemyCells[i].IsEnemy = true;
					enemyCells[i].Monster = response.MonsterEmbattleList[i];
				}
				// Reads group index 2 directly, so this response must hold at least three groups.
				enemyCells[2].labelTalk.text = response.MonsterEmbattleList[2].GeneralDesc;
			}
			checkFirstAnimation();
		}
		else if (response.RespType == 3)
		{
			destroyAllEnemy();
		}
	}
	
	/// <summary>
	/// Disables every button first; EndFirstInSceneAnimation turns the right ones back on. The
	/// intro plays only when the first living group is group 0, and is stopped at once otherwise.
	/// buttons[1] is highlighted when Progress_num equals Max_num.
	/// </summary>
	private void checkFirstAnimation()
	{
		foreach (UIButtonEventScript button in buttons)
		{
			button.setEnable(false);
			button.setState(false);
		}
		
		if (CurrentEnemyIndex == 0)
		{
			lockDragDrop();
			lockSceneDrag();
			firstInSceneAnimationControl.OnStart();
		}
		else
		{
			firstInSceneAnimationControl.StopImmediate();
		}
		
		if (GameCache.currentBloodBattlePoint.Progress_num == GameCache.currentBloodBattlePoint.Max_num)
		{
			FunctionNotify fn = buttons[1].GetComponent<FunctionNotify>();
			fn.createHightLight();
		}	
	}
	
	/// <summary>
	/// At index 0, drag and drop and the fight button are unlocked. Later indexes keep general drag
	/// locked but allow scene drag and disable the reset and log buttons.
	/// </summary>
	private void EndFirstInSceneAnimation()
	{
		Utils.SetActive(enemyCells[2].parentTalk.gameObject, false);
		resetPanel(true);
		if (CurrentEnemyIndex == 0)
		{
			showFightButtonAnimationControl.OnStart();
			unlockDragDrop();
			unlockSceneDrag();
			checkButtonState(true);
			checkFightButton(true);
		}
		else
		{
			showFightButtonAnimationControl.StopImmediate();
			lockDragDrop();
			unlockSceneDrag();
			checkButtonState(false);
			checkFightButton(true);
		}
		
		if (!buttons[3].gameObject.active)
		{
			buttons[3].gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Locks all input, then checkDeadEnemy removes any defeated groups before the ready animation.
	/// </summary>
	private void readyFight()
	{
		attackerCells.checkResetButton(false);
		hideFightButtonAnimationControl.OnStart();
		foreach (UIButtonEventScript button in buttons)
		{
			button.setEnable(false);
			button.setState(false);
		}
		lockDragDrop();
		lockSceneDrag();
		checkDeadEnemy();
		if (!buttons[3].gameObject.active)
		{
			buttons[3].gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Removes defeated groups one at a time: each destroy animation calls endDestroyDeadEnemy,
	/// which slides the grid left by one cell and calls this method again. For example, with
	/// CurrentEnemyIndex 2, cells 0 and 1 are destroyed in turn and the grid moves two cells. When
	/// none are left, springPanel takes over.
	/// </summary>
	private void checkDeadEnemy()
	{
		bool startAnim = false;
		if (CurrentEnemyIndex > 0)
		{
			for (int i = 0; i < CurrentEnemyIndex; i++)
			{
				if (!enemyCells[i].IsDestroyed)
				{
					startAnim = true;
					enemyCells[i].startDestroyAnim(this.gameObject, "endDestroyDeadEnemy");
					break;
				}
			}
		}
		
		if (!startAnim)
		{
			springPanel(true);
		}
	}
	
	private void endDestroyDeadEnemy()
	{
		Vector3 from = gridEnemy.transform.localPosition;
		Vector3 to = gridEnemy.transform.localPosition - new Vector3(gridEnemy.cellWidth, 0, 0);
		TweenPosition tp = gridEnemy.GetComponent<TweenPosition>();
		if (tp)
		{
			DestroyImmediate(tp);
		}
		tp = gridEnemy.gameObject.AddComponent<TweenPosition>();
		tp.method = UITweener.Method.BounceIn;
		tp.from = from;
		tp.to = to;
		tp.duration = 0.4f;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "checkDeadEnemy";
	}
	
	/// <summary>
	/// Springs the matrix panel back to the origin with strength 8. Only the callback path goes on
	/// to endSpringPanel.
	/// </summary>
	private void springPanel(bool callback)
	{
		float scrollTo = gridEnemy.cellWidth;
		Vector3 springPos = Vector3.zero;
		if (callback)
		{
			SpringPanel.Begin(panelMatrix.gameObject, springPos, 8).onFinished += endSpringPanel;
		}
		else
		{
			SpringPanel.Begin(panelMatrix.gameObject, springPos, 8);
		}
	}
	
	////////////////////////开打动画
	private void endSpringPanel()
	{
		resetPanel(false);
		readyFightAnimationControl.OnStart();
	}
	
	private void EndReadyFightAnimation()
	{
		if (!buttons[3].gameObject.active)
		{
			buttons[3].gameObject.SetActive(true);			
		}
		sendFightRequest();
	}
	
	private void readyAgainFight()
	{
		hideFightButtonAnimationControl.OnStart();
	}
	
	/// <summary>
	/// Sends request 5 with the dungeon ids of the current group, so CurrentEnemyIndex must be 0 or
	/// more here.
	/// </summary>
	private void sendFightRequest()
	{
		BloodyBattleEmbattleListResponse monster = response.MonsterEmbattleList[CurrentEnemyIndex];
		RequestFactory.sendBloodyBattleRequest(5, monster.DungeonId, monster.DungeonMapID, monster.Dungeon_general_id);
	}
	
	/// <summary>
	/// Reads the UIPanel again each time: true turns soft clipping on, false turns clipping off.
	/// </summary>
	private void resetPanel(bool addEnemyPanel)
	{
		if (addEnemyPanel)
		{
			panelMatrix = transformMatrix.GetComponent<UIPanel>();
			if (panelMatrix != null)
			{
				panelMatrix.clipping = UIDrawCall.Clipping.SoftClip;
			}
		}
		else
		{
			panelMatrix = transformMatrix.GetComponent<UIPanel>();
			if (panelMatrix != null)
			{
				panelMatrix.clipping = UIDrawCall.Clipping.None;
			}
		}
	}

	//////////////////////开打
	private PlayerFightResponse mFightResponse;
	/// <summary>
	/// Rounds built by startFightHelper; fightActionIndex is the round being replayed.
	/// </summary>
	private List<FightBound> fightBounds;
	private int fightActionIndex;

	/// <summary>
	/// Keeps the log map small: with more than two entries, entries are removed in key enumeration
	/// order until two remain, then this fight is added. For example, 4 entries give deleteCount 2.
	/// Dictionary.Add throws if this Id is already a key.
	/// </summary>
	public PlayerFightResponse FightResponse
	{
		set
		{
			mFightResponse = value;
			GameCache.isFirstBloodyBattle  = false;
			
			buttons[1].setState(true);
			buttons[1].setEnable(true);
			
			if (response.FightLogIdMap == null)
			{
				response.FightLogIdMap = new Dictionary<int, string>();
			}
			if (response.FightLogIdMap.Count > 2)
			{
				int deleteCount = response.FightLogIdMap.Count - 2;
				int index = 0;
				foreach (int key in new List<int>(response.FightLogIdMap.Keys))
				{
					response.FightLogIdMap.Remove(key);
					index ++;
					if (index >= deleteCount)
					{
						break;
					}
				}
			}
			response.FightLogIdMap.Add(mFightResponse.Id, response.CheckPointName + "-" + response.MonsterEmbattleList[CurrentEnemyIndex].General_name);
			
			// IsLast sends the result to processBossFight, which applies damage at once without a
			// replay.
			if (!mFightResponse.IsLast)
			{	
				startFight();
			}
			else
			{
				processBossFight();
			}
		}
	}
	
	/// <summary>
	/// If the general list is open, the content slides back to 0 before the replay starts.
	/// </summary>
	private void startFight()
	{
		if (offsetAllTransform.localPosition.x != 0)
		{
			TweenPosition tp = offsetAllTransform.GetComponent<TweenPosition>();
			if (tp != null)
			{
				DestroyImmediate(tp);
			}
			
			tp = offsetAllTransform.gameObject.AddComponent<TweenPosition>();
			tp.from = offsetAllTransform.localPosition;
			tp.to = Vector3.zero;
			tp.duration = 0.4f;
			tp.eventReceiver = this.gameObject;
			tp.callWhenFinished = "EndStartFightMovePosition";
		}
		else
		{
			startFightHelper();
		}
	}
	
	/// <summary>
	/// Clears the finished tween and zeroes the matrix clip x and position, so the fight starts
	/// from a known layout.
	/// </summary>
	private void EndStartFightMovePosition()
	{
		TweenPosition tp = offsetAllTransform.GetComponent<TweenPosition>();
		if (tp != null)
		{
			DestroyImmediate(tp);
		}

		UIPanel panel = transformMatrix.GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x = 0;
			panel.clipRange = cr;
			transformMatrix.localPosition = Vector3.zero;
		}
		
		startFightHelper();
	}
	
	/// <summary>
	/// Adds each action's signed DamageHp to the Hp of the matching participant and closes a round
	/// after any action that brings someone to Hp 0 or below. For example, actions A, B, C where B
	/// kills one defender give one round {A, B} with killDefender 1. C belongs to no round and is
	/// not replayed.
	/// </summary>
	private void startFightHelper()
	{
		if (fightBounds == null)
		{
			fightBounds = new List<FightBound>();
		}
		else
		{
			fightBounds.Clear();
		}
		
		List<FightFriendDataResponse> attackers = new List<FightFriendDataResponse>();
		List<FightFriendDataResponse> defenders = new List<FightFriendDataResponse>();
		
		foreach (byte key in mFightResponse.AttackerFriend.Keys)
		{
			attackers.Add(mFightResponse.AttackerFriend[key]);
		}
		
		foreach (byte key in mFightResponse.TargetFriend.Keys)
		{
			defenders.Add(mFightResponse.TargetFriend[key]);
		}
		
		int i;
		int count1 = attackers.Count;
		int count2 = defenders.Count;
		int tempKillAttacker = 0;
		int tempKillDefender = 0;
		bool tempIsAttacker = false;
		
		List<FightActionResponse> tempActions = new List<FightActionResponse>();
		
		foreach (FightActionResponse atom in mFightResponse.FightActionList)
		{
			tempKillAttacker = 0;
			tempKillDefender = 0;
			
			if (atom.HarmTargetList != null)
			{
				foreach (HarmTargetResponse htr in atom.HarmTargetList)
				{
					if (htr.DamageHp != 0)
					{
						tempIsAttacker = false;
						for (i = 0; i < count1; i++)
						{
							if (htr.TargetObjectID == attackers[i].Role_instance_id)
							{
								attackers[i].Hp += htr.DamageHp;
								if (attackers[i].Hp <= 0)
								{
									tempKillAttacker ++;
									tempIsAttacker = true;
								}
								break;
							}
						}
						if (!tempIsAttacker)
						{
							for (i = 0; i < count2; i++)
							{
								if (htr.TargetObjectID == defenders[i].Role_instance_id)
								{
									defenders[i].Hp += htr.DamageHp;
									if (defenders[i].Hp <= 0)
									{
										tempKillDefender ++;
									}
									break;
								}
							}
						}
					}
				}
			}
			
			tempActions.Add(atom);
			
			if (tempKillDefender > 0 || tempKillAttacker > 0)
			{
				FightBound fb = new FightBound();
				fb.killAttacker = tempKillAttacker;
				fb.killDefender = tempKillDefender;
				fb.actions = tempActions;
				fightBounds.Add(fb);
				
				tempActions = new List<FightActionResponse>();
			}
		}
	
		fightActionIndex = 0;
		processFight();
	}
	
	/// <summary>
	/// When both sides have no losses the state is 0. Exactly one kill on the other side gives 1.
	/// Any loss on one's own side gives 2. For example, killAttacker 0 and killDefender 2 give
	/// attackState 0 and defendState 2. The attacker group calls EndFightCollide, and a skill
	/// effect appears 0.8 s later.
	/// </summary>
	private void processFight()
	{	
		if (fightActionIndex >= fightBounds.Count)
		{
			this.CancelInvoke("processFight");
			endFight();
			return;
		}
		
		FightBound fb = fightBounds[fightActionIndex];
		int attackState = 0;
		int defendState = 0;
		
		if (fb.killAttacker == 0)
		{
			if (fb.killDefender == 1)
			{
				attackState = 1;
			}
			else
			{
				attackState = 0;
			}
		}
		else
		{
			attackState = 2;
		}
		
		if (fb.killDefender == 0)
		{
			if (fb.killAttacker == 1)
			{
				defendState = 1;
			}
			else
			{
				defendState = 0;
			}
		}
		else
		{
			defendState = 2;
		}
			
		attackerCells.startFight(this.gameObject, "EndFightCollide", attackState);
		enemyCells[mCurrentEnemyIndex].startFight(null, null, defendState);
		this.Invoke("createSkill", 0.8f);
	}
	
	/// <summary>
	/// The effect is placed under skillRoot with zero position, identity rotation and unit scale.
	/// </summary>
	private void createSkill()
	{
		int skillId = SKILL_IDS[Utils.GetRand(0, SKILL_IDS.Length -1)];
		PrefabComponentManager.ComponentConfigItem skillConfig = PrefabComponentManager.instance.GetPrefabComponentConfig(skillId);
		GameObject skillObject = GameObject.Instantiate(Resources.Load(skillConfig.Path)) as GameObject;
		skillObject.transform.parent = skillRoot;
		skillObject.transform.localPosition = Vector3.zero;
		skillObject.transform.localRotation = Quaternion.identity;
		skillObject.transform.localScale = Vector3.one;
	}
	
	/// <summary>
	/// Sums the damage for each target over the round's actions, so hits of -30 and -20 on one id
	/// apply -50 once. The next round follows 1.6 s later.
	/// </summary>
	private void EndFightCollide()
	{
		Dictionary<int, int> changeDic = new Dictionary<int, int>();
		List<FightActionResponse> actions = fightBounds[fightActionIndex].actions;
		
		foreach (FightActionResponse atom in actions)
		{
			if (atom.HarmTargetList != null)
			{
				foreach (HarmTargetResponse htr in atom.HarmTargetList)
				{
					if (htr.DamageHp != 0)
					{
						if (changeDic.ContainsKey(htr.TargetObjectID))
						{
							int temp = changeDic[htr.TargetObjectID];
							changeDic[htr.TargetObjectID] = temp + htr.DamageHp;
						}
						else
						{
							changeDic.Add(htr.TargetObjectID, htr.DamageHp);
						}
					}
				}
					
			}
		}
		
		foreach (int key in changeDic.Keys)
		{
			Pve3FightGeneralItem generalItem = getGeneralItem(key);
			if (generalItem != null)
			{
				generalItem.DamageHp = changeDic[key];
			}
		}
		
		fightActionIndex ++;
		this.Invoke("processFight", 1.6f);
	}
	
	/// <summary>
	/// A win against group 0 or 1 removes that group and moves on; a loss, or the end of group 2,
	/// plays the end animation.
	/// </summary>
	private void endFight()
	{
		if (mFightResponse.IsSucc && mCurrentEnemyIndex < 2)
		{
			this.Invoke("destroyEnemy", 0.5f);
		}
		else
		{
			endFightAnimationControl.OnStart();
		}
	}
	
	private void destroyEnemy()
	{
		enemyCells[mCurrentEnemyIndex].startDestroyAnim(this.gameObject, "endDestroyAnim");
	}
	
	private void endDestroyAnim()
	{
		nextFight();
	}
	
	public iTweenGroup bossTipAimationControl;
	
	/// <summary>
	/// Moving to group 2 shows the boss tip first; EndBossTipAnimation then continues.
	/// </summary>
	private void nextFight()
	{
		mCurrentEnemyIndex ++;			
		if (mCurrentEnemyIndex == 2)
		{
			Utils.SetActive(bossTipAimationControl.itStyles[0].target, true);
			bossTipAimationControl.OnStart();
		}
		else
		{
			nextFightHelper();
		}
	}
	
	private void EndBossTipAnimation()
	{
		Utils.SetActive(bossTipAimationControl.itStyles[0].target, false);
		nextFightHelper();
	}
	
	/// <summary>
	/// Sends the request for the new group, then slides the enemy grid one cell left;
	/// EndPositionEnemyAnimation re-enables the fight button.
	/// </summary>
	private void nextFightHelper()
	{
		sendFightRequest();
		
		Vector3 from = gridEnemy.transform.localPosition;
		Vector3 to = gridEnemy.transform.localPosition - new Vector3(gridEnemy.cellWidth, 0, 0);
		TweenPosition tp = gridEnemy.GetComponent<TweenPosition>();
		if (tp)
		{
			DestroyImmediate(tp);
		}
		tp = gridEnemy.gameObject.AddComponent<TweenPosition>();
		tp.method = UITweener.Method.BounceIn;
		tp.from = from;
		tp.to = to;
		tp.duration = 0.4f;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndPositionEnemyAnimation";
	}
	
	private void EndPositionEnemyAnimation()
	{
		checkFightButton(true);
	}
	
	/// <summary>
	/// Brings back all enemy groups and re-enables the buttons that checkButtonState and
	/// checkFightButton allow.
	/// </summary>
	private void EndEndFightAnimation()
	{
		checkButtonState(true);
		checkFightButton(true);
		foreach (Pve3FightGeneralCellGroup enemy in enemyCells)
		{
			Utils.SetActive(enemy.gameObject, true);
		}
		attackerCells.checkResetButton(true);
		showFightButtonAnimationControl.OnStart();
	}
	
	public iTweenGroup hidePointNameAnimationControl;
	public iTweenGroup changePointNameAnimationControl;
	private bool isLastBossFight = false;
	/// <summary>
	/// Hides groups 0 and 1 and plays the destroy animation only for the current group;
	/// endDestroyLastEnemy continues.
	/// </summary>
	private void destroyLastEnemy(bool changePointName)
	{
		if (changePointName)
		{
			hidePointNameAnimationControl.OnStart();
		}
		for (int i = 0; i < 2; i++)
		{
			Utils.SetActive(enemyCells[i].gameObject, false);
		}
		enemyCells[mCurrentEnemyIndex].startDestroyAnim(this.gameObject, "endDestroyLastEnemy");
	}
	
	/// <summary>
	/// Only the first active group gets the callback, so endDestroyLastEnemy runs once however many
	/// groups are destroyed.
	/// </summary>
	private void destroyAllEnemy()
	{
		hidePointNameAnimationControl.OnStart();
		bool enter = true;
		
		for (int i = 0; i < 3; i++)
		{
			if (Utils.IsActive(enemyCells[i].gameObject))
			{
				if (enter)
				{
					enemyCells[i].startDestroyAnim(this.gameObject, "endDestroyLastEnemy");
					enter = false;
				}
				else
				{
					enemyCells[i].startDestroyAnim(null, null);
				}
			}
		}
	}
	
	/// <summary>
	/// For RespType 3, the index goes back to 0 and the cells are refilled from the new response.
	/// The grid then bounces from x 600 to 0 in 0.5 s.
	/// </summary>
	private void endDestroyLastEnemy()
	{
		
		if (response.RespType == 3)
		{
			mCurrentEnemyIndex = 0;
			gridEnemy.transform.localPosition = new Vector3(600, 0, 0);
			if (response.__isset.monsterEmbattleList && response.MonsterEmbattleList != null)
			{
				for (int i = 0, count = response.MonsterEmbattleList.Count; i < count && i < 3; i++)
				{
					Utils.SetActive(enemyCells[i].gameObject, true);
					enemyCells[i].IsEnemy = true;
					enemyCells[i].Monster = response.MonsterEmbattleList[i];
				}
				gridEnemy.Reposition();
			}
		}
		
		TweenPosition tp = gridEnemy.GetComponent<TweenPosition>();
		if (tp != null)
		{
			DestroyImmediate(tp);
		}
		
		tp = gridEnemy.gameObject.AddComponent<TweenPosition>();
		tp.from = new Vector3(600, 0, 0);
		tp.to = Vector3.zero;
		tp.duration = 0.5f;
		tp.method = UITweener.Method.BounceIn;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndResetEnemy";
	}
	
	/// <summary>
	/// Clears the tween and restores clipping, dragging and buttons for a fresh round.
	/// </summary>
	private void EndResetEnemy()
	{
		TweenPosition tp = gridEnemy.GetComponent<TweenPosition>();
		if (tp != null)
		{
			DestroyImmediate(tp);
		}
		
		resetPanel(true);
		unlockDragDrop();
		unlockSceneDrag();
		attackerCells.checkResetButton(true);
		checkFightButton(true);
		showFightButtonAnimationControl.OnStart();
	}
	
	private void EndHidePointName()
	{
		labelDungeonName.text = response.CheckPointName;
		changePointNameAnimationControl.OnStart();
	}
	
	/// <summary>
	/// Applies the summed damage for each target at once through DamageHpImmediate and skips the
	/// replay. The end-of-fight handler is then called directly, and isLastBossFight makes the next
	/// _OnReset run the boss removal.
	/// </summary>
	private void processBossFight()
	{
		isLastBossFight = true;
		Dictionary<int, int> changeDic = new Dictionary<int, int>();
		Dictionary<int, short> collectDic = new Dictionary<int, short>();
		
		foreach (FightActionResponse atom in mFightResponse.FightActionList)
		{
			if (collectDic.ContainsKey(atom.AttackerObjectID))
			{
				collectDic[atom.AttackerObjectID] = atom.AttackerDander;
			}
			else
			{
				collectDic.Add(atom.AttackerObjectID, atom.AttackerDander);
			}
			
			if (atom.HarmTargetList != null)
			{
				foreach (HarmTargetResponse htr in atom.HarmTargetList)
				{
					if (htr.DamageHp != 0)
					{
						if (changeDic.ContainsKey(htr.TargetObjectID))
						{
							int temp = changeDic[htr.TargetObjectID];
							changeDic[htr.TargetObjectID] = temp + htr.DamageHp;
						}
						else
						{
							changeDic.Add(htr.TargetObjectID, htr.DamageHp);
						}
					}
					
					if (collectDic.ContainsKey(htr.TargetObjectID))
					{
						collectDic[htr.TargetObjectID] = htr.TargetDander;
					}
					else
					{
						collectDic.Add(htr.TargetObjectID, htr.TargetDander);
					}
				}
			}	
		}
		
		foreach (int key in changeDic.Keys)
		{
			Pve3FightGeneralItem generalItem = getGeneralItem(key);
			if (generalItem != null)
			{
				generalItem.DamageHpImmediate = changeDic[key];
			}
		}
		
		EndEndFightAnimation();
	}
	
	/// <summary>
	/// Attacker cells are searched before enemy groups, and the first general whose ObjectID
	/// matches is returned; null if there is none.
	/// </summary>
	private Pve3FightGeneralItem getGeneralItem(int id)
	{
		foreach (Pve3FightGeneralCellItem cell in attackerCells.cells)
		{
			if (cell.General != null && cell.General.Response.ObjectID == id)
			{
				return cell.General;
			}
		}
		
		foreach (Pve3FightGeneralCellGroup enemyCell in enemyCells)
		{
			foreach (Pve3FightGeneralCellItem cell in enemyCell.cells)
			{
				if (cell.General != null && cell.General.Response.ObjectID == id)
				{
					return cell.General;
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Passing false disables both the reset and the log buttons. Passing true enables each only
	/// when its condition holds.
	/// </summary>
	private void checkButtonState(bool actived)
	{
		bool resetActived = false;
		bool logActived = false;
		
		if (actived)
		{
			for (int i = 0, count = attackerCells.cells.Length; i < count; i++)
			{
				if (attackerCells.cells[i].General != null && attackerCells.cells[i].General.Response.Hp < attackerCells.cells[i].General.Response.MaxHp)
				{
					resetActived = true;
					break;
				}
			}
			if (response.__isset.fightLogIdMap && response.FightLogIdMap != null && response.FightLogIdMap.Count > 0)
			{
				logActived = true;
			}
		}
		
		buttons[0].setState(actived && resetActived);
		buttons[0].setEnable(actived && resetActived);
		
		buttons[2].setState(actived && logActived);
		buttons[2].setEnable(actived && logActived);
	}
	
	/// <summary>
	/// The fight button needs a living enemy group and at least one placed general with Hp above 0.
	/// </summary>
	private void checkFightButton(bool actived)
	{
		bool fightActived = false;
		if (actived && CurrentEnemyIndex != -1)
		{
			for (int i = 0, count = attackerCells.cells.Length; i < count; i++)
			{
				if (attackerCells.cells[i].General != null && attackerCells.cells[i].General.Response.Hp > 0)
				{
					fightActived = true;
					break;
				}
			}
		}
		
		buttons[1].setState(actived && !GameCache.isFirstBloodyBattle);
		buttons[1].setEnable(actived && !GameCache.isFirstBloodyBattle);
		
		buttons[3].setState(actived && fightActived);
		buttons[3].setEnable(actived && fightActived);
	}
	
	public UIDragPanelContents[] dragSceneContents;
	
	/// <summary>
	/// Turns scene drag handling off or back on for every listed drag component.
	/// </summary>
	private void lockSceneDrag()
	{
		foreach (UIDragPanelContents c in dragSceneContents)
		{
			c.enabled = false;
		}
	}
	
	private void unlockSceneDrag()
	{
		foreach (UIDragPanelContents c in dragSceneContents)
		{
			c.enabled = true;
		}
	}
	
	/// <summary>
	/// Marks each attacker cell and its general to skip self drag and turns off list drag and drop;
	/// unlockDragDrop reverses both.
	/// </summary>
	private void lockDragDrop()
	{	
		for (int i = 0, count = attackerCells.cells.Length; i < count; i++)
		{
			attackerCells.cells[i].SkipDragSelf = true;
			if (attackerCells.cells[i].General != null)
			{
				attackerCells.cells[i].General.SkipDragSelf = true;
			}
		}
		generalList.setDragDropable(false);
	}
	
	private void unlockDragDrop()
	{
		for (int i = 0, count = attackerCells.cells.Length; i < count; i++)
		{
			attackerCells.cells[i].SkipDragSelf = false;
			if (attackerCells.cells[i].General != null)
			{
				attackerCells.cells[i].General.SkipDragSelf = false;
			}
		}
		generalList.setDragDropable(true);
	}
}
