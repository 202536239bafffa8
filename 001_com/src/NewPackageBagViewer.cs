/*
 * Lists the main bag's items as a grid of NewPackageItem_Bag slots and keeps the grid in step with
 * package updates. Because packageType starts at 1, _OnStart creates maxPackBoxNum empty slots,
 * then fills them from the cached PackageManager.instance.piPack or requests the bag. packageType
 * selects the tab. On tab 1 every slot stays visible and each item sits at its own Index. On tabs
 * 2 and 3 only items that pass IsPassItem are shown, and they are packed into the layout.
 * UpdateItem applies selected, removed and added events to the slots, and OperationBagItem turns
 * slot actions into package requests for currentGeneral.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.cache.package;
using UnityEngine;
using com.think.manager.dialog;

public class NewPackageBagViewer : SceneViewer, IPackageUpdater
{
    public UIPanel panelBag;
    public UIGrid grid;
    public GameObject objPrfabs;
    public UILabel labelPackageCell;
    /// <summary>
    /// Slots are only added by CreatePackageItem, in order, so a slot's position in this list
    /// equals its BagIndex.
    /// </summary>
    private List<NewPackageItem_Bag> items = new List<NewPackageItem_Bag>(PackageManager.maxPackBoxNum);
    /// <summary>
    /// The panel's starting position and clip range are saved so that switching tabs can scroll the
    /// list back to its start.
    /// </summary>
    private Vector3 vPanel;
    private Vector4 vPanelClip;
    private int packageType = 1;


    protected override void _OnStart()
    {
        base._OnStart();
        vPanel = panelBag.transform.localPosition;
        vPanelClip = panelBag.clipRange;
        if (packageType == 1)
        {
            InitPackage();
        }
        // With no cached main bag, op code 1 is sent. The slots stay empty until an ITEM_PACKAGE
        // SELECTED update with OwnerUserID 0 reaches UpdateItem.
        if (PackageManager.instance.piPack == null)
        {
            RequestFactory.GetPackageOperation(1, 0, 0, 0,-1);
        }
        else
        {
            InitPackageBags(PackageManager.instance.piPack);
        }
    }

    private void InitPackage()
    {
        for (int i = 0; i < PackageManager.maxPackBoxNum; i++)
        {
            CreatePackageItem(null, i);
        }
    }

    private void OnPackage(int keyEvent)
    {
        // Choosing the tab that is already shown does nothing. Any other tab resets the scroll and
        // refills all slots.
        if (packageType != keyEvent)
        {
            packageType = keyEvent;
            panelBag.transform.localPosition = vPanel;
            panelBag.clipRange = vPanelClip;
            InitPackageBags(PackageManager.instance.piPack);
        }
    }

    public GeneralResponse currentGeneral { get; set; }
    private void OnActivateGeneral(NewGeneralListItem general)
    {
        currentGeneral = general.Response;
    }

    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.ITEM_PACKAGE)
        {
            if (type == UpdateType.SELECTED)
            {
                PackageItem pi = item as PackageItem;
                // Only the main bag, which has owner 0, triggers a refill. Packages that belong to
                // generals are ignored here.
                if (pi.OwnerUserID == 0)
                {
                    InitPackageBags(pi);
                }
            }
        }
        else if (item.GetUpdateItemType() == UpdateItemType.ITEM_GOODS)
        {
            if (type == UpdateType.SELECTED)
            {
                if (items.Count > 0)
                {
                    BagResponse response = (item as GoodsItem).Response;
                    if (IsPassItem(response))
                    {
                        // A selected item replaces the slot that holds the same InstanceID so that
                        // its labels redraw. An item that is in no slot is ignored.
                        for (int i = 0, imax = items.Count; i < imax; i++)
                        {
                            if (items[i].Response != null)
                            {
                                if (items[i].Response.InstanceID == response.InstanceID)
                                {
                                    items[i].Response = response;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (type == UpdateType.REMOVED)
            {
                if (items.Count > 0)
                {
                    BagResponse response = (item as GoodsItem).Response;
                    // On the full-bag tab the slot is emptied in place by Index; on filtered tabs
                    // the matching slot is emptied and hidden.
                    if (packageType == 1)
                    {
                        // On tab 1 the slot is found directly by Index, so Index must lie between
                        // 0 and items.Count - 1.
                        items[response.Index].Response = null;
                    }
                    else
                    {
                        if (IsPassItem(response))
                        {
                            for (int i = 0, imax = items.Count; i < imax; i++)
                            {
                                if (items[i].Response != null)
                                {
                                    if (items[i].Response.InstanceID == response.InstanceID)
                                    {
                                        Utils.SetActive(items[i].gameObject, false);
                                        items[i].Response = null;
                                        break;
                                    }
                                }
                            }
                            grid.Reposition();
                        }
                    }
                }
            }
            else if (type == UpdateType.ADDED)
            {
                BagResponse response = (item as GoodsItem).Response;
                // Only main-bag items, those with GeneralID 0, are placed. Items added to a
                // general's body are ignored by this grid.
                if (response.GeneralID == 0)
                {
                    if (packageType == 1)
                    {
                        items[response.Index].Response = response;
                    }
                    else
                    {
                        if (IsPassItem(response))
                        {
                            // On a filtered tab the item goes into the first empty slot.
                            for (int i = 0, imax = items.Count; i < imax; i++)
                            {
                                // For example, if slots 0 to 2 are filled, the new item goes into
                                // slot 3 and that slot is shown again.
                                if (items[i].Response == null)
                                {
                                    items[i].Response = response;
                                    Utils.SetActive(items[i].gameObject, true);
                                    break;
                                }
                            }
                            grid.Reposition();
                        }
                    }
                }
            }
            // Shows the used count over the unlocked cap, for example "12/40". This reads piPack,
            // so the main bag must be cached by the time an item event arrives.
            labelPackageCell.text = PackageManager.instance.piPack.Bags.Count + "/" + PackageManager.PlayerBagUnLoackMaxNum;
        }
    }

    private void OnZhengLi()
    {
        RequestFactory.GetPackageOperation(5, 0, 0, 0,-1);
    }

    /// <summary>
    /// 初始化背包物品
    /// </summary>
    /// <param name="pi"></param>
    private void InitPackageBags(PackageItem pi)
    {
        if (packageType == 1)
        {
            // InitList(true) shows and clears every slot, and then each item is put back at its
            // own Index.
            InitList(true);
            for (int i = 0, imax = pi.Bags.Count; i < imax; i++)
            {
                BagResponse bag = pi.Bags[i].Response;
                items[bag.Index].Response = bag;
            }
        }
        else
        {
            // All slots are hidden and cleared. Each passing item is then shown in the slot at its
            // position in pi.Bags, and the skipped slots stay hidden so that Reposition closes the
            // gaps.
            InitList(false);
            for (int i = 0, imax = pi.Bags.Count; i < imax; i++)
            {
                BagResponse bag = pi.Bags[i].Response;
                if (IsPassItem(bag))
                {
                    Utils.SetActive(items[i].gameObject, true);
                    items[i].Response = bag;
                }
            }
        }
        grid.Reposition();
        labelPackageCell.text = PackageManager.instance.piPack.Bags.Count + "/" + PackageManager.PlayerBagUnLoackMaxNum;
    }

    public void UpdateUnLock()
    {
        //人物包裹
        if (packageType == 1)
        {
            // Slots are only ever unlocked here, never locked again. Slot i opens once i is below
            // the cap: raising the cap from 40 to 45 unlocks slots 40 to 44. Only tab 1 is
            // updated.
            for (int i = 0, imax = items.Count; i < imax; i++)
            {
                if (items[i].IsLock)
                {
                    items[i].IsLock = i >= PackageManager.PlayerBagUnLoackMaxNum;
                }
            }
        }
    }

    private bool IsPassItem(BagResponse bag)
    {
        // && binds tighter than ||. Tab 1 accepts every item, tab 2 accepts only SingleGoodsType
        // 1, and tab 3 accepts only SingleGoodsType 3.
        return packageType == 1 || bag.ItemDetail.SingleGoodsType == 1 && packageType == 2 || bag.ItemDetail.SingleGoodsType == 3 && packageType == 3;
    }

    private void CreatePackageItem(BagResponse bag, int index)
    {
        GameObject inst = Utils.getInst(grid.gameObject, objPrfabs);
        // When the clone fails, no slot is added for this index.
        if (inst)
        {
            NewPackageItem_Bag comp = inst.GetComponent<NewPackageItem_Bag>();
            // With MParnt pointing here, the slot's SendMessage to "OperationItem" reaches the
            // method of that name below.
            comp.MParnt = gameObject;
            comp.Response = bag;
            // IsLock is assigned after Response, so the lock visuals decide how an empty slot
            // looks. Slots at or beyond the unlocked cap start locked.
            comp.IsLock = index >= PackageManager.PlayerBagUnLoackMaxNum;
            comp.BagIndex = (short)index;
            items.Add(comp);
        }
    }

    private void InitList(bool isActivate)
    {
        if (items.Count > 0)
        {
            for (int i = 0, imax = items.Count; i < imax; i++)
            {
                Utils.SetActive(items[i].gameObject, isActivate);
                items[i].Response = null;
            }
        }
    }

    private void OperationItem(BagResponse response)
    {
        // Reached by SendMessage from a slot. It opens scene 60008 and hands that scene this
        // viewer and the item.
        ItemDetailViewScript comp = SceneManager.loadScene<ItemDetailViewScript>(60008);
        if (comp)
        {
            comp.NewPackageBag = this;
            comp.Response = response;
        }
    }
    public void UpdateItemList(List<IUpdateItem> items){}

    internal void OperationBagItem(int keyEvent, BagResponse bagResponse)
    {
        // Every action needs a selected general; without one, the call does nothing.
        if(currentGeneral == null)return;
        switch (keyEvent)
        {
            case 1:
                RequestFactory.GetPackageOperation(6, currentGeneral.General_id,bagResponse.InstanceID,bagResponse.Index,-1);
                break;
            case 2:
                wear(bagResponse, currentGeneral);
                break;
            case 4:
                bool isExist = false;
                // The request is sent and the slot is emptied right away, without waiting for
                // the server reply.
                for(int i=0;i<items.Count;i++){
                    // The slot is matched by InstanceID, not by Index. On tab 1 the emptied slot
                    // stays visible; on filtered tabs it is hidden.
                    if(items[i].Response != null && bagResponse.InstanceID == items[i].Response.InstanceID){
                        RequestFactory.GetPackageOperation(3, currentGeneral.General_id,items[i].Response.InstanceID,items[i].Response.Index,-1);
                        Utils.SetActive(items[i].gameObject, packageType == 1);
                        items[i].Response = null;
                        isExist = true;
                        break;
                    }
                }
                if (isExist)
                {
                    grid.Reposition();
                }
                break;
            case 5:
                // The item id is stored in GameCache.upgradeItemId before scene 60020 loads, and
                // then this viewer closes.
                GameCache.upgradeItemId = bagResponse.ItemDetail.ItemId;
                SceneManager.loadScene(60020);

                OnBack();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Applies the same vocation check as NewItemDetailViewer.wear and sends op code 4 for
    /// currentGeneral when it passes.
    /// </summary>
    private void wear(BagResponse bagResponse, GeneralResponse currentGeneral)
    {
        bool flag = true;
        if (bagResponse.ItemDetail.__isset.requiedVocation)
        {
            string[] array = bagResponse.ItemDetail.RequiedVocation.Split(new char[] { ',' });
            int num = array.Length;
            flag = false;
            for (int i = 0; i < num; i++)
            {
                byte b = byte.Parse(array[i]);
                if (b == currentGeneral.Soldiers_type)
                {
                    flag = true;
                    break;
                }
            }
        }
        if (flag)
        {
            RequestFactory.GetPackageOperation(4, currentGeneral.General_id, bagResponse.InstanceID, bagResponse.Index,-1);
        }
        else
        {
            DialogManager.instance.OpenMessage("职业不符,请选择合适武器");
        }
    }
    private void AddCell()
    {
    }

    private void OnToShop()
    {
        // Loads scene 60044 and then closes this viewer.
        SceneManager.loadScene(60044);
        OnBack();
    }
}
