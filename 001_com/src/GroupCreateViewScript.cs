/*
 * Holds the create-team form. Init resets the level popup to "0" and ticks only the no-limit
 * checkbox. OnCreate reads the three checkboxes and the popup into a create request and queues it.
 * GroupView must be set before OnCreate runs, because the request takes its battle id from
 * GroupView.Response.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.io;

/// <summary>
/// 创建小队视图脚本
/// </summary>
public class GroupCreateViewScript : MonoBehaviour {

    /// <summary>
    /// 下拉视图
    /// </summary>
    public UIPopupList pop;

    /// <summary>
    /// 无限制
    /// </summary>
    public UICheckbox chxboxNull;

    /// <summary>
    /// 同属国家id
    /// </summary>
    public UICheckbox chxboxCountry;

    /// <summary>
    /// 同属军团id
    /// </summary>
    public UICheckbox chxboxLegion;

    /// <summary>
    /// 页面入口对象
    /// </summary>
    private GroupViewScript groupView;

    /// <summary>
    /// 页面入口对象
    /// </summary>
    public GroupViewScript GroupView
    {
        get { return groupView; }
        set { groupView = value; }
    }   
   
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        pop.selection = "0";
        chxboxNull.isChecked = true;
        chxboxCountry.isChecked = false;
        chxboxLegion.isChecked = false;
    }

    /// <summary>
    /// 创建小队
    /// </summary>
    void OnCreate()
    {
        bool isNull = chxboxNull.isChecked;
        bool isCountry = chxboxCountry.isChecked;
        bool isLegion = chxboxLegion.isChecked;
        // When the no-limit box is ticked the popup is ignored and the level limit is 0. Otherwise
        // the popup text is parsed as a short, so a selection of "30" gives 30.
        short levelLimitValue = isNull ? (short)0 : System.Int16.Parse(pop.selection);
        RequestWrapper rwn;
        RequestFactory.GetGVE_FightCreateRequest(out rwn, 1, 0, groupView.Response.Id, 0, levelLimitValue, isCountry, isLegion);
        QueueCache.instance.sendRequest(rwn); 
    }   
}
