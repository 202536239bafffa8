/*
 * Keeps a grid of general list item views in step with general data pushed by GeneralManager,
 * which it registers with in Start and leaves in OnDestroy. UpdateItemList rebuilds every item and
 * then runs initList. UpdateItem adds, modifies or deletes a single entry. Each change repositions
 * the grid and may tell ParentViewer through SendMessage. The lookup, hide and wake methods match
 * items by General_id or General_instance_id and act only on the first match. initList applies
 * scene-dependent extras: a bag entry, a preselected checkbox and disabled dragging.
 */
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.messages;
using UnityEngine;

/// <summary>
/// 类:生物列表
/// </summary>
public class GeneralsListScript : ComponentViewer, IDroppable, IUpdater
{
    /// <summary>
    /// Holds the views made by Inst and AddBag. The bag entry has a null Response, which is why
    /// every lookup checks Response before reading its ids.
    /// </summary>
    private System.Collections.Generic.List<GeneralListItemViewScript> listItems = new System.Collections.Generic.List<GeneralListItemViewScript>();

    public UIDraggablePanel dragPanel;
    public UIGrid grid;
    public GameObject talkRoot;
    public UILabel labelTalk;

    /// <summary>
    /// When nonzero, initList copies this into SceneId. Inst also reads it directly while items are
    /// being built.
    /// </summary>
    public int __sceneId;
    /// <summary>
    /// 功能名称
    /// </summary>
    public string functionName = "OnActivateGeneral";

    /// <summary>
    /// 功能名称(删除生物)
    /// </summary>
    public string functionNameDeleteGeneral = "OnDeleteGeneral";

    void Start()
    {
        GeneralManager.instance.regist(this);
    }
    void OnDestroy()
    {
        GeneralManager.instance.unregist(this);
    }

    //清空表
    void Clear()
    {
        // The true argument includes inactive children, so items hidden by Hide are destroyed as
        // well. Each item is deactivated first because Destroy only takes effect at the end of the
        // frame.
        GeneralListItemViewScript[] givss = grid.GetComponentsInChildren<GeneralListItemViewScript>(true);
        if (givss != null)
        {
            foreach (GeneralListItemViewScript givs in givss)
            {
                Utils.SetActive(givs.gameObject, false);
                Destroy(givs.gameObject);
            }
        }
        listItems.Clear();
    }

    /// <summary>
    /// 获得当前生物大小
    /// </summary>
    /// <returns></returns>
    public int GetGeneralSize()
    {
        return listItems.Count;
    }

    public void Hide(GeneralResponse general)
    {
        if (general != null)
            Hide(general.General_id);
    }

    /// <summary>
    /// The item stays in listItems while hidden, so Wake can bring it back. Reposition lets the
    /// grid close the gap it leaves.
    /// </summary>
    public void Hide(int generalId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_id == generalId)
            {
                Utils.SetActive(givs.gameObject, false);
                grid.Reposition();
                break;
            }
    }

    /// <summary>
    /// Same as Hide, but matches the per-instance id rather than General_id.
    /// </summary>
    public void HideByInstanceId(int generalInstanceId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_instance_id == generalInstanceId)
            {
                Utils.SetActive(givs.gameObject, false);
                grid.Reposition();
                break;
            }
    }

    public void Wake(GeneralResponse general)
    {
        if (general != null)
            Wake(general.General_id);
    }

    /// <summary>
    /// Reactivates the first item whose General_id matches. If none matches, nothing changes.
    /// </summary>
    public void Wake(int generalId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_id == generalId)
            {
                Utils.SetActive(givs.gameObject, true);
                grid.Reposition();
                break;
            }
    }

    public void WakeByInstanceId(int generalInstanceId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_instance_id == generalInstanceId)
            {
                Utils.SetActive(givs.gameObject, true);
                grid.Reposition();
                break;
            }
    }

    /// <summary>
    /// Returns the Response of the first matching item, or null when there is no match. The bag
    /// entry is never matched.
    /// </summary>
    public GeneralResponse findGeneral(int generalId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_id == generalId)
            {
                return givs.Response;
            }
        return null;
    }

    public GeneralListItemViewScript findGeneralListItem(int generalId)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_id == generalId)
            {
                return givs;
            }
        return null;
    }
    /// <summary>
    /// The general argument is dereferenced, so it must not be null. If no item matches, nothing
    /// changes.
    /// </summary>
    public void UpdateGeneral(GeneralResponse general)
    {
        foreach (GeneralListItemViewScript givs in listItems)
        {
            if (givs.Response != null && givs.Response.General_id == general.General_id)
            {
                givs.Response = general;
                grid.Reposition();
                break;
            }
        }
    }

    /// <summary>
    /// Matching uses old's id. After the swap, the item is found by replaced's id.
    /// </summary>
    public void Replace(GeneralResponse old, GeneralResponse replaced)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            if (givs.Response != null && givs.Response.General_id == old.General_id)
            {
                givs.Response = replaced;
                grid.Reposition();
                break;
            }
    }

    /// <summary>
    /// ADD builds a view from item as a GeneralItem without checking its type. MODIFY only acts on
    /// GENERAL_NORMAL items. DELETE removes the matching view and then selects listItems[0] through
    /// GameCache.upgradeGeneralId.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (UpdateType.ADD == type)
        {
            GeneralListItemViewScript givs = Inst(item as GeneralItem);
            listItems.Add(givs);
            grid.Reposition();
        }
        else if (UpdateType.MODIFY == type)
        {
            // Items of other update types are ignored for modification.
            if (UpdateItemType.GENERAL_NORMAL == item.GetUpdateItemType())
            {
                GeneralItem general = item as GeneralItem;
                foreach (GeneralListItemViewScript givs in listItems)
                {
                    if (givs.Response != null && givs.Response.General_id == general.Response.General_id)
                    {
                        givs.Response = general.Response;
                        grid.Reposition();
                        //通知更新
                        if (ParentViewer != null)
                            ParentViewer.SendMessage("UpdateGeneral", general, SendMessageOptions.DontRequireReceiver);
                        break;
                    }
                }
            }
        }
        else if (UpdateType.DELETE == type)
        {
            GeneralItem general = item as GeneralItem;
            foreach (GeneralListItemViewScript givs in listItems)
            {
                if (givs.Response != null && givs.Response.General_id == general.Response.General_id)
                {
                    Utils.SetActive(givs.gameObject, false);
                    Destroy(givs.gameObject);
                    grid.Reposition();
                    // Removing from listItems inside the foreach is only valid because the loop
                    // breaks right away. Iterating further after Remove would throw.
                    listItems.Remove(givs);
                    if (ParentViewer != null)
                        ParentViewer.gameObject.SendMessage(functionNameDeleteGeneral, general.Response, SendMessageOptions.DontRequireReceiver);     //删除生物
                    break;
                }
            }
            //更新完卡片后，处理选中第一个
            if (listItems.Count > 0 && listItems[0].Response != null)
                GameCache.upgradeGeneralId = listItems[0].Response.General_id;
        }
    }

    public void UpdateItemList(System.Collections.Generic.List<IUpdateItem> items)
    {
        // The list is always cleared, even when items is null or empty. In that case initList and
        // the parent notification do not run.
        Clear();
        if (items != null && items.Count > 0)
        {
            foreach (IUpdateItem item in items)
            {
                // Only GENERAL_NORMAL items get a view. Any other type is skipped.
                if (UpdateItemType.GENERAL_NORMAL == item.GetUpdateItemType())
                {
                    GeneralListItemViewScript givs = Inst(item as GeneralItem);
                    listItems.Add(givs);
                }
            }
            grid.Reposition();
            // Runs after all items are added, because AddBag appends after them and the selection
            // and drag settings scan the complete list.
            initList();
            if (ParentViewer != null)
                ParentViewer.SendMessage("UpdateGeneralList", listItems, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// 初始化生物列表
    /// </summary>
    void initList()
    {
        if (__sceneId != 0)
            this.SceneId = __sceneId;  // 场景ID

        // For two listed scene ids, a bag entry is appended after the generals.
        if (sceneId == 60015 || sceneId == 60020)    //增加背包图标
        {
            AddBag();
        }
        // No item is preselected when the scene id is 0 or one listed id. Otherwise
        // getSelectionGeneral picks one and checks it.
        if (sceneId != 0 && sceneId != 60036)
        {
            //设置列表被选中的生物
            UICheckbox selection = getSelectionGeneral();
            selection.isChecked = true;
        }

        // For these listed scenes, dragging is turned off for every entry, including the bag.
        if (sceneId == 60007 ||
            sceneId == 60015 ||
            sceneId == 60020 ||
            sceneId == 60025 ||
            sceneId == 60036 ||
            sceneId == 60037 ||
            sceneId == 60041 ||
            sceneId == 60118 ||
            sceneId == 60204 ||
            sceneId == 60602)
        {
            foreach (GeneralListItemViewScript givs in listItems)
                givs.SkipDragSelf = true;
        }
    }

    /// <summary>
    /// Builds a view under the grid from a prefab key combining GENERAL_LIST_ITEM_TRAIT1 and the
    /// general's General_type. The caller adds it to listItems.
    /// </summary>
    private GeneralListItemViewScript Inst(GeneralItem general)
    {
        GameObject ggi = Utils.getInst(grid.gameObject, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + general.Response.General_type));
        GeneralListItemViewScript givs = ggi.GetComponentInChildren<GeneralListItemViewScript>();
        givs.generalList = this;
        if (ParentViewer != null)
            givs.EventReceiver = ParentViewer.gameObject;
        givs.FunctionName = functionName;

        givs.Response = general.Response;
        // Two of the listed ids are compared with __sceneId and two with sceneId.
        givs.IsActivateLv = __sceneId == 60037 ||
                            sceneId == 60118 ||
                            __sceneId == 60036 ||
                            sceneId == 60020;
        UICheckbox uc = ggi.GetComponentInChildren<UICheckbox>();
        uc.eventReceiver = ggi;
        // Items sharing a radioButtonRoot act as one radio group, so checking one unchecks the
        // others under that root.
        if (ParentViewer != null)
            uc.radioButtonRoot = ParentViewer.transform;
        else
            uc.radioButtonRoot = base.transform;
        return givs;
    }

    /// <summary>
    /// GameCache.upgradeGeneralId names a preferred general. It is reset to 0 once found, but left
    /// unchanged when not found. The fallback is the first active child.
    /// </summary>
    private UICheckbox getSelectionGeneral()
    {
        //没有设置指定的生物,选中第一个部落成员
        if (GameCache.upgradeGeneralId == 0)
            return getFirstGeneral();

        //设置了指定生物,则找到所属的部落成员
        foreach (GeneralListItemViewScript givs in listItems)
        {
            if (givs.Response != null && givs.Response.General_id == GameCache.upgradeGeneralId)
            {
                GameCache.upgradeGeneralId = 0;
                return givs.GetComponent<UICheckbox>();
            }
        }

        //没有找指定的生物,选中第一个部落成员
        return getFirstGeneral();
    }

    /// <summary>
    /// Collects the grid's active children and sorts them by name, the same comparer UIGrid uses.
    /// Index 0 therefore gives the first visible entry. If no child is active, list[0] throws.
    /// </summary>
    private UICheckbox getFirstGeneral()
    {
        Transform trans = grid.transform;

        System.Collections.Generic.List<Transform> list = new System.Collections.Generic.List<Transform>();
        for (int i = 0, imax = trans.GetChildCount(); i < imax; ++i)
        {
            if (trans.GetChild(i).gameObject.activeSelf)
                list.Add(trans.GetChild(i));
        }

        list.Sort(UIGrid.SortByName);
        return list[0].GetComponent<UICheckbox>();
    }

    /// <summary>
    /// 增加背包图标
    /// </summary>
    private void AddBag()
    {
        // The bag uses the base prefab key, with no General_type added.
        GameObject ggi = Utils.getInst(grid.gameObject, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1));
        GeneralListItemViewScript givs = ggi.GetComponentInChildren<GeneralListItemViewScript>();
        givs.IsBag = true;
        if (ParentViewer != null)
            givs.EventReceiver = ParentViewer.gameObject;
        givs.FunctionName = "OnActivatePackage";
        // The bag entry has no Response, so loops reading givs.Response.General_id over listItems
        // skip entries whose Response is null.
        givs.Response = null;
        listItems.Add(givs);
        UICheckbox uc = ggi.GetComponentInChildren<UICheckbox>();
        uc.eventReceiver = ggi;
        if (ParentViewer != null)
            uc.radioButtonRoot = ParentViewer.transform;
        // The bag starts unchecked, so it never takes the preselection.
        uc.isChecked = false;
        grid.Reposition();
    }

    /// <summary>
    /// Passing true enables dragging for every entry, and false disables it.
    /// </summary>
    public void setDragDropable(bool enable)
    {
        foreach (GeneralListItemViewScript givs in listItems)
            givs.SkipDragSelf = !enable;
    }

    /// <summary>
    /// Any object dropped here triggers the CheckParent broadcast. The parent is only told when the
    /// dropped object carries a GeneralListItemViewScript.
    /// </summary>
    public void OnDrop(GameObject go)
    {
        GeneralListItemViewScript givs = go.GetComponent<GeneralListItemViewScript>();
        if (givs != null && ParentViewer != null)
        {
            ParentViewer.SendMessage("SetGeneralToList", givs, SendMessageOptions.DontRequireReceiver);
        }

        BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);
    }

    //拖动结束
    void OnEndMove()
    {
        // Runs when a drag ends and reactivates the grid's game object.
        Utils.SetActive(grid.gameObject, true);
    }

    /// <summary>
    /// If generalId has no item, nothing is shown.
    /// </summary>
    public void talk(int generalId, string message)
    {
        GeneralListItemViewScript gsv = findGeneralListItem(generalId);
        if (gsv != null)
        {
            Utils.SetActive(talkRoot, true);

            // Parenting to the item and zeroing localPosition puts the bubble on the item.
            // Reparenting to this transform keeps that world position, so the bubble is not moved
            // or destroyed with the item.
            talkRoot.transform.parent = gsv.gameObject.transform;
            talkRoot.transform.localPosition = new Vector3(0, 0, -10f);
            labelTalk.text = message;

            talkRoot.transform.parent = this.transform;

            // The bubble grows from 0.01 to full scale over 0.3 seconds and is hidden 1.5 seconds
            // after the call.
            Vector3 scal = talkRoot.transform.localScale;
            scal.x = 0.01f;
            scal.y = 0.01f;
            talkRoot.transform.localScale = scal;
            TweenScale ts = talkRoot.AddComponent<TweenScale>();
            ts.from = scal;
            ts.to = Vector3.one;
            ts.duration = 0.3f;
            ts.method = UITweener.Method.EaseInOut;
            Invoke("HideTalk", 1.5f);
        }
    }
    void HideTalk()
    {
        // Removing the TweenScale lets the next talk add a fresh tween starting from the small
        // scale.
        TweenScale ts = talkRoot.GetComponent<TweenScale>();
        DestroyImmediate(ts);
        Utils.SetActive(talkRoot, false);
    }
}
