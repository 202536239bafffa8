/*
 * Drives a dungeon enemy list view: it lays out one item per enemy general in rows on a grid,
 * optionally sliding each in from below, and moves one shared target marker and one shared talk
 * bubble under the item they belong to. It is registered for forces and token in _OnStart and
 * unregistered in _OnDestroy, and on each change it refreshes the exploit and token labels.
 * GeneralMove scrolls the panel toward the last item with data and then calls MyDelegateFunc,
 * which sets IsFinshEnemyAnimation; IsCanFight reads that flag before it tests token and forces.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using CacheData = com.think.data.cache.DungeonData;
using com.think.messages;
using com.think.data.cache.player;

public class DungeonGeneralListViewScript : SceneViewer, PlayerPropertyUpdater
{
	//子类中添加属性
	public UILabel dungeonTitleName;
	public UILabel labelExploit;		//功勋点数
	public UILabel labelToken;			//令牌点数
	public UILabel labelTokenTip;		//令牌提示
	public UIGrid mGrid;
	public GameObject TargerDungeon;
	public GameObject objEnemyTalk;
	public UILabel labelEnemyTalk;

	protected List<DungeonNormalItemScript> enemyList = new List<DungeonNormalItemScript>();
	/// <summary>
	/// Start position for new items; _OnAwake sets its y to -600, the same start height the grid
	/// tween uses.
	/// </summary>
	private Vector3 enemtInitPossiton = Vector3.zero;

	public int maxPreLine = 10;
	public int cx = 150;
	public int cy = 275;
	private float startMove_y = 0f;
	public UIPanel panelEnemyLisy = null;
	internal bool  IsFinshEnemyAnimation = false;

	public UnityEngine.Object mPrefabsDungeon{ get; set;}

	//从Awake调用
	protected override void _OnAwake()
	{
		base._OnAwake();
		enemtInitPossiton.y = -600;

	}

	//打开Token购买按钮高亮
	public void OpenButButtonLight(){
		if (buttonBuyTokenLightKey == 0)
		{
			// The highlight key is made once from the low 24 bits of the current time, and later
			// calls reuse it.
			buttonBuyTokenLightKey = (int)(Utils.getCurrentTime() & 0xffffff);
		}
		SceneManager.createHighLight(buttonBuyTokenLightKey, buttonBuyToken.transform, 1, 0, 5f); 
	}

	public StrategyListScript strategyList{ get; set;}

	protected override void _OnStart()
	{
		base._OnStart();
		PlayerManager.instance.Regist(Property.forces, this, true);
		PlayerManager.instance.Regist(Property.token, this, true);

		strategyList = gameObject.GetComponentInChildren<StrategyListScript>();

		if (strategyList != null)
		{
			strategyList.SendStrategyList();
		}
	}

	protected  void ClearEnemyList()
	{
		foreach ( DungeonNormalItemScript dgis in enemyList)
		{
			GameObject go = dgis.gameObject;
			// The talk bubble and target marker are shared objects that may sit under an item, so
			// they are hidden and moved back under this view first; destroying the item then does
			// not destroy them.
			if (objEnemyTalk != null && objEnemyTalk.transform.parent == go.transform)
			{
				Utils.SetActive(objEnemyTalk, false);
				objEnemyTalk.transform.parent = transform;
			}
			if (TargerDungeon != null && TargerDungeon.transform.parent == go.transform)
			{
				Utils.SetActive(TargerDungeon, false);
				TargerDungeon.transform.parent = transform;
			}
			Utils.SetActive(go, false);
			Destroy(go);
		}
		enemyList.Clear();
	}
	protected override void _OnDestroy()
	{
		PlayerManager.instance.Unregist(Property.forces, this);
		PlayerManager.instance.Unregist(Property.token, this);
		
		base._OnDestroy();
	}

	/// <summary>
	/// 添加副本敌军信息
	/// </summary>
	public DungeonNormalItemScript AddGeneralDungeon(int generalId,DungeonGeneralModelResponse dm,bool isGird)
	{
		GameObject go = Utils.getInst(mGrid.gameObject, mPrefabsDungeon, enemtInitPossiton);
		DungeonNormalItemScript dungeon = go.GetComponent<DungeonNormalItemScript>();
		dungeon.MParnt = gameObject;
		dungeon.GeneralId = generalId;
		dungeon.ModeResponse = dm;

		// The current count is the new item's index and picks its cell: with maxPreLine 10, cx 150
		// and cy 275, count 13 gives x = 3 * 150 = 450 and y = (-13 / 10) * 275 = -275, because
		// integer division truncates.
		int count = enemyList.Count;
		go.name = "Dungeon" + count;
		Vector3 position = Vector3.zero;

		// In grid mode the item tweens over 0.2 seconds from y -600 up to its cell, and EnemyMove
		// runs when the tween ends; otherwise the item is placed in its cell at once.
		if (isGird)
		{
			position.x = count % maxPreLine * cx;//是否加偏移量
			position.y = -600;
			Vector3 endPos = Vector3.zero;
			endPos.x = position.x;
			endPos.y = -count / maxPreLine * cy;
			TweenPosition tw = dungeon.gameObject.AddComponent<TweenPosition>();
			tw.from = position;
			tw.to = endPos;
			tw.duration = 0.2f;
			tw.eventReceiver = gameObject;
			tw.callWhenFinished = "EnemyMove";
		}
		else
		{
			position.x = count % maxPreLine * cx;//是否加偏移量
			position.y = -count / maxPreLine * cy;
			dungeon.gameObject.transform.localPosition = position;
		}
		if (dm != null)
		{
			dungeon.HasFight = dm.IsCanFight;
		}
		enemyList.Add(dungeon);
		return dungeon;
	}

	/// <summary>
	/// Runs when a tween ends: if the cached target id matches this item's general, the shared
	/// marker is moved under the item, 90 units above its centre; the tween component is removed
	/// either way.
	/// </summary>
	private void EnemyMove(TweenPosition tw)
	{
		if (GameCache.dungeonTargerId != 0 )
		{
			DungeonNormalItemScript dDugeonItemScript= tw.gameObject.GetComponentInChildren<DungeonNormalItemScript>();
			if (dDugeonItemScript != null && GameCache.dungeonTargerId == dDugeonItemScript.GeneralId)
			{
				TargerDungeon.transform.parent = dDugeonItemScript.gameObject.transform;
				TargerDungeon.transform.localPosition = new Vector3(0,90,0);
				Utils.SetActive(TargerDungeon, true);
			}
		}

		DestroyImmediate(tw);
	}
	/// <summary>
	/// 更新玩家功勋、令牌状态
	/// </summary>
	public void UpdatePlayerProperty(Property p, object value)
	{
		// Labels named exploit show forces against maxForces.
		if (p == Property.forces)
		{
			StringBuilder sb = new StringBuilder();
			int exploit = System.Convert.ToInt32(value);
			int maxExploit = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxForces));
			sb.Append(Utils.dataConversion(exploit)).Append("/").Append(Utils.dataConversion(maxExploit));
			labelExploit.text = sb.ToString();
			return;
		}

		if (p == Property.token)
		{
			int token = System.Convert.ToInt32(value);
			int maxToken = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxTokenNum));
			labelToken.text = token + "/" + maxToken;
			if (labelTokenTip != null)
			{
				Utils.SetActive(labelTokenTip.gameObject, token < maxToken);
			}
			return;
		}
	}
	public void CloseTaskTarger()
	{
		Utils.SetActive(TargerDungeon, false);
	}
	/// <summary>
	/// 是否可以战斗，如果军令或者兵力不足不能战斗
	/// </summary>
	/// <returns><c>true</c>, if can fight was ised, <c>false</c> otherwise.</returns>
	protected bool IsCanFight()
	{
		// Until the enemy animation has finished, the check passes without testing token or
		// forces; after that, zero token or zero forces shows a tip and blocks the fight.
		if (!IsFinshEnemyAnimation)
		{
			return true;
		}
		if (System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token)) == 0)
		{
			SceneManager.AddTips("军令不足，无法进入战斗");
			return false;
		}
		if (System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
		{
			SceneManager.AddTips("兵力不足，无法进入战斗");
			return false;
		}
		return true;
	}

	public void UpdateDungeonGeneral(int generalId, DungeonGeneralModelResponse response)
	{
		if (enemyList != null)
		{
			// Only the first item with a matching general id gets the new response.
			foreach ( DungeonNormalItemScript dn in enemyList)
			{
				if (dn.GeneralId == generalId)
				{
					dn.ModeResponse = response;
					break;
				}
			}



			//显示发言
			bool isTalk = false;
			// Scans from the last item toward the front and puts the talk bubble on the first
			// current general whose description is not "0"; if no item qualifies, the bubble is
			// hidden.
			for ( int i =enemyList.Count-1;i>0;i--)
			{
				if (enemyList[i].ModeResponse!=null && enemyList[i].ModeResponse.IsCurrentDungeonGeneral && enemyList[i].ModeResponse.GeneralDesc !="0")
				{
					isTalk = true;
					AddEnemyTalk(enemyList[i],i);
					break;
				}

			}
			if (!isTalk)
			{
				Utils.SetActive(objEnemyTalk,false);
			}
		}

	}
	private void AddEnemyTalk(DungeonNormalItemScript dgx,int index)
	{
		Utils.SetActive(objEnemyTalk,true);
		objEnemyTalk.transform.parent = dgx.gameObject.transform;
		objEnemyTalk.transform.localPosition = new Vector3(0,0,-10);
		labelEnemyTalk.text = dgx.ModeResponse.GeneralDesc;

		if ( index==4|| index == 9)
		{
			objEnemyTalk.transform.localRotation = new Quaternion(0f,0f,180f,1f);
			labelEnemyTalk.transform.localRotation = new Quaternion(0f,0f,180f,1f);
		}

	}

	public override void _OnReset()
	{
		base._OnReset(); 

		if (this.strategyList != null)
		{
			this.strategyList.OnReset();
		}
	}
	protected void OnBuyToken()
	{
		RequestFactory.SendBuyRequest(0, 0);
	}

	internal void GeneralMove()
	{
		int tmpIndex = -1;

		for (int i = enemyList.Count-1; i >= 0; i--)
		{
			if(enemyList[i].ModeResponse !=null )
			{
				tmpIndex = i;
				break;
			}
		}
		// Finds the last item with response data and scrolls only if its index is above 4: last
		// index 7 gives 3, so the panel springs to x = -150 * 3 = -450 with the default cx and
		// calls MyDelegateFunc when done; otherwise MyDelegateFunc runs at once.
		tmpIndex -= 4;
		if (tmpIndex > 0)
		{
			Vector3 endPos = panelEnemyLisy.transform.localPosition;
			endPos.x = - cx * tmpIndex;
			SpringPanel.Begin(panelEnemyLisy.gameObject, endPos, 15f).onFinished = MyDelegateFunc;
		}
		else{
	        MyDelegateFunc();
		}
	}

	public void MyDelegateFunc() 
	{
		// Marks the intro animation as done, so IsCanFight starts testing token and forces, and
		// adds a drag component to each item.
		IsFinshEnemyAnimation = true;
		foreach (DungeonNormalItemScript dds in enemyList)
		{
			UIDragPanelContents ddp = dds.gameObject.AddComponent<UIDragPanelContents>();
		}
	} 


    public UIButtonEventScript buttonBuyToken;
    private int buttonBuyTokenLightKey = 0;
}
