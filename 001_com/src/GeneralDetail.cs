/*
 * Shows one general's attribute panel and the items on its body slots. Assigning a non-null
 * Response runs Init, which loads the item prefab once, hands the same response to the attribute
 * display and then rebuilds the body cells. Each rebuild first destroys the item viewers already
 * in the cells, then places one new viewer per item in the cell matching that item's Index. IsSelf
 * decides where the items come from: PackageManager's items for the general's id, or the equipment
 * list carried in the response.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.package;
using com.think.data.cache.general;
using com.think.messages;

public class GeneralDetail : MonoBehaviour
{
    /// <summary>
    /// 显示器
    /// </summary>
    public GeneralAttributesScript generalAttribute;
    /// <summary>
    /// Indexed by each item's Index, so it must be at least as long as the highest index received.
    /// Cell 0 also gets the weapon sprite.
    /// </summary>
    public PackageItemCellViewScript[] bodyCells;
    private UnityEngine.Object prefabPackageItemData;
    /// <summary>
    /// 显示数据
    /// </summary>
    GeneralResponse response = null;
    #region 属性
    /// <summary>
    /// 显示数据
    /// </summary>
    public GeneralResponse Response
    {
        get { return response; }
        set
        {
            // A null value is stored but nothing is cleared or redrawn; the cells keep their last
            // contents.
            response = value;
            if (response != null)
            {
                Init();
            }
        }
    }
    /// <summary>
    /// 是否是自己的武将
    /// </summary>
    public bool IsSelf { get; set; }

    void Init()
    {
        // The prefab is fetched on the first Init only and reused by every later rebuild.
        if (prefabPackageItemData == null)
        {
            prefabPackageItemData = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_ITEM);
        }
        generalAttribute.GeneralAttribute = response;
        UpdateBodyPackage(response);
    }

    void UpdateBodyPackage(GeneralResponse general)
    {
        // The setter sets cell 0's sprite before the items are placed in the cells.
        bodyCells[0].SetSpriteName(getSpriteNameBodyWeaponBySoldiderType(general.Soldiers_type), false);
        List<BagResponse> lb = null;
        if (IsSelf)
        {
            var lmap = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
            UpdateBodyPackage(lmap.Bags);
        }
        else
        {
            lb = general.EquipmentOnBody;
            UpdateBodyPackage(lb);
        }
    }

    private string getSpriteNameBodyWeaponBySoldiderType(byte soldiers_type)
    {
        // Cavalry and crossbowman get the first sprite name; every other soldier type gets the
        // second.
        if (soldiers_type == (byte)Soldiers_type.CAVALRY || soldiers_type == (byte)Soldiers_type.CROSSBOWMAN)
        {
            return "10007";
        }
        return "10002";
    }

    void ClearPackage()
    {
        foreach (PackageItemCellViewScript cell in bodyCells)
        {
            // Only the first GeneralPackageItem under each cell is destroyed, and Unity's Destroy
            // takes effect at the end of the frame.
            var child = cell.GetComponentInChildren<GeneralPackageItem>();
            if (child != null)
            {
                Destroy(child.gameObject);
                cell.dataViewer = null;
            }
        }
    }


    public void UpdateBodyPackage(List<BagResponse> bags)
    {
        ClearPackage();
        if (bags != null)
        {
            foreach (BagResponse p in bags)
            {
                // An item's Index picks the cell, so Index 2 lands in bodyCells[2]; an Index
                // outside the array throws.
                var cell = bodyCells[p.Index];
                createPackageItemDataViewer(cell, p);
            }
        }
    }

    public void UpdateBodyPackage(List<GoodsItem> bags)
    {
        ClearPackage();
        if (bags != null)
        {
            foreach (GoodsItem p in bags)
            {
                var cell = bodyCells[p.Response.Index];
                createPackageItemDataViewer(cell, p.Response);
            }
        }
    }

    private GeneralPackageItem createPackageItemDataViewer(PackageItemCellViewScript picvs, BagResponse item)
    {
        // The cell must carry a UICheckbox, which is switched off once the cell holds an item.
        picvs.gameObject.GetComponent<UICheckbox>().enabled = false;
        GameObject go = Utils.getInst(picvs.gameObject, prefabPackageItemData);
        GeneralPackageItem bc = go.GetComponent<GeneralPackageItem>();
        bc.mParnt = this.gameObject.transform;
        bc.Response = item;
        return bc;
    }
    void OnGeneralAttribute()
    {
        // For the player's own general the copy held by GeneralManager is shown instead of the
        // response.
        var general = IsSelf ? GeneralManager.instance.GetGeneralById(response.General_id) : response;
        GeneralAttributeViewScript gav = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(SceneIndex.GENERAL_ATTRIBUTE);
        if (gav)
        {
            gav.Response = general;
        }
    }
    #endregion
}
