/*
 * Keeps a scrolling grid of team rows in step with a list of team responses. Assigning
 * ListResponse destroys every existing row and builds one row per entry. UpdateListInfo then
 * patches a single row, found by Instance_id, or appends a new one, and Dissolution removes one.
 * Each row is given GroupView before its data, so GroupView must be set before ListResponse or any
 * update.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.general;
using com.think.io;
using com.think.messages;

/// <summary>
/// 小队集合列表类
/// </summary>
public class GroupListViewScript : MonoBehaviour {
   
    /// <summary>
    /// 列表Item
    /// </summary>
    public GameObject prefabListItem;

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
    /// 集合列表
    /// </summary>
    private List<Player_GVE_InfoResponse> listResponse;
   
    /// <summary>
    /// 集合对象数组
    /// </summary>
    private List<GroupListItemViewScript> items;

    /// <summary>
    /// 页面入口对象
    /// </summary>
    public GroupViewScript GroupView
    {
        get { return groupView; }
        set { groupView = value; }
    }

    /// <summary>
    /// 集合列表
    /// </summary>
    public List<Player_GVE_InfoResponse> ListResponse
    {
        get { return listResponse; }
        set 
        { 
            listResponse = value;
            Init();
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        // Clear runs first so that rows from an earlier list never stay behind; a null list leaves
        // the grid empty and items null.
        Clear();
        if (listResponse != null)
        {
            items = new List<GroupListItemViewScript>();
            foreach (Player_GVE_InfoResponse info in listResponse)
            {
                CreateItem(info);
            }
            // The grid is repositioned once, after all rows are made, rather than once per row.
            grid.Reposition();
        }
    }

    /// <summary>
    /// 创建Item对象
    /// </summary>
    /// <param name="info">数据</param>
    private void CreateItem(Player_GVE_InfoResponse info)
    {
        // Each row is joined to the drag panel so it scrolls with the list. GroupView is set
        // before Response because the row's Response setter reads it.
        GameObject go = Utils.getInst(grid.gameObject, prefabListItem, mTran);
        go.GetComponentInChildren<UIDragPanelContents>().draggablePanel = dragPanel;
        GroupListItemViewScript item = go.GetComponentInChildren<GroupListItemViewScript>();
        item.GroupView = groupView;
        item.Response = info;
        items.Add(item);
    }

    /// <summary>
    /// 清除
    /// </summary>
    private void Clear()
    {
        if (items != null)
        {
            foreach (GroupListItemViewScript item in items)
            {
                // The row is hidden before Destroy because Destroy only takes effect at the end of
                // the frame; hiding it keeps it from showing until then.
                Utils.SetActive(item.gameObject, false);
                Object.Destroy(item.gameObject);
            }
            items.Clear();
            // Setting items to null tells UpdateListInfo to start a new list.
            items = null;
        }       
    }

    /// <summary>
    /// 更新或者添加
    /// </summary>
    /// <param name="info">响应数据</param>
    public void UpdateListInfo(Player_GVE_InfoResponse info)
    {
        // Rows are matched by Instance_id. An existing row just takes the new data and the grid is
        // left as it is; only a team not seen before adds a row and repositions the grid.
        if (items != null)
        {
            foreach (GroupListItemViewScript item in items)
            {
                if (item.Response.Instance_id == info.Instance_id)
                {
                    item.Response = info;
                    return;
                }
            }
        }
        else
        {
            items = new List<GroupListItemViewScript>();
        }
        CreateItem(info);
        grid.Reposition();
    }

    /// <summary>
    /// 解散小队
    /// </summary>
    /// <param name="id">参数ID</param>
    public void Dissolution(int id)
    {
        if (items != null)
        {
            foreach (GroupListItemViewScript item in items)
            {
                if (item.Response.Instance_id == id)
                {
                    // The loop breaks right after Remove, so the enumerator never moves on after
                    // the list has changed.
                    items.Remove(item);
                    Utils.SetActive(item.gameObject, false);
                    Object.Destroy(item.gameObject);
                    break;
                }
            }
            grid.Reposition();
        } 
    }
}
