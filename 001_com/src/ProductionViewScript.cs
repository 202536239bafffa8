/*
 * Drives the equipment forging and wash screen. It lists equipment from either the shared bag or a
 * selected general's bag, tracks the selected item, and keeps the info panel's material counts and
 * wash-cost text current. When no bag data is cached it only sends a package request, and the list
 * is drawn once bag changes reach UpdateItem. UpdateItem sends whole-bag changes to UpdatePackage,
 * which reselects the item matching GameCache.upgradeItemId or falls back to the first entry.
 * Single-item changes update material counts, and this refresh waits 1.5 seconds while a wash
 * effect plays.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache;

/// <summary>
/// 锻造界面脚本
/// </summary>

public class ProductionViewScript : SceneViewer, IPackageUpdater {

    private const int xilianshiID = 1408;   //洗炼石ID

    #region 元素属性

    public ProductionItemInfoScript itemInfo;   // 道具信息

    public IntensifyEquipUpdateScript equipUpdate;  // 道具列表

    public GameObject packageItem;  // 背包物品预置

    public UIGrid grid; // 背包网格

    /// <summary>
    /// Null means the shared bag (owner id 0) is on screen; UpdateItem uses this to decide which
    /// bag changes to apply.
    /// </summary>
    private GeneralResponse currentGeneral; // 当前武将

    public UILabel labelCostTip;	//洗炼消耗提示文本

    /// <summary>
    /// The item selected for forging or washing; incoming goods changes are matched against its
    /// InstanceID.
    /// </summary>
    private BagResponse currentBag; // 当前物品

    /// <summary>
    /// The running effect instance. While it is non-null, no second effect or delayed refresh is
    /// started.
    /// </summary>
    private GameObject objProdunction;

    public UICheckbox[] checkBox;	// 批量洗炼属性列表按钮

    public GameObject[] lockBG; // 批量洗炼属性列表按钮

    public GameObject parentEffect; // 特效父物体
    public GameObject prefabEffect; // 洗炼特效

    /// <summary>
    /// Holds the changed item until the delayed UpdateProductionItemInfo applies it.
    /// </summary>
    private BagResponse tempProductionBag; //临时装备

    #endregion 

    #region 初始化

    /// <summary>
    /// Requests the full player bag only when no shared-bag data is cached yet.
    /// </summary>
    protected override void _OnStart() {

        base._OnStart();

        if (PackageManager.instance.piPack == null || PackageManager.instance.piPack.Bags == null) {

            RequestFactory.GetPackageOperation(1, 0, 0, 0, -1);   //请求玩家全部背包
        }

    }
    #endregion

    #region 事件操作
    //获取物品数量
    public int GetItemNum(int itemId) {
        // Adds up Nums over every stack with this item id, because one item can fill several bag
        // slots; stacks of 3 and 5 give 8. Returns 0 without a bag.
        int m_itemNum = 0;
        if (PackageManager.instance.piPack != null) {
            if (PackageManager.instance.piPack.Bags.Count > 0) {
                foreach (var goodItem in PackageManager.instance.piPack.Bags) {
                    if (goodItem.Response.ItemId == itemId) {
                        m_itemNum += goodItem.Response.Nums;
                    }
                }
            }
        }

        return m_itemNum;
    }

    //激活显示武将
    private void OnActivateGeneral(GeneralResponse general) {

        // Clears the list and the selection before the general's bag loads, so items from the
        // previous bag are not shown while a request is pending.
        currentGeneral = general;
        equipUpdate.Refresh(null);  //刷新装备背包

        currentBag = null;
        itemInfo.ItemDetail = null;

        // Uses this general's cached bag if present; otherwise requests it by general id, and the
        // list fills when the change arrives.
        PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);

        if (pi != null && pi.Bags != null) {

            UpdatePackage(pi);

        } else {

            RequestFactory.GetPackageOperation(0, general.General_id, 0, 0, -1);

            itemInfo.ItemDetail = null;

        }

    }

    //显示当前武将详细
    private void OnGeneralAttribute() {
        if (currentGeneral != null) {
            // The current general goes to the attribute view only if loadScene returned a live
            // component.
            GeneralAttributeViewScript gavs = this.SceneManager.loadScene<GeneralAttributeViewScript>(60038);
            if (gavs) {
                gavs.Response = currentGeneral;
            }
        }
    }

    //激活显示背包
    private void OnActivatePackage() {

        // Clearing currentGeneral makes UpdateItem accept bag changes for owner id 0.
        currentBag = null;
        currentGeneral = null;

        equipUpdate.Refresh(null);  //刷新装备背包

        itemInfo.ItemDetail = null;

        // A missing or empty shared bag triggers a request; if piPack itself is null, nothing is
        // drawn or requested.
        if (PackageManager.instance.piPack != null) {

            if (PackageManager.instance.piPack.Bags == null || PackageManager.instance.piPack.Bags.Count == 0) {

                RequestFactory.GetPackageOperation(1, 0, 0, 0, -1);   //请求玩家全部背包

            } else {
                UpdatePackage(PackageManager.instance.piPack);
            }

        }

    }

    //更新当前包裹信息
    private void UpdatePackage(PackageItem pi) {

        // Records whether the item matching GameCache.upgradeItemId is still present in this bag.
        bool isUpdate = false;

        List<BagResponse> equipList = new List<BagResponse>();

        if (pi != null && pi.Bags != null) {

            foreach (GoodsItem item in pi.Bags) {

                // Only Type 1 entries go into the equipment list, but the selection check below
                // runs for every entry.
                if (item.Response.Type == 1) {

                    equipList.Add(item.Response);   //获取所有装备

                }

                // If several entries carry that item id, the last one in the loop becomes the
                // selection.
                if (item.Response.ItemDetail.ItemId == GameCache.upgradeItemId) {

                    itemInfo.ItemDetail = item.Response.ItemDetail; //设置选中物品强化详情

                    currentBag = item.Response;

                    isUpdate = true;

                }

            }

            // When the remembered item is gone, the first bag entry is selected with the wash
            // buttons reset; an empty bag selects nothing.
            if (!isUpdate) {    //当前强化的物品被删除时

                //选择第一个

                if (pi.Bags.Count > 0) {

                    OnSelectItem(pi.Bags[0].Response, true);

                } else {

                    OnSelectItem(null);

                }

            }

        }

        // The list is refreshed with whatever was collected, including an empty list.
        equipUpdate.Refresh(equipList);

    }

    // 选择物品
    public void OnSelectItem(BagResponse bag) {

        // A null item, or one whose wash base has IsOpen 0, resets the wash buttons and clears the
        // panel. A different instance than the one shown only clears the panel, so the old item's
        // details disappear.
        if (bag == null || (bag.ItemDetail != null && bag.ItemDetail.EquipWashBase != null && bag.ItemDetail.EquipWashBase.IsOpen == 0)) {

            itemInfo.ResetPosXiLian();  //按钮恢复原位置

            itemInfo.UnlockXiLian(false);   //按钮开启锁

            itemInfo.ShowUnlockXiLian(false);   //按钮显示锁

            itemInfo.ItemDetail = null;     //已开启洗炼属性

        } else if (bag != null && itemInfo.ItemDetail != null && bag.InstanceID != itemInfo.ItemDetail.InstanceID) {
            itemInfo.ItemDetail = null;     //已开启洗炼属性
        }

        this.currentBag = bag;

        //获取合成素材数量
        if (this.currentBag != null) {

            ItemDetailResponse itemDetailResponse = this.currentBag.ItemDetail;
            //服务器已经对素材数量一并下发
            if (itemDetailResponse.Material == null) {
                RequestFactory.GetEquipmentSynthesizeRequest(0, this.currentBag.InstanceID);
            } else {
                itemInfo.ItemDetail = itemDetailResponse;
                itemInfo.UpdateMaterialNum();
            }

            if (itemInfo != null) {
                // The wash view receives the detail even while material data is still outstanding.
                itemInfo.ItemDetailXiLianResponse = itemDetailResponse;
            }
        }

        // The cost tip is refreshed on every selection, including a null one.
        UpdateCostTip();

    }

    // 选择物品
    public void OnSelectItem(BagResponse bag, bool m_reset) {

        // With m_reset the wash buttons are reset first, even for items the one-argument overload
        // would leave untouched.
        if (m_reset) {

            itemInfo.ResetPosXiLian();  //按钮恢复原位置

            itemInfo.UnlockXiLian(false);   //按钮开启锁

            itemInfo.ShowUnlockXiLian(false);   //按钮显示锁

        }

        OnSelectItem(bag);

    }

    //洗炼
    public void OnXiLianItem(BagResponse m_response) {

        // Unlike OnSelectItem, this changes only the wash detail and the single list cell, leaving
        // material counts and the panel's item detail as they are.
        this.currentBag = m_response;

        //获取合成素材数量
        if (this.currentBag != null) {

            ItemDetailResponse itemDetailResponse = this.currentBag.ItemDetail;

            if (itemInfo != null) {
                itemInfo.ItemDetailXiLianResponse = itemDetailResponse;
            }
        }

        if (equipUpdate != null) {
            equipUpdate.RefreshSingle(currentBag);
        }

    }

    #endregion

    #region 背包更新
    public void UpdateItem(IUpdateItem item, UpdateType type) {    //背包属性更新

        if (type == UpdateType.CHANGE) {   //物品属性变更

            if (item.GetUpdateItemType() == UpdateItemType.BAG) {

                PackageItem pi = item as PackageItem;

                // Bag changes apply only to the bag on screen: owner 0 when no general is
                // selected, otherwise the selected general's id.
                if ((currentGeneral == null && pi.OwnerUserID == 0) || (currentGeneral != null && pi.OwnerUserID == currentGeneral.General_id)) {   //当前武将背包或公共区域背包

                    UpdatePackage(pi);  //更新当前背包信息

                }

            } else if (item.GetUpdateItemType() == UpdateItemType.GOODS) {

                GoodsItem gi = item as GoodsItem;

                equipUpdate.RefreshSingle(gi.Response); //气泡信息

                bool isShowEffect = false;

                // For the selected instance, the same item id refreshes the info at once. A
                // different item id means the instance now holds another item, so an effect is
                // spawned and the refresh waits 1.5 seconds.
                if (currentBag != null && currentBag.InstanceID == gi.Response.InstanceID) {

                    tempProductionBag = gi.Response;

                    if (currentBag.ItemDetail.ItemId == gi.Response.ItemDetail.ItemId) {  // 操作的是当前物品
                        UpdateProductionItemInfo();

                    } else {
                        // If an effect is already running, the change is still stored above but no
                        // new timer starts; the pending refresh uses the latest stored item.
                        if (objProdunction == null) {
                            objProdunction = Utils.getInst(parentEffect, prefabEffect);
                            isShowEffect = true;
                            Invoke("UpdateProductionItemInfo", 1.5f);
                        }
                    }

                }

                // While an effect is pending, counts are left to the delayed refresh; otherwise
                // the changed item's total goes to its matching material slot.
                if (!isShowEffect && itemInfo != null && itemInfo.ItemDetail != null && itemInfo.ItemDetail.Material != null) {  //锻造成功时，背包添加和更新物品

                    UpdateProductionItemAttribute(gi.Response);

                }

            }

        } else if (type == UpdateType.ADD) {   //物品增加

            // Added goods may be materials, so their count is refreshed as well.
            GoodsItem gi = item as GoodsItem;

            UpdateProductionItemAttribute(gi.Response);
        }

    }

    public void UpdateItemList(List<IUpdateItem> items) {

    }

    #endregion

    #region 更新合成信息

    /// <summary>
    /// Invoked by name from UpdateItem, so renaming it silently breaks the delayed call. It applies
    /// the stored item first, then removes the effect so a new one can start.
    /// </summary>
    private void UpdateProductionItemInfo() {
        if (tempProductionBag != null) {
            //更新当前装备数量
            OnSelectItem(tempProductionBag, false);
            UpdateProductionItemAttribute(tempProductionBag);
            tempProductionBag = null;
        }

        if (objProdunction != null) {
            Utils.SetActive(objProdunction, false);
            Destroy(objProdunction);
            objProdunction = null;
        }
    }

    /// <summary>
    /// 刷新当前素材属性
    /// </summary>
    /// <param name="response"></param>
    private void UpdateProductionItemAttribute(BagResponse response) {
        //更新当前道具
        if (itemInfo != null && itemInfo.ItemDetail != null && itemInfo.ItemDetail.Material != null) {

            // Finds the first material slot whose MaterialId equals the changed item id and writes
            // the total from GetItemNum across all stacks.
            for (int i = 0; i < itemInfo.ItemDetail.Material.MaterialList.Count; i++) {

                MaterialResponse res = itemInfo.ItemDetail.Material.MaterialList[i];

                if (res.MaterialId == response.ItemId) {
                    itemInfo.SetMaterialNum(i, GetItemNum(response.ItemId));
                    itemInfo.UpdateMaterialTip();
                    break;
                }
            }
        }
    }

    /// <summary>
    ///  设置单个洗炼数据
    /// </summary>
    public void AffterXiLianAffterEffect(BagResponse m_bag) {
        // Lets the info panel finish its post-wash step before the new wash data reaches the panel
        // and the list cell.
        if (itemInfo != null) {

            itemInfo.AffterXiLianAffterEffect();
        }

        OnXiLianItem(m_bag);

    }

    /// <summary>
    /// 更新洗炼石提示信息
    /// </summary>
    /// <returns></returns>
    public void UpdateCostTip() {
        // Free washes left today take priority. With none left, the label switches to the
        // one-stone cost text, and the compare avoids rewriting an unchanged label.
        int washNum = (int)PlayerManager.instance.GetProperty(Property.wash_free_num);
        if (washNum > 0) {
            labelCostTip.text = "亲，今日你还剩" + washNum + "次免费洗炼";
        } else if (string.Compare(labelCostTip.text, "本次洗练花费1个洗练石") != 0) {
            labelCostTip.text = "本次洗练花费1个洗练石";
        }
    }


    #endregion

    #region 批量洗炼

    /// <summary>
    /// 重置批量洗炼按钮
    /// </summary>
    private void UpdateCheckButton() {

        for (int i = 0; i < 3; i++) {

            if (!checkBox[i].gameObject.activeInHierarchy) {

                checkBox[i].gameObject.SetActive(true);

            }

            if (checkBox[i].isChecked) {

                checkBox[i].isChecked = false;

            }

            if (lockBG[i].activeInHierarchy) {

                lockBG[i].SetActive(false);

            }

        }
    }

    #endregion
}
