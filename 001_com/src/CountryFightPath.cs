/*
 * Keeps the client-side state of one route between two strongholds on the clan fight map. It
 * merges partial route updates from the server, spawns map players for each side through the
 * parent viewer, and resolves fights between them. Players on the route live in the shared players
 * list, which spawning, lookups, fight resolution and removal all read or modify. Fight outcomes
 * arrive as a queue inside the player-to-way response. CheciFight drains the head of that queue on
 * a 0.2 second timer, while CheckFightData resolves a specific pair of players that met; clearing
 * the fight effect with isCanMove true makes every remaining player resume moving.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;

/// <summary>
/// 战斗的路径
/// </summary>
public class CountryFightPath : MonoBehaviour
{
    /// <summary>
    /// 地图的scene
    /// </summary>
    public CountryFightMapViewer MParnt { get; set; }
    /// <summary>
    ///  战斗的数据
    /// </summary>

    private com.think.messages.ClanFightWaytResponse waytResponse;
    /// <summary>
    /// 拿到战斗的数据
    /// </summary>
    public com.think.messages.ClanFightWaytResponse WaytResponse
    {
        get { return waytResponse; }
        // The first value is kept whole. Later values are partial updates, so each field is copied
        // only when its __isset flag says the server sent it.
        set
        {
            if (waytResponse == null)
            {
                waytResponse = value;
            }
            else
            {
                com.think.messages.ClanFightWaytResponse tempResponse = value;
                if (tempResponse.__isset.wayName) waytResponse.WayName = tempResponse.WayName;
                if (tempResponse.__isset.pointA) waytResponse.PointA = tempResponse.PointA;
                if (tempResponse.__isset.pointB) waytResponse.PointB = tempResponse.PointB;
                if (tempResponse.__isset.wayTime) waytResponse.WayTime = tempResponse.WayTime;
                if (tempResponse.__isset.twoWay) waytResponse.TwoWay = tempResponse.TwoWay;
                if (tempResponse.__isset.fightPlayerOfASet)
                {
                    if (waytResponse.__isset.fightPlayerOfASet)
                    {
                        // When the side already had players, UpdatData strips the Uids already
                        // known, and the stored set is replaced by what is left, so only newcomers
                        // are spawned below. Example: old {1,2} and new {2,3} leave {3}.
                        UpdatData(waytResponse.FightPlayerOfASet, tempResponse.FightPlayerOfASet);
                        waytResponse.FightPlayerOfASet = tempResponse.FightPlayerOfASet;
                    }
                    else
                    {
                        waytResponse.FightPlayerOfASet = tempResponse.FightPlayerOfASet;
                    }
                }
                if (tempResponse.__isset.fightPlayerOfBSet)
                {
                    if (waytResponse.__isset.fightPlayerOfBSet)
                    {
                        UpdatData(waytResponse.FightPlayerOfBSet, tempResponse.FightPlayerOfBSet);
                        waytResponse.FightPlayerOfBSet = tempResponse.FightPlayerOfBSet;
                    }
                    else
                    {
                        waytResponse.FightPlayerOfBSet = tempResponse.FightPlayerOfBSet;
                    }
                }
            }
            // Runs after both the first assignment and every merge, so each update spawns the
            // players left in the sets it carries; the local player is the one whose Uid matches user_id.
            int playerId = System.Convert.ToInt32( PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.user_id));
            // This tests value rather than the merged data, so only sets carried by this update
            // spawn players. Side A walks from PointA toward PointB, so the path, facing and
            // target use that direction; side B below uses the reverse.
            if (value.__isset.fightPlayerOfASet)
            {
                byte[] acs = MParnt.FihtPath(waytResponse.PointA, waytResponse.PointB);
                foreach (com.think.messages.ClanFightPlayerResponse response in waytResponse.FightPlayerOfASet)
                {
                    int moveDir = MParnt.GetMoveDir(waytResponse.PointA, waytResponse.PointB, response.PlayerType);
                    CountryFightMapPlayer cfm = MParnt.CreateMapPlayer(response, acs, waytResponse.PointB, waytResponse.WayTime, response.Uid == playerId, moveDir, this);
                    cfm.IsInPoint = true;
                    AddPlayer(cfm);
                }
            }
            if (value.__isset.fightPlayerOfBSet)
            {
                byte[] cas = MParnt.FihtPath(waytResponse.PointB, waytResponse.PointA);
                foreach (com.think.messages.ClanFightPlayerResponse response in waytResponse.FightPlayerOfBSet)
                {
                    int moveDir = MParnt.GetMoveDir(waytResponse.PointB, waytResponse.PointA, response.PlayerType);
                    CountryFightMapPlayer cfm = MParnt.CreateMapPlayer(response, cas, waytResponse.PointA, waytResponse.WayTime, response.Uid == playerId, moveDir, this);
                    cfm.IsInPoint = true;
                    AddPlayer(cfm);
                }
            }
        }
    }
    /// <summary>
    /// 战斗的数据  分数   杀人的数量
    /// </summary>
    public com.think.messages.ClanFightSimpleFightDataResponse FightData
    {
        set
        {
            // Winner 0 means the attacker won and 1 means the defender won. The loop maps the two
            // Uids onto winnerPlayer and lostPlayer among players on this route; either may stay
            // null when that player is not on this route.
            com.think.messages.ClanFightSimpleFightDataResponse response = value;
            CountryFightMapPlayer winnerPlayer = null, lostPlayer = null;
            for (int i = 0, max = players.Count; i < max; i++)
            {
                CountryFightMapPlayer tempPlayer = players[i];
                if (tempPlayer.Response.Uid == response.AttackerId)
                {
                    if (response.Winner == 0)
                    {
                        winnerPlayer = tempPlayer;
                    }
                    else
                    {
                        lostPlayer = tempPlayer;
                    }
                }
                else if (tempPlayer.Response.Uid == response.DefendId)
                {
                    if (response.Winner == 1)
                    {
                        winnerPlayer = tempPlayer;
                    }
                    else
                    {
                        lostPlayer = tempPlayer;
                    }
                }
            }
            // Nothing changes unless the winner is on this route. The loser's MoveDir is taken
            // from the winner's and loser's transforms only when the loser is also here.
            if (winnerPlayer != null)
            {
                winnerPlayer.killPlayer = lostPlayer;
                winnerPlayer.AttackState = 1;
                winnerPlayer.KillNum = response.WinnerKillNum;
                if(lostPlayer != null)
                {
                    lostPlayer.MoveDir = CountryFightMapViewer.GetMoveDir(winnerPlayer.gameObject.transform, lostPlayer.gameObject.transform);
                }
            }
        }
    }
    /// <summary>
    /// 查找出玩家
    /// </summary>
    /// <param name="player"></param>
    /// <returns></returns>
    public CountryFightMapPlayer FindMapPlayer(com.think.messages.ClanFightPlayerResponse player)
    {
        // Linear search by Uid; returns null when the list is empty or no player matches.
        if (players != null && players.Count > 0)
        {
            for (int i = 0, list = players.Count; i < list; i++)
            {
                if (players[i].Response.Uid == player.Uid)
                {
                    return players[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="oldList"></param>
    /// <param name="newList"></param>
    void UpdatData(Thrift.Collections.THashSet<com.think.messages.ClanFightPlayerResponse> oldList, Thrift.Collections.THashSet<com.think.messages.ClanFightPlayerResponse> newList)
    {
        // Removes from newList every entry whose Uid already appears in oldList, changing the
        // caller's set. The break right after Remove leaves the inner foreach before its
        // enumerator is used again on the changed set.
        foreach (com.think.messages.ClanFightPlayerResponse tempV in oldList)
        {
            foreach (com.think.messages.ClanFightPlayerResponse v in newList)
            {
                if (tempV.Uid == v.Uid)
                {
                    newList.Remove(v);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 删除人
    /// </summary>
    /// <param name="dPlayer"></param>
    /// <param name="removeName"></param>
    public void DelPlayer(CountryFightMapPlayer dPlayer, string removeName)
    {
        // Hides the player's GameObject and drops it from players; removeName is not read.
        Utils.SetActive(dPlayer.gameObject, false);
        players.Remove(dPlayer);
    }
    public void DelPlayer(int playerId, string playerName, string removeName)
    {
        // groupType records the Group of the first other player, and isA turns true once a
        // different Group appears among the others, so isA means two groups remain. Example:
        // removing Uid 7 from [7(g1), 8(g1), 9(g2)] gives isA true, so nobody resumes; from
        // [7(g1), 8(g2)] isA stays false and player 8 resumes moving.
        int groupType = -1;
        bool isA = false;
        int index = -1;
        for (int i = 0, max = players.Count; i < max; i++)
        {
            if (players[i].Response.Uid == playerId)
            {
                index = i;
            }
            else if(!isA)
            {
                if (groupType == -1)
                {
                    groupType = players[i].Response.Group;
                }
                else if (groupType != players[i].Response.Group)
                {
                    isA = true;
                }
            }
        }
        if (index != -1)
        {
            Utils.SetActive(players[index].gameObject, false);
            players.RemoveAt(index);
        }
        // The route fight effect is always cleared; players resume only when no second Group
        // remains.
        DelFightEffect(!isA);
    }
    /// <summary>
    /// 添加战斗的人
    /// </summary>
    public void AddPlayer(CountryFightMapPlayer cfm)
    {
        players.Add(cfm);
    }
    /// <summary>
    /// 战斗的人
    /// </summary>
    public List<CountryFightMapPlayer> players = new List<CountryFightMapPlayer>();
    /// <summary>
    /// 玩家战斗顺序的数据
    /// </summary>
    private com.think.messages.ClanfightPlayerToWayResponse fightPlayerToWayResponse;
    /// <summary>
    /// 拿到玩家顺序战斗的数据
    /// </summary>
    public com.think.messages.ClanfightPlayerToWayResponse FightPlayerToWayResponse
    {
        set
        {
            if (fightPlayerToWayResponse == null)
            {
                // The first value is kept whole. Later values append their fights to the existing
                // queue instead of replacing it, and a new self response restamps
                // currResurrectionTime with Time.time.
                fightPlayerToWayResponse = value;
            }
            else
            {
                com.think.messages.ClanfightPlayerToWayResponse tempResponse = value;
                if (tempResponse.__isset.simpleFightDataList)
                {
                    if (fightPlayerToWayResponse.SimpleFightDataList == null)
                    {
                        fightPlayerToWayResponse.SimpleFightDataList = tempResponse.SimpleFightDataList;
                    }
                    else
                    {
                        fightPlayerToWayResponse.SimpleFightDataList.AddRange(tempResponse.SimpleFightDataList);
                    }
                }
                if (tempResponse.__isset.clanFightPlayerSelfResponse)
                {
                    fightPlayerToWayResponse.ClanFightPlayerSelfResponse = tempResponse.ClanFightPlayerSelfResponse;
                    currResurrectionTime = Time.time;
                }
            }
        }
    }
    /// <summary>
    /// 战斗中
    /// </summary>
    public bool IsFight
    {
        set
        {
            // The assigned value is ignored. Each set restarts a 1.5 second timer that removes the
            // fight effect without resuming players.
            CancelInvoke("CloseFightEffect");
            Invoke("CloseFightEffect", 1.5f);
        }
    }
    /// <summary>
    /// 复活的时间
    /// </summary>
    private float currResurrectionTime;

    private bool isFight;
    /// <summary>
    /// CheciFight reschedules itself every fightTime / 5, which is 0.2 seconds.
    /// </summary>
    private float fightTime = 1.0f;
    /// <summary>
    /// 关闭战斗
    /// </summary>
    void CloseFightEffect()
    {
        DelFightEffect(false);
    }
    /// <summary>
    /// 检查战斗
    /// </summary>
    void CheciFight()
    {
        // Only the head of the fight queue is handled per call. CheckPathPlayerFight returns two
        // slots. When both are null the entry is discarded. When slot 1 holds a player, that
        // player is marked killed, hidden and removed, and the entry is consumed. When only slot 0
        // is set, the entry stays at the head and is retried on the next tick.
        if (fightPlayerToWayResponse != null && fightPlayerToWayResponse.SimpleFightDataList.Count > 0 && players.Count > 0)
        {
            com.think.messages.ClanFightSimpleFightDataResponse sfData = fightPlayerToWayResponse.SimpleFightDataList[0];
            CountryFightMapPlayer[] cfmps = MParnt.CheckPathPlayerFight(sfData);
            if (cfmps[0] == null && cfmps[1] == null)
            {
                fightPlayerToWayResponse.SimpleFightDataList.RemoveAt(0);
            }
            else
            {
                if (cfmps[1] != null)
                {
                    cfmps[1].IsKill = true;
                    Utils.SetActive(cfmps[1].gameObject, false);
                    DelPlayer(cfmps[1], gameObject.name);
                    fightPlayerToWayResponse.SimpleFightDataList.RemoveAt(0);
                    // If the removed player is the local one, the map receives the latest stored
                    // self response.
                    if (cfmps[1].IsSelf)
                    {
                        MParnt.PlayerSelfResponse = fightPlayerToWayResponse.ClanFightPlayerSelfResponse;
                    }
                }
            }
            // An empty queue clears the effect and lets everyone move; otherwise the next entry is
            // checked 0.2 seconds later.
            if (fightPlayerToWayResponse.SimpleFightDataList.Count == 0)
            {
                DelFightEffect(true);
            }
            else
            {
                Invoke("CheciFight", fightTime / 5);
            }
        }
        else
        {
            // With no data or no players the loop stops and players resume.
            DelFightEffect(true);
        }
    }
    /// <summary>
    /// 删除战斗的特效
    /// </summary>
    void DelFightEffect(bool isCanMove)
    {
        // Hides and destroys the effect, then clears the reference so a second call leaves it
        // alone.
        if (PathFightEffect != null)
        {
            Utils.SetActive(PathFightEffect, false);
            Destroy(PathFightEffect);
            PathFightEffect = null;
        }
        isFight = false;
        if (isCanMove)
        {
            for (int i = 0, max = players.Count; i < max; i++)
            {
                players[i].ContinueMove();
            }
        }
    }
    /// <summary>
    /// 战斗的特效
    /// </summary>
    public GameObject PathFightEffect { get; set; }
    /// <summary>
    /// 清除战斗的人
    /// </summary>
    public void ClearFightPlayer()
    {
        // Only players flagged IsFight are hidden, but the whole list is cleared and both pending
        // timers are cancelled so no callback runs against the emptied route.
        for (int i = 0; i < players.Count; i++)
        {
            if (players[i].IsFight)
            {
                Utils.SetActive(players[i].gameObject, false);
            }
        }
        players.Clear();
        CancelInvoke("CloseFightEffect");
        base.CancelInvoke("CheciFight");
    }
    /// <summary>
    /// 检查战斗
    /// </summary>
    /// <param name="p1"></param>
    /// <param name="p2"></param>
    internal void CheckFightData(CountryFightMapPlayer p1, CountryFightMapPlayer p2)
    {
        // Finds the first queued fight that pairs p1 and p2 in either role, using the same Winner
        // rule as FightData. Example: AttackerId p2, DefendId p1 and Winner 1 make p1 the winner.
        if (fightPlayerToWayResponse != null && fightPlayerToWayResponse.SimpleFightDataList.Count > 0)
        {
            CountryFightMapPlayer winnerPlayer = null, lostPlayer = null;
            int index = -1;
            for (int i = 0, max = fightPlayerToWayResponse.SimpleFightDataList.Count; i < max; i++)
            {
                winnerPlayer = lostPlayer = null;
                com.think.messages.ClanFightSimpleFightDataResponse response = fightPlayerToWayResponse.SimpleFightDataList[i];
                if (response.AttackerId == p1.Response.Uid && response.DefendId == p2.Response.Uid)
                {
                    if (response.Winner == 0)
                    {
                        winnerPlayer = p1; lostPlayer = p2;
                    }
                    else
                    {
                        winnerPlayer = p2; lostPlayer = p1;
                    }
                }
                else if (response.AttackerId == p2.Response.Uid && response.DefendId == p1.Response.Uid)
                {
                    if (response.Winner == 1)
                    {
                        winnerPlayer = p1; lostPlayer = p2;
                    }
                    else
                    {
                        winnerPlayer = p2; lostPlayer = p1;
                    }
                }
                if (winnerPlayer != null && lostPlayer != null)
                {
                    index = i;
                    break;
                }
            }
            // The matched entry is consumed, the loser is marked killed and removed, and the
            // winner continues. With no match nothing changes here.
            if (index != -1)
            {
                fightPlayerToWayResponse.SimpleFightDataList.RemoveAt(index);
                lostPlayer.IsKill = true;
                DelPlayer(lostPlayer, gameObject.name);
                winnerPlayer.ContinueMove();
            }
            if (fightPlayerToWayResponse.SimpleFightDataList.Count == 0)
            {
                DelFightEffect(true);
            }
        }
        else
        {
            // With no fight data queued, both players are simply removed from the route.
            DelPlayer(p1, gameObject.name);
            DelPlayer(p2, gameObject.name);
        }
    }
}
