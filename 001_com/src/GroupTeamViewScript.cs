/*
 * Shows the team the local player is in: a member count, one row per member, and buttons to
 * attack, invite, dismiss or leave. Setting Response rebuilds all of it. GroupView must already be
 * set, because the count and the invite check read GroupView.Response.Max_people. Each button
 * handler queues a request built from the team's Instance_id and the battle id; the view itself
 * changes only when a new Response is set.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.io;
using com.think.messages;

/// <summary>
/// 小队视图
/// 包含进攻,邀请,解散,退出操作
/// </summary>
public class GroupTeamViewScript : MonoBehaviour
{
    /// <summary>
    /// 小队条目模板
    /// </summary>
    public GameObject prefabTeamItem;

    /// <summary>
    /// 小队人数
    /// </summary>
    public UILabel labelNumber;

    /// <summary>
    /// 进入按钮
    /// </summary>
    public GameObject buttonAttack;

    /// <summary>
    /// 邀请按钮
    /// </summary>
    public GameObject buttonInvite;

    /// <summary>
    /// 解散按钮
    /// </summary>
    public GameObject buttonDismiss;

    /// <summary>
    /// 退出按钮
    /// </summary>
    public GameObject buttonExit;

    /// <summary>
    /// 可拖动列表
    /// </summary>
    public UIDraggablePanel dragPanel;

    /// <summary>
    /// 网格
    /// </summary>
    public UIGrid grid;
   
    /// <summary>
    /// 父容器
    /// </summary>
    public Transform mTran; 

    /// <summary>
    /// 页面入口对象
    /// </summary>
    private GroupViewScript groupView;

    /// <summary>
    /// 核心数据对象
    /// </summary>
    private Player_GVE_InfoResponse response;
    
    /// <summary>
    /// 页面入口对象
    /// </summary>
    public GroupViewScript GroupView
    {
        get { return groupView; }
        set { groupView = value; }
    }

    /// <summary>
    /// 核心数据对象
    /// </summary>
    public Player_GVE_InfoResponse Response
    {
        get { return response; }
        set 
        { 
            response = value; 
            Init();
        }
    }
    
    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {      
        // For example, 3 members with a maximum of 5 shows "人数:3/5".
        labelNumber.text = "人数:" + response.PlayerInfo.Count + "/" + groupView.Response.Max_people;
        // Old rows are found through the grid's children rather than a stored list, so each
        // rebuild starts from whatever rows exist.
        Clear();
        initTeamList();
        //如果不是发起者，则隐藏邀请,解散,攻击按钮
        int playerId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        // The team's Instance_id is compared with the local user id, so it is treated as the
        // creator's user id. The creator gets invite, dismiss and attack; anyone else gets only
        // exit.
        if (response.Instance_id != playerId)
        {
            NGUITools.SetActive(buttonInvite, false);
            NGUITools.SetActive(buttonDismiss, false);
            NGUITools.SetActive(buttonAttack, false);
            NGUITools.SetActive(buttonExit, true);
        }
        else
        {
            NGUITools.SetActive(buttonInvite, true);
            NGUITools.SetActive(buttonDismiss, true);
            NGUITools.SetActive(buttonAttack, true);
            NGUITools.SetActive(buttonExit, false);
        }
    }
    
    /// <summary>
    /// 清空数据
    /// </summary>
    private void Clear()
    {
        GroupTeamListItemViewScript[] items = grid.gameObject.GetComponentsInChildren<GroupTeamListItemViewScript>();
        if (items != null)
        {
            foreach (GroupTeamListItemViewScript item in items)
            {
                Utils.SetActive(item.gameObject, false);
                Object.Destroy(item.gameObject);
            }
        }
    }

    /// <summary>
    /// 初始化小队集合列表
    /// </summary>
    private void initTeamList()
    {
        // The running index is given to each row before TeamView and Response, because the row's
        // Response setter uses the index to pick its icon and uses TeamView to decide whether to
        // show the kick button.
        int index = 0;
        foreach (PlayerInfoResponse item in response.PlayerInfo)
        {
            GameObject go = Utils.getInst(grid.gameObject, prefabTeamItem, mTran);
            go.GetComponentInChildren<UIDragPanelContents>().draggablePanel = dragPanel;
            GroupTeamListItemViewScript component = go.GetComponentInChildren<GroupTeamListItemViewScript>();
            component.Index = index;
            component.TeamView = this;
            component.GroupView = groupView;
            component.Response = item;           
            index++;
        }
        grid.Reposition();
    }

    /// <summary>
    /// 进攻
    /// </summary>
    private void OnAttack()
    {
        RequestWrapper rw;
        // Attack, dismiss and exit all send zero for the target user and the level limit and false
        // for the clan and gang limits; only the operation type differs.
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.RequestFight, response.Instance_id, groupView.Response.Id, 0, 0, false, false);
        QueueCache.instance.sendRequest(rw);
    }

    /// <summary>
    /// 解散小队
    /// </summary>
    private void OnDismiss()
    {
        RequestWrapper rw;
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.Dismiss, response.Instance_id, groupView.Response.Id, 0, 0, false, false);
        QueueCache.instance.sendRequest(rw); 
    }

    /// <summary>
    /// 邀请玩家
    /// </summary>
    private void OnInvite()
    {
        // An invite is sent only while the team has a free slot; a full team, such as 5 of 5,
        // sends nothing.
        if (response.PlayerInfo.Count < groupView.Response.Max_people)
        {
            RequestWrapper rw;
            RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.Invite, response.Instance_id, groupView.Response.Id, 0, 0, false, false);
            QueueCache.instance.sendRequest(rw);
        }
        else 
        {
        }
    }

    /// <summary>
    /// 退出
    /// </summary>
    private void OnExit()
    {
        RequestWrapper rw;
        // Exit is shown only to members who are not the creator; Init decides this.
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.Exit, response.Instance_id, groupView.Response.Id, 0, 0, false, false);
        QueueCache.instance.sendRequest(rw);
    }
}
