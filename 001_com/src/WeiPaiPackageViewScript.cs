/*
 * Runs the screen that shows a general's equipped ordnance slots (body) and the player's package
 * slots. _OnStart collects the cell scripts under tranBody and tranPackage, sorts each list by
 * name so that an entry's Index selects its cell, and requests the package bag. Full bag replies
 * arrive through Response and UpdateAll, while single changes arrive through
 * AddOrdnanceBagResponse and the Del methods. A filled cell holds an item view made from prfabes
 * and has its collider off, and the removal paths turn it back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.data.rule;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;
/// <summary>
/// 武将背包
/// </summary>
public class WeiPaiPackageViewScript : SceneViewer  , PlayerPropertyUpdater
{
    public Transform tranBody;
    public Transform tranPackage;
    /// <summary>
    /// Sorted by GameObject name; a response's Index is a position in this list, and itemsInBody[8]
    /// is the exclusive slot.
    /// </summary>
    private List<WeiPaiItemCellScript> itemsInBody;
    private List<WeiPaiItemCellScript> itemsInPackage;
	public UISlider sliderGeneralExp;
	/// <summary>
	/// Item view prefab fetched once in _OnStart and passed with a cell to Utils.getInst for each
	/// entry shown.
	/// </summary>
	private UnityEngine.Object prfabes;
	public UILabel labelName;
	public UILabel labelLv;
    public UILabel labelOrdnanceFragments;

    OrdnanceBagResponse currentOrdnanceBagResponse;
    public UILabel nextUnLockBodyOrdnance;
	public GameObject spriteZhuanShuEff;
	private PlayerOrdnanceBagResponse response;
	//背包
	private Dictionary<int,List<OrdnanceBagResponse>> generalOrdnanceList = new Dictionary<int, List<OrdnanceBagResponse>>();
	
	public GeneralResponse CurrentGeneral{get;set;}
    protected override void  _OnStart()
    {
        base._OnStart();
        if(MatrixViewScript.Exit)
        {
            MatrixViewScript.Instance.OnBack();
        }
		// Subscribes to fragment count changes, which arrive in UpdatePlayerProperty; _OnDisable
		// unsubscribes.
		PlayerManager.instance.Regist(Property.ordnance_fragments, this, true);
        itemsInBody = new List<WeiPaiItemCellScript>();
        //武将身上
        int count =  tranBody.childCount;
        for (int i = 0; i < count; i++)
        {
            WeiPaiItemCellScript cs = tranBody.GetChild(i).GetComponent<WeiPaiItemCellScript>();
            if (null != cs)
			{
                cs.ParentViewer = this;
                itemsInBody.Add(cs);
			}
        }
		//名称排序
		itemsInBody.Sort(SortByName);
        itemsInPackage = new List<WeiPaiItemCellScript>();
        //背包
        count = tranPackage.childCount;
        for (int i = 0; i < count; i++)
        {
            WeiPaiItemCellScript cs = tranPackage.GetChild(i).GetComponent<WeiPaiItemCellScript>();
            if (null != cs)
			{
                cs.ParentViewer = this;
                itemsInPackage.Add(cs);
			}
        }
		itemsInPackage.Sort(SortByName);
		prfabes = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_ITEM_PACKAGE);
		// UpdateAll places the entries of a reply whose Type is not 2 into package cells.
		RequestFactory.SendPlayerOrdnanceBagRequest(0, 0);
    }
    public static int SortByName(WeiPaiItemCellScript a, WeiPaiItemCellScript b) { return string.Compare(a.name, b.name); }

	/// <summary>
	/// Assigning a bag reply is what redraws the slots, through UpdateAll.
	/// </summary>
	public PlayerOrdnanceBagResponse Response
	{
		get{
			return response;
		}
		set{
			response = value;
            UpdateAll();
		}
	}
    /// <summary>
    /// Does nothing when the reply has no list. For Type 2 it first empties every body cell and
    /// locks body slots from Size on; only body cells are cleared before filling.
    /// </summary>
    private void UpdateAll()
    {
        if (response.PlayerOrdnanceBag != null)
        {
            if (response.Type == 2)
            {
                ClearBody();
                for (int i = 0; i < itemsInBody.Count; i++)
                {
                    WeiPaiItemCellScript cs = itemsInBody[i].GetComponent<WeiPaiItemCellScript>();
                    // Slots at or past Size are locked; the exclusive slot keeps the lock that the
                    // general's type gave it.
                    if (cs != null && !cs.IsExclusive)
                    {
                        cs.IsLock = i >= response.Size;
                    }
                }
                // The next-unlock label moves onto the first locked cell and shows Next_size.
                // Example: 9 body cells with Size 5 lock cells 5 to 8, except the exclusive one,
                // and put the label on cell 5.
                if (response.Size < itemsInBody.Count)
                {
                    Utils.SetActive(nextUnLockBodyOrdnance.gameObject, true);
                    nextUnLockBodyOrdnance.gameObject.transform.parent = itemsInBody[response.Size].gameObject.transform;
                    nextUnLockBodyOrdnance.gameObject.transform.localPosition = new Vector3(0, 10, -0.5f);
                    nextUnLockBodyOrdnance.text = response.Next_size;
                }
            }
            foreach (OrdnanceBagResponse res in response.PlayerOrdnanceBag)
            {
                /**是武将身上还是包里*/
                GameObject go = response.Type == 2 ? itemsInBody[res.Index].gameObject : itemsInPackage[res.Index].gameObject;

                GameObject go1 = Utils.getInst(go, prfabes);
                WeiPaiItemInfoScript wpis = go1.GetComponentInChildren<WeiPaiItemInfoScript>();
                wpis.Response = res;
                wpis.parentViewer = gameObject;
                
                WeiPaiItemCellScript wpcs = go.GetComponent<WeiPaiItemCellScript>();
                BoxCollider b = go.GetComponent<BoxCollider>();
                if (b)
                {
                    b.enabled = true;
                }

                // Occupied cells end with their collider off, which is why every removal path
                // turns it back on.
                go.GetComponent<BoxCollider>().enabled = false;

                 
                
                wpis.CellViewer = wpcs;
                wpcs.DataViewer = wpis;
                // A filled exclusive slot hides the exclusive-slot effect.
                if (res.Index == 8 && response.Type == 2)
                {
                    Utils.SetActive(spriteZhuanShuEff, false);
                }
            }
        }
    }
	/// <summary>
	/// Receives presses forwarded by item views. Entries without an exclusive general list open the
	/// common detail scene, and the others open the exclusive ordnance view.
	/// </summary>
	private void OnPressWeiPaiItem(OrdnanceBagResponse response)
	{
        if (response.OrdnanceDetail.Exclusive_general == null)
        {
            WeiPaiItemDetailScript wpids = SceneManager.loadScene<WeiPaiItemDetailScript>(60026);
            if (wpids)
            {
                wpids.Response = response;
            }
        }
        else
        {
			ExclusiveOrdnanceViewScript eovs = SceneManager.loadScene<ExclusiveOrdnanceViewScript>(60202);
			if(eovs)
			{
				eovs.SetOrdnanceBagResponse(response, true, true);
			}
        }
	}

    private void OnPressWeiPaiBodyItem(int index)
    {

    }
	/**删除 吞噬卦象 吞噬的是背包物品*/
	public void DelPlayerOrdnanceResponse(DeletePlayerOrdnanceResponse resp)
	{
		// ContainerType 0 selects the package list and any other value the body list.
		WeiPaiItemCellScript wpcis = resp.ContainerType == 0 ? itemsInPackage[resp.Index] : itemsInBody[resp.Index];
		BoxCollider b = wpcis.GetComponent<BoxCollider>();
        if (b)
        {
            b.enabled = true;
        }
        WeiPaiItemInfoScript wiis = wpcis.GetComponentInChildren<WeiPaiItemInfoScript>();
		// The view is destroyed only if it holds the deleted instance, so a cell already refilled
		// with another item keeps that item.
		if(wiis != null && wiis.Response.InstanceId == resp.InstanceId)
		{
			Utils.SetActive(wiis.gameObject, false);
			Destroy(wiis.gameObject);
			wpcis.DataViewer = null;
		}
	}
	/**删除 合成*/
	public void DelListPlayerOrdnanceResponse(ListDeletePlayerOrdnanceResponse response)
	{
		// Only package deletions are applied: the list and each entry must have ContainerType 0.
		if(response.ContainerType == 0)
		{
			foreach(DeletePlayerOrdnanceResponse resp in response.ListOrdnance)
			{
				if(resp.ContainerType == 0)
				{
					DelPlayerOrdnanceResponse(resp);
				}
			}
		}
	}
	/// <summary>
	/// Fills a cell for a new or changed entry. A view already in the cell is reused and just gets
	/// the new Response; otherwise one is created and linked to the cell both ways. The collider
	/// goes off in both cases.
	/// </summary>
	public void AddOrdnanceBagResponse(OrdnanceBagResponse ordnance)
	{
    GameObject wpcs = ordnance.ContainerType == 0 ? itemsInPackage[ordnance.Index].gameObject : itemsInBody[ordnance.Index].gameObject;
		BoxCollider b = wpcs.GetComponent<BoxCollider>();
        if (b)
        {
            b.enabled = false;
        }
        WeiPaiItemInfoScript wiis = wpcs.GetComponentInChildren<WeiPaiItemInfoScript>();
        if (wiis == null)
        {
              GameObject go = Utils.getInst(ordnance.ContainerType == 0 ? itemsInPackage[ordnance.Index].gameObject :itemsInBody[ordnance.Index].gameObject, prfabes);
              wiis = go.GetComponentInChildren<WeiPaiItemInfoScript>();
              wiis.Response = ordnance;
              wiis.parentViewer = gameObject;
              wiis.CellViewer = wpcs.GetComponent<WeiPaiItemCellScript>();
              wiis.CellViewer.DataViewer = wiis;
        }else
		{
			wiis.Response = ordnance;
		}
	}
	
	
    /**清空背包*/
    private void ClearPackage()
    {
        foreach (WeiPaiItemCellScript wpi in itemsInPackage)
        {
            DelWeiPaiByCell(wpi);
        }
    }
    public void DelWeiPaiByItem(WeiPaiItemInfoScript wpiis)
    {
        // Finds the cell from the item's own Response container and Index, not from where the view
        // currently hangs.
        WeiPaiItemCellScript wpcis = wpiis.Response.ContainerType == 0 ? itemsInPackage[wpiis.Response.Index] : itemsInBody[wpiis.Response.Index];
        BoxCollider b = wpcis.GetComponent<BoxCollider>();
        if (b)
        {
            b.enabled = true;
        }
        Utils.SetActive(wpiis.gameObject, false);
        Destroy(wpiis.gameObject);
        wpcis.DataViewer = null;
    }
    /// <summary>
    /// Removes whatever item view hangs under the cell, and turns the collider on even when the
    /// cell was already empty.
    /// </summary>
    public void DelWeiPaiByCell(WeiPaiItemCellScript wcis)
    {
        WeiPaiItemInfoScript wpis = wcis.GetComponentInChildren<WeiPaiItemInfoScript>();
        if (wpis)
        {
            
            Utils.SetActive(wpis.gameObject, false);
            Destroy(wpis.gameObject);
            wcis.DataViewer = null;
        }
        BoxCollider b = wcis.GetComponent<BoxCollider>();
        if (b)
        {
            b.enabled = true;
        }
    }
	/// <summary>
	/// Used before body cells are refilled, by UpdateAll for body replies and by OnActivateGeneral.
	/// </summary>
	private void ClearBody()
	{
        foreach (WeiPaiItemCellScript wpi in itemsInBody)
        {
            DelWeiPaiByCell(wpi);
        }
	}
    private void Arrangement()
    {
        OnBack();
        SceneManager.Instance.loadScene(50111);
    }
    private void OnHeCheng()
    {
        // Asks for confirmation before SendRequestHeCheng; no cancel handler is given.
        DialogManager.instance.OpenDialog("自动吞噬背包里的所有命格", gameObject, "SendRequestHeCheng", null);
    }
    private void OnOrdnanceRequst(WeiPaiItemInfoScript wiis)
    {
		wiis.gameObject.transform.parent = itemsInPackage[wiis.Response.Index].transform;
        wiis.gameObject.transform.localScale = new Vector3(1, 1, 1);
        wiis.gameObject.transform.localPosition = new Vector3(0, 0, 0);
    }
    private void SendRequestHeCheng()
    { 
        /**合成*/
        RequestFactory.SendPlayerOrdnanceRequest(6, 0, 0, 0, 0, false, 0, 0);
    }
    private void OnDuiHua()
    {
        SceneManager.Instance.loadScene(60027);
    }
    private void OnGeneralAttribute()
    {
        // Does nothing until OnActivateGeneral has set CurrentGeneral.
        if (CurrentGeneral != null)
        {
            GeneralAttributeViewScript gavs = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
            if (gavs)
            {
                gavs.Response = CurrentGeneral;
            }
        }
    }
    /**得到武将装备空格 不包括专属和口*/
    public WeiPaiItemCellScript getEmptyCellInGeneralBody()
    {
        // Returns the first cell in name order that is unlocked, empty and not slot 8, or null
        // when there is none.
        foreach (WeiPaiItemCellScript wpi in itemsInBody)
        {
            if (!wpi.IsLock && wpi.DataViewer == null && wpi.index != 8)
            {
                return wpi;
            }
        }
        return null;
    }
    /***背包装备里取空格**/
    public WeiPaiItemCellScript getEmptyCellInPackage()
    {
        // Returns the first empty package cell in name order, without checking locks; null means
        // every package cell is filled.
        foreach(WeiPaiItemCellScript wpi in itemsInPackage)
        {
            if(wpi.DataViewer == null)
            {
                return wpi;
            }
        }
        return null;
    }

    public WeiPaiItemInfoScript getTopLevelItem()
    {
        // Finds the highest-level item among unlocked, filled body cells. The comparison is
        // strict, so the earliest cell wins a tie and a level 0 item is never returned. Example:
        // levels 3, 5, 5 return the first level-5 item.
        WeiPaiItemCellScript topLevel = null;
        short topLevelShort = 0;
        foreach(WeiPaiItemCellScript wpi in itemsInBody)
        {
            if(!wpi.IsLock && wpi.DataViewer != null && wpi.DataViewer.Response.OrdnanceDetail.Level > topLevelShort)
            {
                topLevel = wpi;
                topLevelShort = (short)wpi.DataViewer.Response.OrdnanceDetail.Level;
            }
        }
        return topLevel != null ?topLevel.DataViewer : null;
    }
    /**返回名称一样的卦象 排除专属 排除自身*/
    public OrdnanceBagResponse IsFindType(OrdnanceBagResponse response, OrdnanceBagResponse currentResponse)
    {
        // Scans body cells with index below 8 for a non-exclusive item that shares an attribute
        // key with response, skipping items with currentResponse's OrdnanceId. The scan does not
        // stop at a match, so it returns the last match in name order, or null.
        OrdnanceBagResponse resp = null;
        foreach (WeiPaiItemCellScript t in itemsInBody)
        {
            if (t.index < 8)
            {
                WeiPaiItemInfoScript wiis = t.GetComponentInChildren<WeiPaiItemInfoScript>();
                if (wiis != null && !wiis.Response.OrdnanceDetail.__isset.exclusive_general && FindOrdnanceByKey(response, wiis.Response))
                {
                    if (currentResponse == null || wiis.Response.OrdnanceId != currentResponse.OrdnanceId)
                    {
						resp = wiis.Response;
                    }
                }
            }
        }
        return resp;
    }
    private bool FindOrdnanceByKey(OrdnanceBagResponse response, OrdnanceBagResponse response2)
    {
        // Returns true when the two entries share an attribute-map key, and false when either
        // entry or either map is null.
        if (response != null && response2 != null)
        {
            // The same instance counts as no clash, so an item never conflicts with itself.
            if(response.InstanceId == response2.InstanceId)
            {
                return false;
            }
            if (response.OrdnanceDetail.AttributeMap != null && response2.OrdnanceDetail.AttributeMap != null)
            {
                foreach (byte key1 in response.OrdnanceDetail.AttributeMap.Keys)
                {
                    foreach (byte key in response2.OrdnanceDetail.AttributeMap.Keys)
                    {
                        if (key1 == key)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
    /**放在要上阵的武将身上*/
    public void OnMoveOrdanceGeneral(WeiPaiItemInfoScript wpiis, WeiPaiItemCellScript wpics)
    {
        // The target cell's current item is left out of the clash check, so it can be replaced,
        // and exclusive items skip the check. On a clash a tip is shown and the item handed back;
        // otherwise the request names the cell index, container 2 and CurrentGeneral, which must
        // be set.
        OrdnanceBagResponse currentResponse = IsFindType(wpiis.Response, wpics.DataViewer == null ? null : wpics.DataViewer.Response);
        if (currentResponse == null || wpiis.Response.OrdnanceDetail.Exclusive_general != null)
        {
            RequestFactory.SendPlayerOrdnanceRequest(2, 0, wpiis.Response.InstanceId, (byte)wpics.index, 0, false, 2, CurrentGeneral.General_id);
        }
        else
        {
            SceneManager.Instance.AddTips("已经装备同类型卦象");
            wpiis.Back();
        }
    }
    public void OnMoveOrdanceGeneral_(WeiPaiItemInfoScript wpiis, WeiPaiItemCellScript wpics)
    {
        // Same steps as OnMoveOrdanceGeneral.
        OrdnanceBagResponse currentResponse = IsFindType(wpiis.Response, wpics.DataViewer == null ? null : wpics.DataViewer.Response);
        if (currentResponse == null || wpiis.Response.OrdnanceDetail.Exclusive_general != null)
        {
            RequestFactory.SendPlayerOrdnanceRequest(2, 0, wpiis.Response.InstanceId, (byte)wpics.index, 0, false, 2, CurrentGeneral.General_id);
        }
        else
        {
            SceneManager.Instance.AddTips("已经装备同类型卦象");
            wpiis.Back();
        }
    }
	/**激活一个新武将*/
	private void OnActivateGeneral(GeneralResponse general)
	{
        // Every body cell except the last in name order is unlocked, and itemsInBody[8] is then
        // set on its own.
        for (int i = 0; i < itemsInBody.Count - 1; i++)
        {
            WeiPaiItemCellScript wpcs1 = itemsInBody[i];
            if (wpcs1 != null)
            { 
                wpcs1.IsLock = false;
            }
        }
        // Slot 8 stays locked while General_type is below RuleManager's generalOrdnanceTrait, and
        // the effect sprite shows only when the slot is open. Example: a threshold of 4 and type 3
        // lock the slot and hide the effect.
        bool isUnLock = general.General_type < RuleManager.instance.generalOrdnanceTrait;
        itemsInBody[8].IsLock = general.General_type < RuleManager.instance.generalOrdnanceTrait;
        Utils.SetActive(spriteZhuanShuEff.gameObject, !isUnLock);
        CurrentGeneral = general;
        // Example: Exp 150 of 600 sets the slider to 0.25; with UpgradeNeedExp 0 the float
        // division gives infinity or NaN instead of throwing.
        sliderGeneralExp.sliderValue = (float)general.Exp / (float)general.UpgradeNeedExp;
        labelName.text = general.Name;
        labelName.color = Color_.GetTraitColor(general.General_type);
        labelLv.text = general.Level + "级";
        ClearBody();
        // Body items come from generalOrdnanceList when it holds this general; otherwise a body
        // bag request is sent and the reply arrives through Response.
        if (generalOrdnanceList.ContainsKey(general.General_id))
		{
			List<OrdnanceBagResponse> responses = generalOrdnanceList[general.General_id];
			foreach(OrdnanceBagResponse response in responses)
			{
				GameObject go = Utils.getInst(itemsInBody[response.Index].gameObject, prfabes);
				WeiPaiItemInfoScript wpis = go.GetComponentInChildren<WeiPaiItemInfoScript>();
				wpis.Response = response;
                if(response.Index == 8)
                {
                    Utils.SetActive(spriteZhuanShuEff.gameObject, false);
                }
			}
		}else{
			//取武将背包
                RequestFactory.SendPlayerOrdnanceBagRequest(2, general.General_id);
		}
        
    }
    public void UpdatePlayerProperty(Property p, System.Object value)
    {
        // Only the fragment count is shown; other properties are ignored.
        if (p == Property.ordnance_fragments)
        {
            labelOrdnanceFragments.text = Convert.ToString(value);
        }
    }
    protected override void _OnDisable()
    {
        PlayerManager.instance.Unregist(Property.ordnance_fragments, this);
        base._OnDisable();
    }
}
