/*
 * Keeps one side's player list in a grid as CountryFightDetailInfoItem rows built from
 * ClanFightPlayerResponse data. The PlayerResponse setter reconciles the whole list, UpdatePlyer
 * and RemovePlayer add or drop one player, and each path rewrites the player count label. Row text
 * comes from GetPlayerListName, which fills a rank and a name into a template, and rows are named
 * 10000 plus their index. The row whose Uid matches the local user id also sets labelPlayerSelf.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

/// <summary>
/// Country fight detail info.
/// </summary>
public class CountryFightDetailInfo : MonoBehaviour {
	public UIGrid grid;
	public GameObject prefabCountryFightDetailInfoItem;
	public UILabel labelPlayerSelf;
	public UILabel labelPlayerNum;
	public bool isSelf = false;			// 是否是红方标志
	public TweenPosition tMove;
	private List<CountryFightDetailInfoItem> players;
	
	
	/// <summary>
	/// Placeholders in nameTip and playerNumTip: entry 0 is replaced by the rank, entry 1 by the
	/// name or the count.
	/// </summary>
	private string[] sKyes = {
		"@",
		"&"
	};
	/// <summary>
	/// Scratch buffer for GetPlayerListName, overwritten on every call.
	/// </summary>
	private string[] sDatas = {
		string.Empty,
		string.Empty
	};
	private string nameTip = "@、&";
	private string[] playerNumTip = {
		"我方  &  人",
		"敌方  &  人"
	};

	public List<ClanFightPlayerResponse> PlayerResponse {
		set {
			List<ClanFightPlayerResponse> playerResponse = value;

			// A null list destroys every existing row; null with no rows yet does nothing.
			if(playerResponse == null && this.players == null)
				return;
			if(playerResponse == null && this.players != null){
				for (int i = 0, iMax = players.Count; i < iMax; i++) {
					Utils.SetActive(this.players[i].gameObject,false);
					UnityEngine.Object.Destroy(this.players[i].gameObject);
				}
				this.players.Clear();
				return;
			}
			if (this.players == null) {
				this.players = new List<CountryFightDetailInfoItem> ();
			} else {
				// Trims surplus rows from the front: with 5 rows and 3 responses the loop runs
				// twice, removing rows 0 and 1 and leaving 3 rows to refill in order.
				for (int i=this.players.Count-playerResponse.Count;i>0;i--){
					Utils.SetActive(this.players[0].gameObject,false);
					UnityEngine.Object.Destroy(this.players[0].gameObject);
					this.players.RemoveAt(0);
				}
			}
			string sName=null;
			int myPlayerId=Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.user_id));
			for (int i=0,iMax=playerResponse.Count;i<iMax;i++) {
				sName=Convert.ToString(10000+i);
				// Existing rows are reused and relabelled; only responses beyond the current row
				// count get new rows from CreatePlayer.
				if(i<this.players.Count){
					this.players[i].SetPlayerInfo(playerResponse[i],GetPlayerListName(i,playerResponse[i].PlayerName));
					this.players[i].name=sName;
				}else{
					CreatePlayer(playerResponse[i],i,playerResponse[i].PlayerName,isSelf);
				}
				// After CreatePlayer appends, players[i] is the row just made, because the list
				// length is i+1 at this point.
				if( playerResponse[i].Uid==myPlayerId){
					this.labelPlayerSelf.text=this.players[i].labelPlayerName.text;
				}
			}
			this.labelPlayerNum.text=Utils.replace(isSelf==true?this.playerNumTip[0]:this.playerNumTip[1],sKyes[1],Convert.ToString(this.players.Count));
			this.grid.Reposition();
		}
	}

	/// <summary>
	/// 更新玩家上下线操作
	/// </summary>
	public int UpdatePlyer(ClanFightPlayerResponse player,bool isAdd, bool isSelf)
	{
		if(this.players==null)
			this.players=new List<CountryFightDetailInfoItem>();
		if (isAdd) {
			CreatePlayer(player,this.players.Count+1,player.PlayerName,isSelf);
			grid.Reposition();
		} else {
			RemovePlayer(player.Uid);
		}
		this.labelPlayerNum.text=Utils.replace(isSelf==true?this.playerNumTip[0]:this.playerNumTip[1],sKyes[1],Convert.ToString(this.players.Count));
		return this.players.Count;
	}

	/// <summary>
	/// 创建玩家
	/// </summary>
	/// <param name="response">SRV返回的玩家数据.</param>
	/// <param name="rankId">玩家排名.</param>
	/// <param name="playerName">玩家名字.</param>
	/// <param name="isSelf">是否是自己（红、蓝方标志).</param>
	void CreatePlayer(ClanFightPlayerResponse response,int rankId,string playerName,bool isSelf)
	{
		// Named from the count before Add, so the new row gets 10000 plus its own list index.
		string sItemName=Convert.ToString(10000+this.players.Count);

		CountryFightDetailInfoItem item=Utils.getInst(this.grid.gameObject, this.prefabCountryFightDetailInfoItem).GetComponent<CountryFightDetailInfoItem>();
		item.IsSelf=isSelf;
		item.SetPlayerInfo(response,GetPlayerListName(rankId,playerName));
		item.name=sItemName;
		this.players.Add(item);
	}

	public int RemovePlayer(int playerId)
	{
		int pIndex = -1;
		for (int i=0,iMax=this.players.Count;i<iMax;i++) {
			if(this.players[i].Response.Uid==playerId){
				pIndex=i;
				break;
			}
		}
		if(pIndex!=-1){
			Utils.SetActive(this.players[pIndex].gameObject,false);
			// DestroyImmediate removes the row at once, so the Reposition below no longer lays it
			// out.
			DestroyImmediate(this.players[pIndex].gameObject);
			this.players.RemoveAt(pIndex);
			grid.Reposition();
			int myPlayerId=Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.user_id));
			// Remaining rows are renumbered from 0 so ranks close the gap; removing the second of
			// three players turns the old third row into rank 2.
			for (int i=0,iMax=this.players.Count;i<iMax;i++) {
				this.players[i].SetPlayerInfo(this.players[i].Response,GetPlayerListName(i,this.players[i].Response.PlayerName));
				this.players[i].name=Convert.ToString(10000+i);
				if( this.players[i].Response.Uid==myPlayerId){
					this.labelPlayerSelf.text=this.players[i].labelPlayerName.text;
				}
			}
		}
		return this.players.Count;
	}

	/// <summary>
	/// 获取正在战斗的玩家
	/// </summary>
	/// <returns>找到的玩家资源.</returns>
	/// <param name="pId">玩家ID.</param>
	internal CountryFightDetailInfoItem GetPlayer(int pId)
	{
		if (this.players != null) {
			for (int i = 0, iMax = this.players.Count; i < iMax; i++) {
				if (this.players [i].Response.Uid == pId) {
					// A lookup also marks the found row as fighting, and nothing here sets the
					// flag back.
					this.players [i].IsFight = true;
					return this.players [i];
				}
			}
		}
		return null;
	}
	/// <summary>
	/// 获取指定位置的玩家
	/// </summary>
	/// <returns>项的索引.</returns>
	/// <param name="playerId">玩家ID.</param>
	public int GetFightIndex(int playerId)
	{
		if (this.players != null) {
			for (int i = 0, iMax = this.players.Count; i < iMax; i++) {
				if (this.players [i].Response.Uid == playerId)
					return i;
			}
		}
		return -1;
	}

	public int PlayerNum{
		get{
			if(this.players!=null)
				return this.players.Count;
			return 0;
		}
	}

	/// <summary>
	/// 获取玩家列表名字
	/// </summary>
	/// <returns>关键词的主标题.</returns>
	/// <param name="rankId">玩家排名.</param>
	/// <param name="playerName">玩家名字.</param>
	public string GetPlayerListName(int rankId,string playerName)
	{
		// rankId is zero-based: rankId 0 puts 1 in the rank placeholder.
		this.sDatas[0]=Convert.ToString(rankId+1);
		this.sDatas[1]=playerName;
		return Utils.replace(this.nameTip,this.sKyes,this.sDatas);
	}
}

/// <summary>
/// 个人玩家 面板单个玩家详细信息条
/// </summary>
public class CountryFightDetailInfoItem : MonoBehaviour {
	public UILabel labelPlayerName;
	public bool IsFight { get; set; }
	public ClanFightPlayerResponse Response { get; set; }
	public bool IsSelf{
		set{}
	}
	/// <summary>
	/// 设置玩家相关信息
	/// </summary>
	/// <param name="response">SRV返回的玩家数据.</param>
	/// <param name="playerName">主标题名.</param>
	public void SetPlayerInfo(ClanFightPlayerResponse response,string playerName)
	{
		// Response is kept so RemovePlayer and GetPlayer can match this row by Uid and rebuild its
		// label.
		this.Response = response;
		this.labelPlayerName.text = playerName;
	}
}
