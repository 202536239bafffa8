/*
 * Shows the player's package as a grid of slot cells filtered by category, and keeps those cells
 * in step with package updates. Setting PackageType activates the bag. On the first set it saves
 * the clip panel's position and clip range and builds one cell per box slot; on later sets it
 * restores that saved scroll state. It then copies every bag entry from PackageManager into the
 * cell at the entry's Index and shows only the cells the category allows. UpdateItem later either
 * clears all item views and reloads the whole package, or sets or clears a single cell by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.ui.package2;
using com.think.data.cache;
using com.think.data.cache.package;
using com.think.messages;
public class PackageBag:MonoBehaviour
{
	public TweenPosition bagRemove;
    public UIGrid gridPackage;
    public GameObject prefabPackageItemCell;
    public GameObject prefabPackageItemData;
    public UISprite spritePackageTypeIcon;
    public TweenPosition tweenMove;
    public UIPanel panelList;
    /// <summary>
    /// One entry per box slot, addressed by BagResponse.Index; created once in InitPackage and
    /// reused by every later PackageType set.
    /// </summary>
    private PackageItemCellViewScript[] packageCells;
    public NewPackageViewer MParnt;
    private Vector3 v3Panel;
    private Vector4 v4Panel;
    /// <summary>
    /// Becomes true after the first PackageType set, so cells are built only once and later sets
    /// restore the saved panel state instead.
    /// </summary>
    private bool isInit = false;
    private int packageType = 0;
    private string packName="pack-00"; 
    public int PackageType
    {
        set
        {
            Utils.SetActive(this.gameObject, true);
            packageType = value;
            if (!isInit)
            {
                v3Panel = panelList.transform.localPosition;
                v4Panel = panelList.clipRange;
                InitPackage();
                isInit = true;
            }
            else
            {
                panelList.transform.localPosition = v3Panel;
                panelList.clipRange = v4Panel;
            }
            UpdatePackageBag(PackageManager.instance.piPack);  
            // Type 1 shows every cell; any other type hides them all first and then reveals only
            // occupied cells that match.
            InitPackageListByType(packageType == 1);
            // The icon name is 10711 plus the type, e.g. type 2 gives "10713".
            spritePackageTypeIcon.spriteName = Convert.ToString(10711 + packageType);
        }
    }	
	/// <summary>
	/// Key event 1 hides the bag and asks the parent viewer to close it; other keys do nothing.
	/// </summary>
	private void OnPackageOperation(int keyEvent)
	{
		if(1 == keyEvent)
		{
            Utils.SetActive(this.gameObject, false);				
			MParnt.ClosePackageBag();  
		}
	}
	private void EndMove(TweenPosition tw)
	{
		// Detaches this object as the tween's receiver before hiding the bag.
		tw.eventReceiver = null;
		Utils.SetActive(this.gameObject, false);	
	}	
    private void InitPackage()
    {
        // Each cell gets its slot index and an empty item type. Its radio root is this bag, so
        // only one cell stays checked. It is locked when its index is at or past
        // PlayerBagUnLoackMaxNum.
        packageCells = new PackageItemCellViewScript[PackageManager.maxPackBoxNum];
        for (int i = 0; i < PackageManager.maxPackBoxNum; i++)
        {       
            GameObject items = Utils.getInst(gridPackage.gameObject, prefabPackageItemCell);                        
            UICheckbox checkbox = items.GetComponent<UICheckbox>();
            checkbox.radioButtonRoot = gameObject.transform; 
            PackageItemCellViewScript pc = items.GetComponent<PackageItemCellViewScript>();
            items.name = "pack-"+i; 
            pc.Index = i;
            pc.ItemType = 0;
            pc.IsLock = (i >= PackageManager.PlayerBagUnLoackMaxNum);
            packageCells[i] = pc;
        }
        gridPackage.Reposition();
    }
    /// <summary>
    /// Copies each bag entry's response into the cell at that entry's Index. A null package leaves
    /// the cells untouched; an Index outside 0..maxPackBoxNum-1 would throw.
    /// </summary>
    private void UpdatePackageBag(PackageItem pi)
    {
        if (pi != null)
        {
            for (int i = 0,iLen = pi.Bags.Count;i<iLen; i++)
            {
                BagResponse br = pi.Bags[i].Response;
                packageCells[br.Index].Response = br;
            }
        }
    }
    private void InitPackageListByType(bool isActivate)
    {        
        for (int i = 0, iLen = packageCells.Length; i < iLen; i++)
        {
            Utils.SetActive(packageCells[i].gameObject, isActivate);
        }
        //依次判断是否显示
        if (packageType != 1 && PackageManager.instance.piPack != null)
        {                    
            // Only slots that hold a bag entry are tested, so empty cells stay hidden for every
            // type other than 1.
            for (int i = 0, iLen = PackageManager.instance.piPack.Bags.Count; i < iLen; i++)
            {               
                int index = PackageManager.instance.piPack.Bags[i].Response.Index;
                if (IsCanPass(packageCells[index]))
                {                    
                    Utils.SetActive(packageCells[index].gameObject, true);
                }                                    
            }
        }
        gridPackage.Reposition();
            
    }
    /// <summary>
    /// Type 1 accepts any cell. Type 2 needs response Type 1. Types 3 and 4 need SingleGoodsType 1
    /// and 3 respectively. Any other type rejects everything. Cells without an item view fail types
    /// 2 to 4.
    /// </summary>
    private bool IsCanPass(PackageItemCellViewScript cells)
    {      
        switch (packageType)
        {
            case 1:
                return true;               
            case 2:
                return cells.dataViewer!=null&&cells.dataViewer.Response.Type == 1;       
            case 3:
                return cells.dataViewer != null && cells.dataViewer.Response.ItemDetail.SingleGoodsType == 1;
            case 4:
                return cells.dataViewer != null && cells.dataViewer.Response.ItemDetail.SingleGoodsType == 3;
            default:
                return false;                    
        }
    }
    /// <summary>
    /// Clears every cell's item view before a full package refresh. Cells without an item view
    /// are skipped.
    /// </summary>
    private void InitList(bool isActivate)
    {
        int iLen = packageCells.Length;
        if (iLen > 0)
        {
            for (int i = 0; i < iLen; i++)
            {
                if (packageCells[i].dataViewer != null)
                {
                    Utils.SetActive(packageCells[i].dataViewer.gameObject, isActivate);
                }
                // Assigned for every cell, so after this loop no cell holds an item view.
                packageCells[i].dataViewer = null;
            }
        }
    }
    /// <summary>
    /// PACKAGE updates clear all item views and then reload every entry. GOODSBOX updates touch
    /// only the cell at the item's Index: they clear its response on REMOVE and set it otherwise.
    /// Other update item types are ignored.
    /// </summary>
    public void UpdateItem(IUpdateItem item, com.think.data.cache.UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.PACKAGE)
        {
            PackageItem pi = item as PackageItem;
            InitList(false);
            UpdatePackageBag(pi);
        }
        //更新物品
        else if (item.GetUpdateItemType() == UpdateItemType.GOODSBOX)
        {
            BagResponse br = (item as GoodsItem).Response;
            if (type == com.think.data.cache.UpdateType.REMOVE)
            {
                packageCells[br.Index].Response = null;
            }
            else {                                
                packageCells[br.Index].Response = br;
            }          
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {

    }
}
