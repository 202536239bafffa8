/*
 * Shows one team in the team list and sends a request to join it. Setting Response fills the
 * labels at once, so GroupView has to be assigned first: the count label puts the team's
 * PlayerInfo count over GroupView.Response.Max_people, so 2 members out of 4 shows "2/4".
 */
using UnityEngine;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;

/// <summary>
/// 小队集合中的单元体
/// </summary>
public class GroupListItemViewScript : MonoBehaviour {

    /// <summary>
    /// 名称
    /// </summary>
    public UILabel labelName;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel labelLimit;

    /// <summary>
    /// 集合数
    /// </summary>
    public UILabel labelNumber;  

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
    /// 数据核心对象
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
        labelName.text = response.Name;
        labelLimit.text = response.Lvl_limit + "级以上";
        labelNumber.text = string.Empty + response.PlayerInfo.Count + "/" + groupView.Response.Max_people;
    }

    /// <summary>
    /// 加入小队
    /// </summary>
    void OnJoin()
    {
        RequestWrapper rw;
        // The join request sends back the team's own level, clan and gang limits, together with
        // its Instance_id and the battle id from the group view.
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.RequestInto, response.Instance_id, groupView.Response.Id, 0, response.Lvl_limit, response.Clan_limit, response.Gang_limit);
        QueueCache.instance.sendRequest(rw);
    }
}
