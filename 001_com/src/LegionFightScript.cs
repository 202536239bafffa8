/*
 * Replays a legion battle from a LegionFightResponse. On start it gathers the slot transforms and
 * pools. Setting Response then loads one atlas per unit category and calls Init, which spawns
 * attacker and defender units into their reserve slots and marks every action as pending.
 * processAction hands pending actions, in list order, to the pool named by each action's
 * ListIndex. It does so once that pool is free, both units are idle and each unit's earlier
 * actions have already been handed out. Busy flags per unit live in playerStates and are set
 * through setPlayerState; when nothing is pending and all pools are free, the result scene is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.think.messages;

public class LegionFightScript : SceneViewer
{
	/// <summary>
	/// Holds one instantiated atlas per key: the category for attackers, the category plus 10000
	/// for defenders.
	/// </summary>
	private Dictionary<short, UIAtlas> atlases = new Dictionary<short, UIAtlas>();

	public int maxMoveState = 4;
	public Vector3 moveOffset = new Vector3(0.1f, 0.1f, 0);
	public Vector3 moveOffset2 = new Vector3(-0.1f, -0.1f, 0);
	public float maxMoveDistance = 0.6f;
	public float duration = .05f;
	public float waitForResultTime = 0.8f;

	/// <summary>
	/// Starts true so processAction does nothing until Init has built the pending list.
	/// </summary>
	private bool isEndFight = true;
	
	public float randMoveDistance = 0.01f;
	public int randMoveS1 = 7;
	public int randMoveS2 = 5;
	public int randMoveStartFrame = 2;
	public int alphaSoliderStartFrame = 15;
	
	public GameObject prefabAttacker;
	public GameObject prefabDefender;
	public GameObject attackerParent;
	public GameObject defenderParent;
	public Transform fightLineParent;
	private Transform[] mLinesTrans;
    private Transform[] cachedLineTrans;
	
	public Transform fightLineAttackerParent;
	public Transform fightLineDefenderParent;
	private Transform[] mLineAttackerTrans;
	private Transform[] mLineDefenderTrans;
	
	public Transform fightReadyAttackParent;
	public Transform fightReadyDefenderParent;
	private Transform[] mReadyAttackerTrans;
	private Transform[] mReadyDefenderTrans;
	
	public Transform fightReserveAttackerParent;
	public Transform fightReserveDefenderParent;
	private Transform[] mReserveAttackerTrans;
	private Transform[] mReserverDefenderTrans;
	/// <summary>
	/// World position of each defender reserve slot, copied in Init and shifted along a column by
	/// checkDefenderPitch as defenders move up.
	/// </summary>
	private Vector3[] reserverDefenderPositions;
	private LegionPlayerScript[] attackers;
	private LegionPlayerScript[] defenders;
	
	public GameObject poolParent;
	private LegionPoolScript[] pools;
	private Texture[][] texturesBack;
	private Texture[][] texturesFront;
	
	private float last = 0;
	private float wfrt = 0;
	
	private LegionFightResponse response;
	
	private bool isEnemyList;
	private int actionSum;
	/// <summary>
	/// One entry per action in response.Actions, true while that action has not yet been handed to
	/// a pool.
	/// </summary>
	private List<bool> tempList;
	//每个player参与战斗的action，其社会应有一个index
	private Dictionary<int, SinglePlayerActionList> playerActionListDict;
	// player状态，如果有正在攻击或受击状态，其状态为false
	private Dictionary<int, bool> playerStates;
	
	/// <summary>
	/// Assigning a response starts the replay at once through Init, so slot transforms and pools
	/// must already be gathered, as _OnStart does before it assigns.
	/// </summary>
	public LegionFightResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			loadAtlases();
			Init();
		}
	}
	
	/// <summary>
	/// Transforms and pools are read before Response is assigned, because Init places units in
	/// those slots and configures those pools.
	/// </summary>
	protected override void _OnStart()
	{
		base._OnStart();
		GetSoliderPosition();
		GetPools();
		if (GameCache.legionFightResponse != null)
		{
			Response = GameCache.legionFightResponse;
		}

		global::SceneManager.Instance.PlaySound(13, true);
	}
	
	protected override void _OnDestroy()
	{
		// Clearing the cached response means a later start of this scene replays nothing unless a
		// new response has been cached.
		GameCache.legionFightResponse = null;
		base._OnDestroy();
	}
	
	public override void OnBack()
	{
		base.OnBack();
	}
	
	/// <summary>
	/// Scans every pending action in list order, so an action blocked on a busy pool or unit does
	/// not hold back later ones whose pool and units are free. Example: actions 0 and 1 both use
	/// pool 1 with different units; action 0 takes the pool and action 1 waits for a later call
	/// made after the pool is free again.
	/// </summary>
	public void processAction()
	{
		if (isEndFight)
		{
			return;
		}
		bool endFlag = true;
	    for (int i = 0; i < actionSum; i++)
		{
			if (tempList[i])
			{ //此action是否还没被处理
				endFlag = false;
				LegionFightAction action = response.Actions[i];
				// ListIndex is 1-based: ListIndex 1 selects pools[0].
				int index = action.ListIndex - 1;
				//此action对应的池和相关player是否空闲
				if (pools[index].IsFree && playerIsFree(action, i))
				{
					tempList[i] = false;
					setPlayerActionListDict(action, i);
					setPlayerState(action.AttackerInstanceId, false);
					setPlayerState(action.TargetInstanceId, false);
					
					pools[index].SetFree = false;
					pools[index].Action = action;
				}
			}
		}
		if (endFlag)
		{
			bool flag = true;
			foreach (LegionPoolScript ps in pools)
			{
				if (!ps.IsFree)
				{
					flag = false;
					break;
				}
			}
			if (flag)
			{
				// A zero or negative waitForResultTime opens the result screen at once. Any other
				// value delays it by that many seconds, the fight marked ended meanwhile so that
				// another pool going free does not open it twice.
				if (waitForResultTime <= 0)
				{
					EndFight();
				}
				else
				{
					isEndFight = true;
					Invoke("EndFight", waitForResultTime);
				}
			}
		}
	}
	
	private void EndFight()
	{
		isEndFight = true;
		
		global::SceneManager.Instance.StopSound();

		// The result view receives this script and the response; if loading returns null, the
		// fight simply stays ended.
		LegionResultViewScript scp = this.SceneManager.loadScene<LegionResultViewScript>(60018);
		if (scp != null)
		{
			scp.LegionFightScript = this;
			scp.Response = response;
		}

	}
	
	/// <summary>
	/// An id of -1 means that side of the action has no unit, so it is not checked.
	/// </summary>
	private bool playerIsFree(LegionFightAction action, int actionIndex)
	{
		if (action.AttackerInstanceId != -1)
		{
			if (!playerIsFree(action.AttackerInstanceId, actionIndex))
			{
				return false;
			}
		}
		if (action.TargetInstanceId != -1)
		{
			if (!playerIsFree(action.TargetInstanceId, actionIndex))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Besides the busy flag, a unit's actions must be dispatched in list order: if actionIndex
	/// sits at position i above 0, the entry at i-1 must already be flagged. Example: unit 7 with
	/// actionIndexes [2, 5] cannot take action 5 until action 2 has been dispatched. Both
	/// dictionaries are indexed directly, so the id must belong to a unit of the response.
	/// </summary>
	private bool playerIsFree(int roleId, int actionIndex)
	{
		if (!playerStates[roleId])
		{
			return false;
		}
		SinglePlayerActionList singlePlayerList = playerActionListDict[roleId];
		for (int i = 0; i < singlePlayerList.actionIndexes.Count; i++)
		{
			if (actionIndex == singlePlayerList.actionIndexes[i] && i > 0 && !singlePlayerList.playedFlag[i-1])
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Per-unit record of the indexes of the actions that involve it, in ascending order, with a
	/// parallel flag that is set when each action is dispatched.
	/// </summary>
	public class SinglePlayerActionList
	{
		public List<int> actionIndexes = new List<int>();
		public List<bool> playedFlag = new List<bool>();
		
		public SinglePlayerActionList() {}
		
		/// <summary>
		/// Clears only the flags and keeps the indexes, which depend only on the response.
		/// </summary>
		public void refresh()
		{
			for (int i = 0, len = playedFlag.Count; i < len; i++)
			{
				playedFlag[i] = false;
			}
		}
	}
	
	/// <summary>
	/// Uses string.Compare, so numbered names sort as text: "10" comes before "2".
	/// </summary>
	public static int SortByName(Transform a, Transform b)
	{
		return string.Compare(a.name, b.name);
	}
	
	/// <summary>
	/// Each slot group is sorted by name, so array index order follows child names rather than
	/// hierarchy order. Line and ready slots of both sides are read using the attacker parent's
	/// child count, so each defender parent needs at least as many children; reserve slots are
	/// counted per side.
	/// </summary>
	private void GetSoliderPosition()
	{
		// 5排5列的排列方式
		int count = fightLineParent.childCount;
		List<Transform> ts = new List<Transform>();
		for (int i = 0; i < count; i++)
		{
			ts.Add(fightLineParent.GetChild(i));
		}
		ts.Sort(SortByName);
		// Two separate arrays over the same sorted line transforms.
		mLinesTrans = ts.ToArray();
        cachedLineTrans = ts.ToArray();
		ts.Clear();
		
		count = fightLineAttackerParent.childCount;
		List<Transform> ts2 = new List<Transform>();
		List<Transform> ts3 = new List<Transform>();
		for (int i = 0; i < count; i++)
		{
			ts2.Add(fightLineAttackerParent.GetChild(i));
			ts3.Add(fightLineDefenderParent.GetChild(i));
		}
		ts2.Sort(SortByName);
		ts3.Sort(SortByName);
		mLineAttackerTrans = ts2.ToArray();
		mLineDefenderTrans = ts3.ToArray();
		ts2.Clear();
		ts3.Clear();
		
		count = fightReadyAttackParent.childCount;
		List<Transform> ts4 = new List<Transform>();
		List<Transform> ts5 = new List<Transform>();
		for (int i = 0; i < count; i++)
		{
			ts4.Add(fightReadyAttackParent.GetChild(i));
			ts5.Add(fightReadyDefenderParent.GetChild(i));
		}
		ts4.Sort(SortByName);
		ts5.Sort(SortByName);
		mReadyAttackerTrans = ts4.ToArray();
		mReadyDefenderTrans = ts5.ToArray();
		ts4.Clear();
		ts5.Clear();
		
		List<Transform> ts6 = new List<Transform>();
		List<Transform> ts7 = new List<Transform>();
		for (int i = 0, len = fightReserveAttackerParent.childCount; i < len; i++)
		{
			ts6.Add(fightReserveAttackerParent.GetChild(i));
		}
		for (int i = 0, len = fightReserveDefenderParent.childCount; i < len; i++)
		{
			ts7.Add(fightReserveDefenderParent.GetChild(i));
		}
		ts6.Sort(SortByName);
		ts7.Sort(SortByName);
		mReserveAttackerTrans = ts6.ToArray();
		mReserverDefenderTrans = ts7.ToArray();
		ts6.Clear();
		ts7.Clear();
	}
	
	private void GetPools()
	{
		// Pools keep the order GetComponentsInChildren returns, and Init gives each one its
		// position in that order as Index.
		pools = poolParent.GetComponentsInChildren<LegionPoolScript>();
	}
	
	/// <summary>
	/// Replays the current response from the start; Init reuses the action lists built on the first
	/// run.
	/// </summary>
	public void PlayBack()
	{
		Clear();
		Init();
		CameraMaskControl.SetFocus(gameObject);
	}
	
	public void BtnTransmit()
	{
	}
	
	/// <summary>
	/// Destroys spawned units and resets pool positions and move distance. The pending list and
	/// busy flags are dropped for Init to rebuild, while playerActionListDict and atlases are kept.
	/// </summary>
	private void Clear()
	{
		if (attackers != null)
		{
			foreach (LegionPlayerScript ps in attackers)
			{
				if (ps != null)
				{
					UnityEngine.Object.Destroy(ps.gameObject);
				}
			}
		}
		if (defenders != null)
		{
			foreach (LegionPlayerScript ps in defenders)
			{
				if (ps != null)
				{
					UnityEngine.Object.Destroy(ps.gameObject);
				}
			}
		}
		if (pools != null)
		{
			foreach (LegionPoolScript ps in pools)
			{
				ps.AttackPosition = Vector3.zero;
				ps.DefendPosition = Vector3.zero;
				ps.resetMoveDistance();
			}
		}
		if (tempList != null)
		{
			tempList.Clear();
			tempList = null;
		}
		if (playerStates != null)
		{
			playerStates.Clear();
			playerStates = null;
		}
	}
	
	/// <summary>
	/// Order matters: units are spawned and pools reset before the pending and busy state is built,
	/// and processAction runs last to hand out the first actions. Unit ids must be unique across
	/// both sides, since Dictionary.Add throws on a repeated key.
	/// </summary>
	private void Init()
	{
		initQueue(out attackers, response.Attacker, attackerParent, prefabAttacker, mReserveAttackerTrans, true);
		initQueue(out defenders, response.Target, defenderParent, prefabDefender, mReserverDefenderTrans, false);
		
		int i = 0;
		foreach (LegionPoolScript ps in pools)
		{
			ps.LegionFight = this;
			ps.SetFree = true;
			ps.Index = i;
			i++;
		}
		
		isEnemyList = false;
		isEndFight = false;
		wfrt = 0;
		
		// Copies the positions so checkDefenderPitch can shift them without moving the slot
		// transforms.
		reserverDefenderPositions = new Vector3[mReserverDefenderTrans.Length];
		for (int j = 0, jMax = mReserverDefenderTrans.Length; j < jMax; j++)
		{
			reserverDefenderPositions[j] = mReserverDefenderTrans[j].position;
		}
		
		actionSum = response.Actions.Count;
		tempList = new List<bool>();
		for (int j = 0; j < actionSum; j++)
		{
			tempList.Add(true);
		}
		
		playerStates = new Dictionary<int, bool>();
		foreach (LegionFightPlayerResponse p in response.Attacker)
		{
			playerStates.Add(p.Role_instance_id, true);
		}
		foreach (LegionFightPlayerResponse p in response.Target)
		{
			playerStates.Add(p.Role_instance_id, true);
		}
		
		// On a replay the lists already exist, so only their flags are cleared.
		if (playerActionListDict == null)
		{
			createPlayerActionListDict();
		}
		else
		{
			refreshPlayerActionListDict();
		}
		
		processAction();
	}
	
	/// <summary>
	/// Appends each action index to the lists of its attacker and target as it walks the actions,
	/// so every list is in ascending action order, which playerIsFree relies on.
	/// </summary>
	private void createPlayerActionListDict()
	{
		playerActionListDict = new Dictionary<int, SinglePlayerActionList>();
		foreach (LegionFightPlayerResponse p in response.Attacker)
		{
			SinglePlayerActionList l = new SinglePlayerActionList();
			playerActionListDict.Add(p.Role_instance_id, l);
		}
		foreach (LegionFightPlayerResponse p in response.Target)
		{
			SinglePlayerActionList l = new SinglePlayerActionList();
			playerActionListDict.Add(p.Role_instance_id, l);
		}
		for (int i = 0; i < actionSum; i++)
		{
			LegionFightAction action = response.Actions[i];
			int aiid = action.AttackerInstanceId;
			int tiid = action.TargetInstanceId;
			
			if (aiid != -1)
			{
				playerActionListDict[aiid].actionIndexes.Add(i);
				playerActionListDict[aiid].playedFlag.Add(false);
			}
			if (tiid != -1)
			{
				playerActionListDict[tiid].actionIndexes.Add(i);
				playerActionListDict[tiid].playedFlag.Add(false);
			}
		}
	}
	
	private void refreshPlayerActionListDict()
	{
		foreach (int roleId in playerActionListDict.Keys)
		{
			playerActionListDict[roleId].refresh();
		}
	}
	
	private void setPlayerActionListDict(LegionFightAction action, int actionIndex)
	{
		int aiid = action.AttackerInstanceId;
		int tiid = action.TargetInstanceId;
		
		if (aiid != -1)
		{
			setPlayerActionListDict(aiid, actionIndex);
		}
		if (tiid != -1)
		{
			setPlayerActionListDict(tiid, actionIndex);
		}
	}

	/// <summary>
	/// Flags the first entry equal to actionIndex; an index absent from the unit's list changes
	/// nothing.
	/// </summary>
	private void setPlayerActionListDict(int roleId, int actionIndex)
	{
		List<int> actionIndexes = playerActionListDict[roleId].actionIndexes;
        for (int i = 0, len = actionIndexes.Count; i < len; i++)
        {
			if (actionIndex == actionIndexes[i])
			{
				playerActionListDict[roleId].playedFlag[i] = true;
				break;
			}
		}
	}

	/// <summary>
	/// An id of -1 is ignored, so callers may pass an action's missing side unchanged.
	/// </summary>
	public void setPlayerState(int id, bool state)
	{
		if (id != -1)
		{
			playerStates[id] = state;
		}
	}

	/// <summary>
	/// A missing side, id -1, counts as free.
	/// </summary>
	public bool getPlayerState(int id)
	{
		if (id != -1)
		{
			return playerStates[id];
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// Collects distinct keys first so each atlas prefab is instantiated only once even when
	/// several units share a category. A defender key stays within short range only while the
	/// category is at most 22767.
	/// </summary>
	private void loadAtlases()
	{
		List<short> images = new List<short>();
		foreach (LegionFightPlayerResponse lfpr in response.Attacker)
		{
			if (!images.Contains(lfpr.Category))
			{
				images.Add(lfpr.Category);
			}
		}
		foreach (LegionFightPlayerResponse lfpr in response.Target)
		{
			short cat = lfpr.Category;
			cat += 10000;
			if (!images.Contains(cat))
			{
				images.Add(cat);
			}
		}
		foreach (short imageId in images)
		{
			GameObject go = Instantiate(Resources.Load(getResourcePath(imageId))) as GameObject;
			go.transform.parent = global::SceneManager.Instance.cachedComponentParent;
			UIAtlas uIAtlas = go.GetComponent<UIAtlas>();
			atlases.Add(imageId, uIAtlas);
		}
	}
	
	/// <summary>
	/// Appends the category padded to two digits: key 3 gives Legion/Back/03, key 10012 gives
	/// Legion/Front/12, and categories of 100 or more are appended unpadded.
	/// </summary>
	private string getResourcePath(short imageId)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("Legion/");
		if (imageId < 10000)
		{
			sb.Append("Back/");
		}
		else
		{
			sb.Append("Front/");
		}
		int suffix = imageId;
		// A key of exactly 10000 is reduced to 0 and so yields Legion/Front/00.
		if (imageId >= 10000)
		{
			suffix -= 10000;
		}
		if (suffix < 10)
		{
			sb.Append("0");
		}
		sb.Append(suffix);
		return sb.ToString();
	}
	
	/// <summary>
	/// Spawns one unit per response entry at the reserve slot with the same index, so mTrans needs
	/// at least as many slots as there are entries. Atlas is set before Player because the Player
	/// setter shows the first frame by name, and the Atlas setter builds those names. ListIndex
	/// records the entry's position, which checkDefenderPitch uses as the slot number.
	/// </summary>
	private void initQueue(out LegionPlayerScript[] fss, List<LegionFightPlayerResponse> lists, GameObject parent,
		        GameObject prefab, Transform[] mTrans, bool isAttacker)
	{
		int racLen = lists.Count;
		fss = new LegionPlayerScript[racLen];
		int tc = 0;
		int fss_index = 0;
		foreach (LegionFightPlayerResponse attacker in lists)
		{
			if (fss_index < fss.Length)
			{
				GameObject rac_go = Utils.getInst(parent, prefab, mTrans[tc]);
				fss[fss_index] = rac_go.GetComponentInChildren<LegionPlayerScript>();
				fss[fss_index].IsAttacker = isAttacker;
				short cat = attacker.Category;
				if (!isAttacker)
				{
					cat += 10000;
				}
				fss[fss_index].Atlas = atlases[cat];
				fss[fss_index].Player = attacker;
				fss[fss_index].ListIndex = fss_index;
			}
			fss_index++;
			tc++;
		}
	}
	
	/// <summary>
	/// Linear search by instance id on one side; returns null for -1 or for an id not found there.
	/// </summary>
	public LegionPlayerScript getSolider(int id, bool isAttacker)
	{
		if (id == -1)
		{
			return null;
		}
		if (isAttacker)
		{
			for (int i = 0; i < attackers.Length; i++)
			{
				if (attackers[i] != null && attackers[i].Player.Role_instance_id == id)
				{
					return attackers[i];
				}
			}
		}
		else
		{
			for (int i = 0; i < defenders.Length; i++)
			{
				if (defenders[i] != null && defenders[i].Player.Role_instance_id == id)
				{
					return defenders[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// index is 1-based and cast to byte, so index 0 wraps to 255.
	/// </summary>
	public Transform GetReadyTransform(byte index, bool isAttacker)
	{
		byte i = (byte)(index - 1);
		return isAttacker ? mReadyAttackerTrans[i] : mReadyDefenderTrans[i];
	}
	
	public Transform GetFightTransform(int index, bool isAttacker)
	{
		int i = index - 1;
		return isAttacker ? mLineAttackerTrans[i] : mLineDefenderTrans[i];
	}

    /// <summary>
    /// Defenders sit in columns of five reserve slots, column = listIndex % 5. When the defender at
    /// listIndex leaves, each active defender behind it in that column moves up one row to the
    /// stored position of slot i-5. Example: listIndex 2 moves active defenders 7, 12 and 17 to the
    /// positions of slots 2, 7 and 12.
    /// </summary>
    public void checkDefenderPitch(int listIndex)
    {
		int pitch_index = listIndex % 5;
		int len = defenders.Length;
		
		for (int i = listIndex + 5; i < len; i += 5)
		{
			if (i % 5 == pitch_index && Utils.IsActive(defenders[i].gameObject))
			{
				defenders[i].JustMove(defenders[i].transform.position, reserverDefenderPositions[i - 5]);
			}
		}
		// Runs from the back so each slot copies the position of slot i-5 before that entry is
		// overwritten.
		for (int i = defenders.Length - 1; i >= listIndex + 5; i--)
		{
			if (i % 5 == pitch_index && Utils.IsActive(defenders[i].gameObject))
			{
				reserverDefenderPositions[i] = reserverDefenderPositions[i - 5];
			}
		}
    }
}
