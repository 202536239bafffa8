/*
 * Keeps a grid of general icons in step with general data pushed by GeneralManager. It registers
 * with GeneralManager in Start and unregisters in OnDestroy. UpdateItemList rebuilds the whole
 * grid, sorts it, selects the first entry and tells the parent viewer. UpdateItem inserts, updates
 * or deletes a single icon and forwards updates and deletions to the parent. All parent notices go
 * through SendMessage with DontRequireReceiver, so a parent without the named method is skipped.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.cache.general;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.messages;
using com.think.manager.dialog;
using com.think.data.prefab;
using robot;

/// <summary>
/// 武将列表类（包括：武将列表，背包列表）
/// </summary>
public class NewGeneralList : ComponentViewer , IDroppable , IUpdater{
	public UIDraggablePanel dragPanel;
	public UIGrid grid;
    public GameObject talkRoot;
    public UILabel labelTalk;
	public int __sceneId = 60007;
	/// <summary>
	/// Message name that each created icon sends to its MParnt when picked, and that
	/// OnSelectionGeneral sends to the parent viewer.
	/// </summary>
	public string functionName = "OnActivateGeneral";
    public string functionNameDeleteGeneral = "OnDeleteGeneral";
	/// <summary>
	/// Holds only icons created here. Lookups by general id scan this list and skip entries whose
	/// Response is null, such as the bag entry.
	/// </summary>
	private List<NewGeneralListItem> listItems = new List<NewGeneralListItem>();
    
	void Start (){
		GeneralManager.instance.regist(this);
	}

    void OnDestroy()
    {
        GeneralManager.instance.unregist(this);
    }

    /// <summary>
    /// 清空Item
    /// </summary>
    void Clear(){
		for (int i = 0; i < listItems.Count; i++) {
			Utils.SetActive(listItems[i].gameObject , false);
			UnityEngine.Object.Destroy(listItems[i].gameObject);
		}
		listItems.Clear ();					        
	}

    /// <summary>
    /// 当某一个列表被选中时
    /// </summary>
    /// <param name="ngl">被选中的列表</param>
    void OnSelectionGeneral(NewGeneralListItem ngl)
    {
		if(ParentViewer != null){
			ParentViewer.SendMessage(functionName , ngl , SendMessageOptions.DontRequireReceiver);
		}
	}

    /// <summary>
    /// 获取当前列表显示多少个 武将
    /// </summary>
    /// <returns></returns>
	public int GetGeneralSize(){
		return listItems.Count;
	}

    /// <summary>
    /// 唤醒 武将
    /// </summary>
    /// <param name="general"></param>
    public void Wake(GeneralResponse general) {
        if (general != null) {
            Wake(general.General_id);            
        }
    }

    /// <summary>
    /// 根据武将id进行唤醒
    /// </summary>
    /// <param name="generalId"></param>
    public void Wake(int generalId)
    {
        // Only the first icon with the id is reactivated, and the grid is repositioned so the icon
        // takes its place in the layout again.
        foreach (NewGeneralListItem item in listItems)
        {
            if (item.Response != null && item.Response.General_id == generalId) { 
                Utils.SetActive(item.gameObject, true);
                grid.Reposition();
                break;
            }
        }
    }


    /// <summary>
    /// 根据武将id 查找生成器中的元素
    /// </summary>
    /// <param name="generalId"></param>
    /// <returns></returns>
    public NewGeneralListItem findGeneralListItem(int generalId) {
        foreach (NewGeneralListItem item in listItems)
        {
            if (item.Response != null && item.Response.General_id == generalId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 更换数据
    /// </summary>
    /// <param name="general"></param>
    public void UpdateGeneral(GeneralResponse general) {
        foreach (NewGeneralListItem item in listItems) {
            if (item.Response != null && item.Response.General_id == general.General_id) {
                item.Response = general;
                grid.Reposition();
                break;
            }
        }
    }

    /// <summary>
    /// Gives the icon that shows old the data of replaced, keeping the same icon object and its
    /// place in the list.
    /// </summary>
    public void Replace(GeneralResponse old, GeneralResponse replaced) {
        foreach (NewGeneralListItem item in listItems) {
            if (item.Response != null && item.Response.General_id == old.General_id) {
                item.Response = replaced;
                grid.Reposition();
                break;
            }
        }   
    }

    /// <summary>
    /// 更新 武将
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
	public void UpdateItem(IUpdateItem item, UpdateType type){
		// An inserted icon is appended without re-sorting, so it goes to the end of listItems,
		// unlike in a full rebuild.
		if (type == UpdateType.Insert) {			
			NewGeneralListItem ngl = Inst(item as GeneralItem) ;
			listItems.Add(ngl);
			grid.Reposition();
		}else if(type == UpdateType.Update){
			GeneralItem gi = item as GeneralItem;
            foreach (NewGeneralListItem ngl in listItems)
            {
                if (ngl.Response != null && ngl.Response.General_id == gi.Response.General_id)
                {
					ngl.Response = gi.Response;
					grid.Reposition();
                    if (ParentViewer != null) //父组件消息通知
                    {
                        ParentViewer.SendMessage("UpdateGeneral" , gi, SendMessageOptions.DontRequireReceiver);
                    }
					break;
				}
			}
		}else if (type == UpdateType.Delete) {
            GeneralItem gi = item as GeneralItem;
			foreach(NewGeneralListItem ngl in listItems){	
				if (ngl.Response != null && ngl.Response.General_id == gi.Response.General_id){
					Utils.SetActive(ngl.gameObject , false);
					UnityEngine.Object.Destroy(ngl.gameObject);

					grid.Reposition();
					// The loop breaks right after Remove, so the enumerator never moves on after
					// the list has changed.
					listItems.Remove(ngl);
                    if (ParentViewer != null) //父组件消息通知
                    {
                        ParentViewer.gameObject.SendMessage(functionNameDeleteGeneral, gi.Response, SendMessageOptions.DontRequireReceiver);
                    }
					break;
				}
			}

            // After a deletion the first remaining general becomes the cached upgrade target,
            // which getSelectionGeneral reads.
            if (listItems.Count > 0 && listItems[0].Response != null)
            {
                GameCache.upgradeGeneralId = listItems[0].Response.General_id;
            }                        
		}
	}

    /// <summary>
    /// 更新 整个列表
    /// </summary>
    /// <param name="items"></param>
	public void UpdateItemList(List<IUpdateItem> items){
		Clear ();
		// A null or empty list leaves the grid empty and sends nothing to the parent; items of any
		// type other than General are ignored.
		if (items != null && items.Count > 0) {
			foreach(IUpdateItem item in items){
				if(item.GetUpdateItemType() == UpdateItemType.General){
                    NewGeneralListItem ngl = Inst(item as GeneralItem);
					listItems.Add(ngl);
				}
			}

            // The sort uses the GameObject names set in Inst, so lower cells come first and icons
            // named 9999 come last; for example, cell 3 comes before cell 7.
            listItems.Sort(SortByName);
            // The first general is reported to the parent as selected, and its checkbox is ticked
            // if it can be selected.
            OnSelectionGeneral(listItems[0]);
			grid.Reposition ();			

			//设置为选中状态
            if (listItems[0].IsCanSelection)
            {
                listItems[0].boxSelectoion.isChecked = true;
            }			
			
			//如果是武将背包的界面，手动添加一个武将背包
			if (this.sceneId == 60015 || this.sceneId == 60020)
			{
				// The bag entry is added after sorting, so it always ends up last in listItems.
				AddBag();
			}

            if (ParentViewer != null) //父组件消息通知
            {
                // The parent receives the whole list, bag entry included.
                ParentViewer.SendMessage("UpdateGeneralList", listItems, SendMessageOptions.DontRequireReceiver);
            }
		}
	}

	/// <summary>
    /// 排序规则
	/// </summary>
	/// <param name="a"></param>
	/// <param name="b"></param>
	/// <returns></returns>
    public static int SortByName(NewGeneralListItem a, NewGeneralListItem b)
    {
		return System.String.Compare(a.name, b.name);
    }
    

    /// <summary>
    /// 生成武将单元框
    /// </summary>
    /// <param name="general"></param>
    /// <returns></returns>
	private NewGeneralListItem Inst(GeneralItem general){
		GameObject go = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(5002));
        NewGeneralListItem ngl = go.GetComponentInChildren<NewGeneralListItem>();
		ngl.FunctionName = functionName;
		ngl.Response = general.Response;
		// A cell from 0 to 8 keeps its number in the name and any other cell becomes 9999, so cell
		// 4 gives "general - 4" and cell 12 gives "general - 9999".
		go.name = "general - " + ((general.Response.Cell >= 0 && general.Response.Cell < 9)? general.Response.Cell : 9999);
        // Selection messages go to the parent viewer's object when there is one, otherwise to this
        // list's own object.
        if (ParentViewer == null) { //不存在父组件
            ngl.MParnt = this.gameObject;              
        } else {
            ngl.MParnt = ParentViewer.gameObject;
            ngl.FunctionName = functionName;
        }
        // MParnt must already be set here, because this setter uses MParnt's transform as the
        // checkbox radio root, which makes all icons under one parent a single choice group.
        ngl.IsCanSelection = true;
		return ngl;
    }

    /// <summary>
    /// 添加武将背包
    /// </summary>
	void AddBag(){
		GameObject go = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(5002));
        NewGeneralListItem ngl = go.GetComponentInChildren<NewGeneralListItem>();
        if (ParentViewer == null) { //不存在父组件
            ngl.MParnt = this.gameObject;              
        } else {
            ngl.MParnt = ParentViewer.gameObject;
            ngl.FunctionName = functionName;
        }
        ngl.IsCanSelection = true;		 
		// The bag entry has no general data. IsBag makes it send OnActivatePackage without an
		// argument, and its null Response makes id lookups skip it.
		ngl.IsBag = true;
		ngl.FunctionName = "OnActivatePackage";
		ngl.Response = null;
        listItems.Add(ngl);
		grid.Reposition();
	}

    /// <summary>
    /// 获取当前武将列表中被选中的选项
    /// </summary>
    /// <returns></returns>
    private UICheckbox getSelectionGeneral(){
		// A zero upgradeGeneralId means no general is remembered, so the first child is used. A
		// match is returned only once, because the cached id is reset to 0.
		if(GameCache.upgradeGeneralId == 0){
			return getFirstGeneral();
		}
		foreach (NewGeneralListItem ngl in listItems) {
			if (ngl.Response.General_id == GameCache.upgradeGeneralId) {
				GameCache.upgradeGeneralId = 0;
                return ngl.GetComponent<UICheckbox>();
			}
		}
		return getFirstGeneral();
	}
	
	private UICheckbox getFirstGeneral(){
		Transform _agrid = grid.transform;
        List<Transform> _ts = new List<Transform>();
		int size = _agrid.GetChildCount();
		for(int i=0; i < size; i++)
		{
			_ts.Add(_agrid.GetChild(i));
		}
		// Children are sorted by name with UIGrid.SortByName, and the checkbox of the first one is
		// returned.
		_ts.Sort(UIGrid.SortByName);
		return _ts[0].GetComponent<UICheckbox>();
	}

    /// <summary>
    /// 计算是否被拖拽
    /// </summary>
    /// <param name="go"></param>
    public void OnDrop(GameObject go)
    {
        // Only a dropped GeneralListItemViewScript is forwarded, as SetGeneralToList, to the
        // parent. Every child is then asked to run CheckParent, whatever was dropped.
        GeneralListItemViewScript gli = go.GetComponent<GeneralListItemViewScript>();
        if (gli != null && ParentViewer != null)
        {
			ParentViewer.SendMessage ("SetGeneralToList" , gli , SendMessageOptions.DontRequireReceiver);
		}
		this.BroadcastMessage ("CheckParent" , SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// 根据武将id 显示气泡
    /// </summary>
    /// <param name="generalId"></param>
    /// <param name="message"></param>
    public void talk(int generalId, string message) {
        NewGeneralListItem talker = findGeneralListItem(generalId);
        if (talker != null)
        {
            Utils.SetActive(talkRoot, true);
            // The bubble is put under the speaking icon only to take a position 10 units in front
            // of it. It is then moved back under this list, keeping that world position without
            // following the icon afterwards.
            talkRoot.transform.parent = talker.gameObject.transform;
            talkRoot.transform.localPosition = new Vector3(0, 0, -10);
            labelTalk.text = message;
            talkRoot.transform.parent = this.transform;
            // The bubble starts at 1% of full size on x and y and grows to full scale over 0.3
            // seconds.
            Vector3 size = talkRoot.transform.localScale;
            size.x = 0.01f;
            size.y = 0.01f;
            talkRoot.transform.localScale = size;
            TweenScale ts = talkRoot.AddComponent<TweenScale>();
            ts.from = size;
            ts.to = Vector3.one;
            ts.duration = 0.3f;           
            ts.method = UITweener.Method.EaseInOut;

            // HideTalk runs 1.5 seconds later; it removes the TweenScale added here and then hides
            // the bubble.
            Invoke("HideTalk", 1.5f);
        }
    }

    void HideTalk() {
        TweenScale ts = talkRoot.GetComponent<TweenScale>();
        UnityEngine.Object.DestroyImmediate(ts);
        Utils.SetActive(talkRoot, false);
    }
}
