/*
 * Drives the arena screen. On start it sends ranking request type 0 and registers with the CD-time
 * and player-property managers. The first RankingResponse fills the award text, the fight log and
 * the opponent row, and registers with the SecondUpdater, whose OnUpdate calls count Rewards_time
 * down. Later assignments only store the response, and _OnReset redraws from it, animating the
 * opponent row when the rank improved. _OnDestroy undoes each registration.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.io;
using com.think.data.cache.player;
using com.think.data.cache.cd;
using com.think.data.cache;

public class ArenaViewScript : SceneViewer, IUpdater, PlayerPropertyUpdater, ISecondUpdate
{
	/// <summary>
	/// These values replace the #, % and &amp; markers in awardInfo. Slot 2 keeps its old text when
	/// Award_msg is null, and the fourth slot is never written here.
	/// </summary>
	private string[] awardResourse = new string[]{string.Empty, string.Empty, string.Empty, string.Empty};
	private string awardInfo = "奖励#铜钱，%玉石，&";
	private string[] keys = new string[]{ "#", "%", "&"};

	public UILabel labelRankInfo;
	public ArenaPlayerInfoScript[] players;

	public GameObject buttonCD;

	private int CDTime;
	public UILabel labelPlayerGold;
	public UILabel labelPlayerRank;
	public UILabel labelPlayerFightNum;
	public CDListItemViewScript CDItem;
	public UILabel labelOfficial;
	public UILabel labelOfficialTip;
	public UILabel labelNextOfficial;
	public UIGrid grid;
	public UIGrid gridFight;
	public GameObject prfabsPlayer;
	public GameObject prfabsFightLog;
	private int fightLogConut;
	/// <summary>
	/// This is 0 until the first response is shown, 1 after that, and 2 once _OnReset has run;
	/// _OnReset only redraws at 2.
	/// </summary>
	private byte isInitView;
	private int ranking_id;
	private List<ArenaPlayerInfoScript> playerList;
	private List<ArenaFightInfoScript> fightLogList;
	public UIPanel panelDrag;
	private	string award_info;
	private RankingResponse response;
	public RankingResponse Response
	{
		get{
			return response;
		}
		set{
			response = value;
			if(isInitView == 0)
			{
				ranking_id = response.Ranking_id;
				SetViewInfo(response);
				isInitView = 1;
				SceneManager.Instance.SecondUpdater.Regist (this);
			}
		}
	}
	protected override void _OnStart ()
	{
		base._OnStart ();
		if(GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == this.SceneId)
		{
			GameCache.cachedSceneInfoFromTask = null;
		}
		// Request type 0 is sent on open; OnNum sends 2 and OnBack sends 3.
		Send((byte)0, 0, 0);
		OnRegistInfo ();
	}

	private void OnRegistInfo()
	{
		CDTimeManager.instance.regist (this);
		PlayerManager.instance.Regist(Property.challenge_num, this, true);
		PlayerManager.instance.Regist(Property.gold,this, true);
		PlayerManager.instance.Regist(Property.ranking_id, this, true);

	}

	public override void _OnReset ()
	{
		base._OnReset ();
		// The first reset after the initial display only advances isInitView to 2; each later
		// reset redraws from the latest stored response.
		if(response != null && isInitView == 2)
		{
			SetViewInfo(response);
		}
		isInitView = 2;
	}
	public override void OnBack ()
	{
		Send((byte)3, 0, 0);
		SceneManager.Instance.AddLockScene ((int)SceneID.Arena_RelationMapView, 0);
	}

	protected override void _OnDestroy ()
	{
		CDTimeManager.instance.unregist (this);
		PlayerManager.instance.Unregist (Property.gold, this);
		PlayerManager.instance.Unregist (Property.ranking_id, this);
		PlayerManager.instance.Unregist (Property.challenge_num, this);
		SceneManager.Instance.SecondUpdater.Unregist (this);
		base._OnDestroy ();
	}

	private void SetViewInfo(RankingResponse response)
	{
		awardResourse[0] = Utils.convertData(response.Award_money);
		awardResourse[1] = Utils.convertData(response.Award_prestige);
		if(response.Award_msg != null)
		{
			awardResourse[2] = response.Award_msg;
		}
		award_info = Utils.replace(awardInfo, keys, awardResourse);
		labelRankInfo.text = award_info + SetRewardTime(response.Rewards_time);
		labelPlayerRank.text = System.Convert.ToString(response.Ranking_id);
		if(response.RankingFightList.Count > 0)
		{
			if(fightLogList == null)
			{
				fightLogList = new List<ArenaFightInfoScript>();
			}
			// Entries are instantiated from the end of the list backwards. Each gets the name
			// 99999 minus a running counter (99999, 99998, …), so names fall in creation order.
			for (int i = response.RankingFightList.Count - 1; i >= 0 ; i--)
			{
				ArenaFightInfoScript script = Utils.getInst(gridFight.gameObject, prfabsFightLog).GetComponent<ArenaFightInfoScript>();
				script.Response = response.RankingFightList[i];
				script.gameObject.name = System.Convert.ToString(99999 - fightLogConut++);
				fightLogList.Add(script);
				// Only ten log rows are kept: on the eleventh, the earliest-created row is
				// destroyed immediately and dropped from the list.
				if(fightLogList.Count > 10){
					Object.DestroyImmediate(fightLogList[0].gameObject);
					fightLogList.RemoveAt(0);
				}
			}
			// Clearing the consumed entries stops _OnReset, which calls SetViewInfo again with the
			// same response, from duplicating log rows.
			response.RankingFightList.Clear();
			gridFight.Reposition();
		}
		OnUpdateOffset ();
	}
	
	/// <summary>
	/// 设置领奖时间
	/// </summary>
	private string SetRewardTime(int duration){
		string str = null;
		if(duration <= 0)
		{
			str = "可领取";
		}else{
			// duration is divided by 3600. For example, 90000 gives 25 and shows the tomorrow
			// text, and 200000 gives 55 for the day-after text. 86400 gives exactly 24, which
			// falls through to the formatted duration.
			int minutes = duration / 3600;
			if(minutes >= 48)
			{
				str = "领取时间:后天";
			}else if(minutes > 24 && minutes < 48)
			{
				str = "领取时间:明天";
			}else{
				str = "领取时间:" + Utils.GetDurationTimeString(duration);
			}
		}
		return str;
	}
	
	/// <summary>
	/// 发包
	/// </summary>
	private void Send(byte type, int target_user_id, int target_user_ranking)
	{
		RequestFactory.SendRankingRequest(type, target_user_id, target_user_ranking);
	}
	
	private void OnNum(){
		Send((byte)2, 0, 0);
	}
	
	/// <summary>
	/// 英雄榜
	/// </summary>
	private void OnHeroesList(){
		SceneManager.Instance.loadScene ((int)SceneID.Arena_HeroesListView);
	}
	/// <summary>
	/// 换位
	/// </summary>
	private void OnUpdateOffset()
	{
		if(response.PlayerList.Count > 0)
		{
			if(playerList == null){
				playerList = new List<ArenaPlayerInfoScript>();
				for(int i = 0; i < response.PlayerList.Count; i++) {
					ArenaPlayerInfoScript script = AddPlayer(response.PlayerList[i]);
					playerList.Add(script);
				}
				grid.Reposition();
				SetBackgroundColoyByOfficial(playerList);
			}else{
				//不需要移动的情况
				if(ranking_id < response.Ranking_id ||response.PlayerList.Count < 5 || response.Ranking_id <= 6 || ranking_id == response.Ranking_id)
				{
					for(int i = 0; i < response.PlayerList.Count; i++) {
						if(i < playerList.Count){
							playerList[i].Response = response.PlayerList[i];
						}else{
							playerList.Add(AddPlayer(response.PlayerList[i]));
						}
					}
					SetBackgroundColoyByOfficial(playerList);
				}
				//需要移动
				else{
					// Otherwise each incoming player is matched to an existing row by User_id.
					// Matched rows take the new data if their rank changed, and unmatched players
					// are collected to be added.
					List<PlayerInfoResponse> infoList = new List<PlayerInfoResponse>();
					foreach(PlayerInfoResponse info in response.PlayerList)
					{
						bool isContains = false;
						foreach(ArenaPlayerInfoScript script in playerList)
						{
							if(info.User_id == script.Response.User_id)
							{
								if(script.Response.Ranking_id != info.Ranking_id)
								{
									script.Response = info;
								}
								
								isContains = true;
								break;
							}
						}
						if(!isContains)
						{
							infoList.Add(info);
						}
					}
					if(infoList.Count > 0)
					{
						// Layout starts at the current first row's position and steps 190 units
						// right per row after sorting by descending Ranking_id.
						Vector3 beginV3 = playerList[0].gameObject.transform.localPosition;
						foreach(PlayerInfoResponse info in infoList)
						{
							ArenaPlayerInfoScript script = AddPlayer(info);
							playerList.Add(script);
						}
						playerList.Sort(SortByRankId);
						
						foreach(ArenaPlayerInfoScript script in playerList)
						{
							script.gameObject.transform.localPosition = beginV3;
							beginV3.x +=190;
						}
						// The drag panel shifts left by 190 per row beyond five. For example, 7
						// rows gives 2, a 380-unit shift with duration 3; any other positive count
						// uses 5.
						int offsetCount = playerList.Count - 5;
						if(offsetCount > 0){
							Vector3 offsetVector = panelDrag.transform.localPosition;
							offsetVector.x -= offsetCount * 190;
							float duration = 2;
							if(offsetCount > 1 && offsetCount < 3)
							{
								duration = 3;
							}else{
								duration = 5;
							}
							SpringPanel.Begin(panelDrag.gameObject, offsetVector, duration);
						}
						// After one second, ResetPlayerList trims the front of the sorted list
						// back to five rows.
						Invoke ("ResetPlayerList", 1f);
					}
					SetBackgroundColoyByOfficial(playerList);
				}
			}
			ranking_id = response.Ranking_id;
		}
		
	}
	
	private void ResetPlayerList()
	{
		// Front rows, which hold the largest Ranking_id values after sorting, are deactivated and
		// destroyed until five remain.
		while (playerList.Count > 5) 
		{
			Utils.SetActive(playerList[0].gameObject, false);
			GameObject.Destroy(playerList[0].gameObject);
			playerList.RemoveAt(0);
			
		}
		
	}
	
	/// <summary>
	/// 按官职设置列表背景颜色
	/// </summary>
	private void SetBackgroundColoyByOfficial(List<ArenaPlayerInfoScript> playerList)
	{
		int userId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
		string official = playerList[0].Response.Official;
		Color green = Color_.GetColor(167, 255, 171);
		Color blue = Color_.GetColor(72, 209, 255);
		Color red = Color_.GetColor(255, 105, 105);
		Color defaultValue = green;
		int index = 0;
		foreach(ArenaPlayerInfoScript item in playerList)
		{
			// The player's own row is always red and does not affect how the other rows alternate.
			if(item.Response.User_id == userId)
			{
				item.Init(red);
			}
			else
			{
				if(index == 0)
				{
					item.Init(defaultValue);
				}
				else if(official == item.Response.Official)
				{
					item.Init(defaultValue);
				}
				else{
					// Other rows keep the current colour while Official matches the previous other
					// row and swap between green and blue when it changes. For example, officials
					// A, A, B, C give green, green, blue, green.
					item.Init(defaultValue = defaultValue == green ? blue : green);
				}
				official = item.Response.Official;
				index++;
			}
		}
		
	}
	
	/// <summary>
	/// Orders by descending Ranking_id, so a rank 8 row sorts before a rank 7 row.
	/// </summary>
	public static int SortByRankId(ArenaPlayerInfoScript a, ArenaPlayerInfoScript b)
	{
		if(a.Response.Ranking_id < b.Response.Ranking_id)
		{
			return 1;
		}else if (a.Response.Ranking_id > b.Response.Ranking_id)
		{
			return -1;
		}
		return 0;
	}
	private ArenaPlayerInfoScript AddPlayer(PlayerInfoResponse pp){
		GameObject go = Utils.getInst(grid.gameObject, prfabsPlayer);
		// Object names run opposite to rank; rank 7 becomes "9993".
		go.name = System.Convert.ToString(10000 - pp.Ranking_id); 
		ArenaPlayerInfoScript script = go.GetComponent<ArenaPlayerInfoScript>();
		script.Response = pp;
		UICheckbox checkBox = go.GetComponentInChildren<UICheckbox>();
		if(checkBox)
		{
			// Pointing every row's checkbox at this view's transform groups them as one NGUI radio
			// set.
			checkBox.radioButtonRoot = base.transform;
		}
		return script;
	}
	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.challenge_num)
		{
			labelPlayerFightNum.text = System.Convert.ToString (value);
		}
		else if (p == Property.gold)
		{
			labelPlayerGold.text = System.Convert.ToString (value);
		}
	}
	public void UpdateItem(IUpdateItem item, UpdateType type)
	{
		if (item.GetUpdateItemType () == UpdateItemType.CDTime) 
		{
			CDTimeResponse response = (item as CDTimeItem).Response;
			if (response.Type == (int)CDTimeType.ARENA) 
			{
				CDItem.Response = response;
			}
		}
	}

	public void UpdateItemList(List<IUpdateItem> items)
	{
		if (items == null || items.Count == 0)
			return;
		foreach (IUpdateItem item in items)
		{
			if (item.GetUpdateItemType () == UpdateItemType.CDTime)
			{
				CDTimeItem citem = item as CDTimeItem;
				if (citem.Response.Type == (int)CDTimeType.ARENA) 
				{
					CDItem.Response = citem.Response;
					break;
				}
			}
		}
	}

	public void OnUpdate ()
	{
		if(response != null && response.Rewards_time > 0)
		{
			// The post-decrement passes the current value and then lowers the stored one: 61 is
			// displayed while Rewards_time becomes 60.
			labelRankInfo.text = award_info + SetRewardTime(response.Rewards_time --);
		}
	}
}
