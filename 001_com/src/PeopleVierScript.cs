/*
 * Shows the list of open multi-player dungeon rooms and keeps it in step with server messages.
 * Rows are keyed by Dungeon_instance_id. A full Response adds or refreshes rows while activity is
 * on and destroys them all while it is off. UpdatePersonsDungeonResponse adds or refreshes one
 * room, DungeonUpdateNumberResponse updates one room's player count, and DelPersonsDungeonResponse
 * removes a room and dissolves the team panel if it shows that room. Leaving the screen sends
 * request code 8 with the team's room, or zeros when there is none.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.prefab;

public class PeopleVierScript : SceneViewer
{ 
	public PropleTeamListScript teamList;//队伍管理类
	public UITable gridDungeonList;
	/// <summary>
	/// Loaded from PrefabComponentManager the first time a row must be created, then reused.
	/// </summary>
	private Object mPrefabsItem;
    public UILabel labelViewTips;
    /// <summary>
    /// Mirrors the last Response's activity flag; it is also passed to teamList and decides whether
    /// the empty tip shows.
    /// </summary>
    private bool Is_Activity = false;
    private List<PropleListItemScript> list = new List<PropleListItemScript>();
    protected override void _OnStart()
    {
        base._OnStart();        
    }

    public PersonsDungeonListResponse Response
    {
        // Active mode adds or updates rows for the listed rooms without clearing old ones. Inactive mode
        // destroys all rows and shows the tip.
        set
        {
            Is_Activity = value.Is_activity;            
            teamList.Is_Activity = Is_Activity; 
            if (Is_Activity)
            {
                if (value.ListPersonsDungeon != null)
                {
                    if (mPrefabsItem == null)
                    {
                        mPrefabsItem = PrefabComponentManager.instance.GetPrefabComponent(Param.PEOPLE_TRAM_ITEM);
                    }
                    foreach (PersonsDungeonResponse response in value.ListPersonsDungeon)
                    {
                        // Matching on instance id keeps one row per room, so repeated lists
                        // refresh rows in place.
                        PropleListItemScript pls = list.Find(p => p.Response.Dungeon_instance_id == response.Dungeon_instance_id);
                        if (pls == null)
                        {
                            pls = Utils.getInst(gridDungeonList.gameObject, mPrefabsItem).GetComponentInChildren<PropleListItemScript>();
                            list.Add(pls);
                        }
                        pls.Response = response;
                    }
                }             
                Utils.SetActive(labelViewTips.gameObject, false);
            }
            else
            {
                Utils.SetActive(labelViewTips.gameObject, true);
                if (list != null && list.Count > 0)
                {
                    foreach (PropleListItemScript pls in list)
                    {
                        Destroy(pls.gameObject);
                    }
                    list.Clear();
                }                
            }
        }
    }
    /// <summary>
    /// Updates only the first row with the same instance id; unknown rooms are ignored.
    /// </summary>
    public PersonsDungeonUpdateNumberResponse DungeonUpdateNumberResponse
    {
        set
        {
            if (list != null)
            {
                foreach (PropleListItemScript pls in list)
                {
                    if (pls.Response.Dungeon_instance_id == value.Dungeon_instance_id)
                    {
                        pls.SetDungeonPlayerNum(value.Number);
                        break;
                    }
                }
            }
        }
    }
    /**
     * 
     * 新建/加入副本
     */ 
    public void UpdatePersonsDungeonResponse(PersonsDungeonResponse res)
    {
        if (list != null)
        {
            foreach (PropleListItemScript pls in list)
            {
                if (pls.Response.Dungeon_instance_id == res.Dungeon_instance_id)
                {
                    pls.Response = res;
                    return;
                }
            }
        }//没有则添加
        // Reached only when no row has this instance id: a new row is created, the table
        // repositioned and the empty tip hidden.
        if (mPrefabsItem == null)
        {
            mPrefabsItem = PrefabComponentManager.instance.GetPrefabComponent(Param.PEOPLE_TRAM_ITEM);
        }
        PropleListItemScript pl = Utils.getInst(gridDungeonList.gameObject, mPrefabsItem).GetComponentInChildren<PropleListItemScript>();     
        pl.Response = res;
        list.Add(pl);
        gridDungeonList.Reposition();
        Utils.SetActive(labelViewTips.gameObject, false);
    }

    /**
     * 
     * 删除副本
     */ 
    public void DelPersonsDungeonResponse(int dungeon_instance_id)
    {
        if (list != null)
        {
            foreach (PropleListItemScript pls in list)
            {
                if (pls.Response.Dungeon_instance_id == dungeon_instance_id)
                {
                    // The loop breaks right after removing, because changing a List during foreach
                    // would throw on the next step.
                    list.Remove(pls);
                    Destroy(pls.gameObject);
                    break;
                }        
            }  
            gridDungeonList.Reposition();
        }
        // If the team panel shows the removed room, the team is dissolved.
        if (teamList != null & teamList.playerListResponse != null && dungeon_instance_id == teamList.playerListResponse.Dungeon_instance_id)
        {
            teamList.DissolutionTeam();         
        }
        // The tip reappears only when the list is now empty and activity is off.
        if (list.Count == 0)
        {
            Utils.SetActive(labelViewTips.gameObject, !Is_Activity);
        }
    }
    protected override void _OnDestroy()
    {
        //退出关闭此界面的时候发消息
        RequestFactory.SendPersonsDungeonRequest((byte)8, teamList.playerListResponse != null ? teamList.playerListResponse.Dungeon_instance_id:0, teamList.playerListResponse != null ? teamList.playerListResponse.Dungeon_id:0, 0);
        base._OnDestroy();
    }
}
