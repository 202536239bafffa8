/*
 * Top panel of the team battle screen, tying together the info, create, team and team-list sub
 * views. On start it takes the cached battle state from GameCache.gveInfoResponse and passes it
 * down. Later updates for single teams arrive through ListInfoResponse, which merges the team into
 * that cached list, opens the team view if the local player is a member, and updates the list
 * view. Dissolution undoes this for one team, and destroying the panel queues a status request for
 * the battle.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.game;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.io;

/// <summary>
/// 组队战场面板类
/// </summary>
public class GroupViewScript : SceneViewer
{	   
    /// <summary>
    /// 信息视图
    /// </summary>
    public GroupInfomationViewScript infomationView;

    /// <summary>
    /// 小队视图
    /// </summary>
    public GroupTeamViewScript teamView;

    /// <summary>
    /// 创建视图
    /// </summary>
    public GroupCreateViewScript createView;
   
    /// <summary>
    /// 小队列表视图
    /// </summary>
    public GroupListViewScript listView; 

    /// <summary>
    /// 状态数据对象
    /// </summary>
    private Player_GVE_InfoListResponse response;

    /// <summary>
    /// 状态数据对象
    /// </summary>
    private Player_GVE_InfoResponse listInfoResponse;
    
    /// <summary>
    /// 状态数据对象
    /// </summary>
    public Player_GVE_InfoListResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }

    /// <summary>
    /// 准备1
    /// </summary>
    protected override void _OnAwake()
    {
        base._OnAwake();       
        // The create form is shown and the team view hidden until a team containing the local
        // player arrives.
        NGUITools.SetActive(createView.gameObject, true);
        NGUITools.SetActive(teamView.gameObject, false);          
    }

    /// <summary>
    /// 准备2
    /// </summary>
    protected override void _OnStart()
    {
        base._OnStart();  
        // When no state is cached nothing is initialised, and the sub views stay as they are.
        if (GameCache.gveInfoResponse != null)
        {
            Response = GameCache.gveInfoResponse;
        }
    }
   
    /// <summary>
    /// 初始化信息
    /// </summary>
    void Init()
    {
        infomationView.Response = response;
        // Each sub view gets this panel before its data, because their setters and handlers read
        // GroupView.Response.
        createView.GroupView = this;
        createView.Init();      
        listView.GroupView = this;
        listView.ListResponse = response.Player_GVE_InfoList;
    }

    /// <summary>
    /// 小队数据操作对象
    /// </summary>
    public Player_GVE_InfoResponse ListInfoResponse
    {
        get { return listInfoResponse; }
        set 
        { 
            listInfoResponse = value;
            // The merge happens only while a cached state exists; without one the new value is
            // stored but no view is touched.
            if (GameCache.gveInfoResponse != null)
            {               
                if (GameCache.gveInfoResponse.Player_GVE_InfoList != null)
                {
                    bool isInList = false;
                    for (int i = 0, size = GameCache.gveInfoResponse.Player_GVE_InfoList.Count; i < size; i++)
                    {
                        // Teams are matched by Instance_id. A known team is replaced in place and
                        // a new one is appended; a null list is created with this team as its only
                        // entry.
                        if (GameCache.gveInfoResponse.Player_GVE_InfoList[i].Instance_id == listInfoResponse.Instance_id)
                        {
                            GameCache.gveInfoResponse.Player_GVE_InfoList[i] = listInfoResponse;
                            isInList = true;
                            break;
                        }
                    }
                    if (!isInList)
                    {
                        GameCache.gveInfoResponse.Player_GVE_InfoList.Add(listInfoResponse);
                    }
                }
                else
                {
                    GameCache.gveInfoResponse.Player_GVE_InfoList = new List<Player_GVE_InfoResponse>();
                    GameCache.gveInfoResponse.Player_GVE_InfoList.Add(listInfoResponse);
                }
                int playerId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
                // Only a team that contains the local player switches the panel to the team view;
                // other teams just refresh their row in the list.
                foreach (PlayerInfoResponse item in listInfoResponse.PlayerInfo)
                {
                    if (item.User_id == playerId)
                    {
                        ActiveTeamView(listInfoResponse);
                        break;
                    }
                }
                listView.UpdateListInfo(listInfoResponse);
            }
        }
    }

    /// <summary>
    /// 进入小队
    /// </summary>
    /// <param name="listInfoResponse"></param>
    private void ActiveTeamView(Player_GVE_InfoResponse listInfoResponse)
    {
        NGUITools.SetActive(createView.gameObject, false);
        NGUITools.SetActive(teamView.gameObject, true); 
        teamView.GroupView = this;
        teamView.Response = listInfoResponse;
    }

    /// <summary>
    /// 解散小队
    /// </summary>
    public void Dissolution(int id, bool isKick)
    {
        // The panel falls back to the create form only if the team view is showing the dissolved
        // team.
        if (Utils.IsActive(teamView.gameObject) && teamView.Response.Instance_id == id)
        {
            NGUITools.SetActive(createView.gameObject, true);
            NGUITools.SetActive(teamView.gameObject, false);
            createView.Init();
        }
        // When isKick is true only the view switch happens, so the team stays in the cached list
        // and in the list view. Otherwise the team is removed from response's list, with a break
        // right after Remove, and its row is destroyed.
        if (!isKick)
        {
            foreach (Player_GVE_InfoResponse item in response.Player_GVE_InfoList)
            {
                if (item.Instance_id == id)
                {
                    response.Player_GVE_InfoList.Remove(item);
                    break;
                }
            }
            listView.Dissolution(id);
        }
    }

    /// <summary>
    /// 对象销毁
    /// </summary>
    protected override void _OnDestroy()
    {
        base._OnDestroy();
        RequestWrapper rw;
        // Closing the panel queues a status request that carries only the battle id, with a team
        // id of zero; response must have been set by then.
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.RequestStatus, 0, response.Id, 0, 0, false, false);
        QueueCache.instance.sendRequest(rw);  
    }
}
