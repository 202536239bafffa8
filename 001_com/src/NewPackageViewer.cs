/*
 * Shows the current general's equipped items in body cells beside the main bag panel and sends
 * each package update to one side or the other. OnActivateGeneral redraws the cells at once for
 * the first or the same general. For a different general it plays an animation, and EndMove
 * redraws when that animation finishes. Body cells are filled from the general's cached
 * PackageItem, or a request is sent for it. spriteCanAddItem marks each empty body part for which
 * the main bag holds equipment. UpdateItem sends updates about the current general to the cells
 * and updates with owner or GeneralID 0 to packageBag.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache;
using UnityEngine;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.ui.package2;
using com.think.manager.dialog;
using com.think.messages;
public class NewPackageViewer : SceneViewer, IPackageUpdater
{
    public PackageItemCellViewScript[] cells;
    public UISprite[] spriteCanAddItem;
    public NewGeneralAttribute generalAttribute;
    public PackageBag packageBag;
    public GameObject objPrfabsItem;
    public TweenPosition[] tweenGeneralUpdateAni;
    public TweenPosition[] tweenGeneralUpdateAni2;
    private bool isInit = false;
    private String functioName = "EndMove";
    private String switchItemTip = "木有可更换的装备";
    public GeneralResponse currentGeneral { get; set; }
    protected override void _OnAwake()
    {
        base._OnAwake();
        // Each cell's Index is its body part, which is the value that BodyPart and Response.Index
        // are compared against.
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Index = i;
            cells[i].ItemType = 1;
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        if (PackageManager.instance.piPack == null)
        {
            RequestFactory.GetPackageOperation(1, 0, 0, 0,-1);
        }
    }

    private void OnActivateGeneral(GeneralResponse general)
    {
        // The attribute panel switches to the new general straight away, even when the cell redraw
        // waits for the animation.
        if (currentGeneral == null || currentGeneral.General_id == general.General_id)
        {
            currentGeneral = general;
            UpdateBodyPackage(general);
        }
        else
        {
            currentGeneral = general;
            UpdateGeneramAi(true);
        }
        generalAttribute.Response = currentGeneral;
    }

    private void UpdateBodyPackage(GeneralResponse general)
    {
        for (int i = 0, imax = cells.Length; i < imax; i++)
        {
            // All cells are cleared first, and cell 0's sprite is chosen from the soldier type.
            cells[i].Response = null;
        }
        cells[0].SetSpriteName(getSpriteNameBodyWeaponBySoldiderType(general.Soldiers_type),false);
        PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
        if (pi != null && pi.Bags != null)
        {
            UpdateBodyPackage(pi);
        }
        else
        {
            // Op code 0 is sent for the general. The cells stay empty until an ITEM_PACKAGE update
            // with that owner id reaches UpdateItem.
            RequestFactory.GetPackageOperation(0, general.General_id, 0, 0,-1);
        }
    }

    private string getSpriteNameBodyWeaponBySoldiderType(byte soldiers_type)
    {
        // Soldier types 5 and 6 use sprite "10007"; every other type uses "10002".
        if(soldiers_type == 5 || soldiers_type==6)
            return "10007";
        return "10002";
    }

    private void UpdateBodyPackage(PackageItem pi)
    {
        if (pi != null && pi.Bags != null)
        {
            List<int> indexList = new List<int>() { 0,1,2,3,4,5 };
            // All markers are hidden first, and SetBodyCellCanAdd then turns back on the ones
            // still needed.
            for (int i = 0, imax = spriteCanAddItem.Length; i < imax; i++)
            {
                Utils.SetActive(spriteCanAddItem[i].gameObject, false);
            }
            foreach (GoodsItem item in pi.Bags)
            {
                // The item's Index is used directly as the cell position, so it must be below
                // cells.Length.
                int index = item.Response.Index;
                cells[index].Response = item.Response;
                indexList.Remove(item.Response.Index);
            }
        }
		SetBodyCellCanAdd();
    }

	private void SetBodyCellCanAdd()
	{
        if (PackageManager.instance.piPack != null)
		{
            for (int i = 0, imax = PackageManager.instance.piPack.Bags.Count; i < imax; i++)
			{
                BagResponse response = PackageManager.instance.piPack.Bags[i].Response;
                // A marker shows for a body part when the main bag holds a Type 1 item for that
                // part and the cell has no dataViewer. BodyPart must index both arrays.
                if (response.Type==1 && cells[response.ItemDetail.BodyPart].dataViewer == null)
                {
                    Utils.SetActive(spriteCanAddItem[response.ItemDetail.BodyPart].gameObject, true);
                }
			}
		}
	}
	
    /// <summary>
    /// 打开背包
    /// </summary>
    /// <param name="keyEvent">其他 1，使用 2，强化 3</param>
    public void OnOpenPackage(int keyEvent)
    {
        // Sets the bag tab and plays the panel tweens forward. ClosePackageBag plays the same
        // tweens backward.
        packageBag.PackageType = keyEvent;
        for (int i = 0; i < tweenGeneralUpdateAni2.Length; i++)
        {
            tweenGeneralUpdateAni2[i].Play(true);
        }
    }

    public void ClosePackageBag()
    {
        for (int i = 0; i < tweenGeneralUpdateAni2.Length; i++)
        {
            tweenGeneralUpdateAni2[i].Play(false);
        }
    }

    //打开武将属性界面
    private void OnGeneralAttribute()
    {
        if (currentGeneral != null)
        {
            // currentGeneral is refreshed from GeneralManager before attribute scene 60038 opens.
            GeneralResponse general = GeneralManager.instance.GetGeneralById(currentGeneral.General_id);
            currentGeneral = general;
            GeneralAttributeViewScript comp = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
            if (comp)
            {
                comp.Response = currentGeneral;
            }
        }
    }
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.ITEM_PACKAGE)
        {
            PackageItem pi = item as PackageItem;
            //当前武将包裹
            if (currentGeneral != null && pi.OwnerUserID == currentGeneral.General_id)
            {
                UpdateBodyPackage(pi);
            }
            //主包
            else if (pi.OwnerUserID == 0)
            {
                packageBag.UpdateItem(item, type);
            }
        }
        else if (item.GetUpdateItemType() == UpdateItemType.ITEM_GOODS)
        {
            GoodsItem goodsItem = item as GoodsItem;
            //当前武将包裹
            if (currentGeneral != null && goodsItem.Response.GeneralID == currentGeneral.General_id)
            {
                // ADDED fills the cell at Index and hides its marker. SELECTED refreshes the item
                // already shown. REMOVED only drops the cell's dataViewer reference.
                int index = goodsItem.Response.Index;
                if (type == UpdateType.ADDED)
                {
                    cells[index].Response = goodsItem.Response;
                    Utils.SetActive(spriteCanAddItem[index].gameObject, false);
                }
                else if (type == UpdateType.SELECTED)
                {
                    if (cells[index].dataViewer != null)
                    {
                        cells[index].dataViewer.Response = goodsItem.Response;
                    }
                }
                else if (type == UpdateType.REMOVED)
                {
                    if (cells[index].dataViewer != null)
                    {
                        cells[index].dataViewer = null;
                    }
                }
            }
            //主包
            else if (goodsItem.Response.GeneralID == 0)
            {
                packageBag.UpdateItem(item, type);
            }
        }

		// Markers are recomputed after every update, whichever branch ran.
		SetBodyCellCanAdd();
    }

    private void AddItem(PackageCell cell, BagResponse bag)
    {
        if (cell.dataViewer != null)
        {
            cell.dataViewer = null;
        }
        // A fresh prefab copy goes into the cell. MParnt is set before Response because Init reads
        // it.
        GameObject inst = Utils.getInst(cell.gameObject, objPrfabsItem);
        NewPackageItem comp = inst.GetComponent<NewPackageItem>();
        comp.MParnt = gameObject;
        comp.Response = bag;
        cell.dataViewer = comp;
    }

    /// <summary>
    /// 选中包裹对象
    /// </summary>
    /// <param name="npi"></param>
    private void OnActivatePackageItem(PackageItemCellViewScript npi)
    {
        bool IsExistence = false;
        if (PackageManager.instance.piPack != null)
		{
            for (int i = 0, imax = PackageManager.instance.piPack.Bags.Count; i < imax; i++)
			{
                BagResponse response = PackageManager.instance.piPack.Bags[i].Response;
                // Any main-bag item whose BodyPart equals the cell's Index opens the bag on tab 2.
                // When there is none, a tip is shown.
                if (response.ItemDetail.BodyPart == npi.Index)
                {
                    IsExistence = true;
                    break;
                }
			}
		}
		
        if (IsExistence)
        {
            OnOpenPackage(2);
        }
        else
        {
            SceneManager.AddTips(switchItemTip);
        }
    }

    private void OnActivatePackageItem(PackageItemDataViewScript npi)
    {
        if (npi.Response != null)
        {
            // General is assigned before Response, and then the bag opens on tab 2 next to the
            // detail view.
            NewItemDetailViewer comp = SceneManager.loadScene<NewItemDetailViewer>(60240);
            if (comp)
            {
                comp.General = currentGeneral;
                comp.Response = npi.Response;
                OnOpenPackage(2);
            }
        }
    }
    public void UpdateItemList(List<IUpdateItem> items) { }

    void EndMove(TweenPosition tween)
    {
        // Called when tween 0 finishes. The cells are redrawn, and then the tweens play backward
        // with eventReceiver cleared, so finishing the reverse play does not call EndMove again.
        UpdateBodyPackage(currentGeneral);
        UpdateGeneramAi(false);
    }

    private void UpdateGeneramAi(bool isOpen)
    {
        if (isOpen)
        {
            tweenGeneralUpdateAni[0].eventReceiver = gameObject;
            tweenGeneralUpdateAni[0].callWhenFinished = functioName;
        }
        else
        {
            tweenGeneralUpdateAni[0].eventReceiver = null;
        }
        for (int i = 0; i < tweenGeneralUpdateAni.Length; i++)
        {
            tweenGeneralUpdateAni[i].Play(isOpen);
        }
    }
    public bool OperationItem(OperationType opType,BagResponse item)
    {
        // Returns false without a general or when the bag is full; otherwise it returns true after
        // sending the request or loading scene 60020.
        if(currentGeneral==null) return false;
        if (opType == OperationType.Event_Use)
        {
            RequestFactory.GetPackageOperation(6, currentGeneral.General_id,item.InstanceID,item.Index,-1);
        }
        else if (opType == OperationType.Event_Off)
        {
            int num = PackageManager.instance.piPack.Bags.Count;
            // For example, 40 bag items with a cap of 40 blocks unequipping and shows a tip.
            if (num < PackageManager.PlayerBagUnLoackMaxNum)
            {
                RequestFactory.GetPackageOperation(2, currentGeneral.General_id, item.InstanceID, item.Index,-1);
            }
            else
            {
                SceneManager.Instance.AddTips("背包已满");
                return false;
            }
        }
        else if (opType == OperationType.Event_Up)
        {
            GameCache.upgradeItemId = item.ItemDetail.ItemId;
            SceneManager.loadScene(60020);
            OnBack();
        }
        return true;
    }

    /// <summary>
    /// 穿装备
    /// </summary>
    /// <param name="item"></param>
    /// <param name="general"></param>
    public bool wear(BagResponse item, GeneralResponse general)
    {
        // Returns true only when the vocation check passes and op code 4 is sent. The check is the
        // same comma-separated byte list used in the other wear methods.
        bool flag = true;
        if (item.ItemDetail.__isset.requiedVocation)
        {
            string[] array = item.ItemDetail.RequiedVocation.Split(new char[] { ',' });
            int num = array.Length;
            flag = false;
            for (int i = 0; i < num; i++)
            {
                byte b = byte.Parse(array[i]);
                if (b == general.Soldiers_type)
                {
                    flag = true;
                    break;
                }
            }
        }
        if (flag)
        {
            RequestFactory.GetPackageOperation(4, general.General_id, item.InstanceID, item.Index, -1);
            return true;
        }
        else
        {
            DialogManager.instance.OpenMessage("职业不符,请选择合适武器");
        }
        return false;
    }
}
