using UnityEngine;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.messages;
using com.think.io;

/// <summary>
/// 队伍集合中的单元体
/// </summary>
public class GroupTeamListItemViewScript : MonoBehaviour {   
   
    /// <summary>
    /// 图标
    /// </summary>
    public UISprite icon;

    /// <summary>
    /// 文本
    /// </summary>
    public UILabel label;

    /// <summary>
    /// 如果是队长，显示踢出按钮
    /// </summary>
    public GameObject button;

    /// <summary>
    /// 指标
    /// </summary>
    private int index;

    /// <summary>
    /// 页面入口对象
    /// </summary>
    private GroupViewScript groupView;

    /// <summary>
    /// 父容器的对象引用
    /// </summary>
    private GroupTeamViewScript teamView;

    /// <summary>
    /// 核心数据对象
    /// </summary>
    private PlayerInfoResponse response;

    /// <summary>
    /// 军团icon
    /// </summary>
    private string[] clanSpriteNames = { "1000", "1001", "1002" };

    /// <summary>
    /// 指标获取和设置
    /// </summary>
    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// 页面入口对象
    /// </summary>
    public GroupViewScript GroupView
    {
        get { return groupView; }
        set { groupView = value; }
    }

    /// <summary>
    /// 对象父容器引用
    /// </summary>
    public GroupTeamViewScript TeamView
    {
        get { return teamView; }
        set { teamView = value; }
    }

    /// <summary>
    /// 核心数据对象
    /// </summary>
    public PlayerInfoResponse Response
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
        int playerId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        // The kick button shows only to the team's creator, whose user id is the team's
        // Instance_id; TeamView must be set before Response.
        if (teamView.Response.Instance_id != playerId)
        {
            Utils.SetActive(button, false);
        }
        label.text = response.Name + " " + response.Lvl + "级";
        // Icons cycle through the three names by position: index 4 gives "1001".
        icon.spriteName = clanSpriteNames[index % 3];
    }

    /// <summary>
    /// 执行踢出操作
    /// </summary>
    void OnKick()
    {
        RequestWrapper rw;
        RequestFactory.GetGVE_FightCreateRequest(out rw, (int)GVEOperationType.Kick, teamView.Response.Instance_id, groupView.Response.Id, response.User_id, 0, false, false);
        QueueCache.instance.sendRequest(rw);      
    } 
}
