/*
 * Shows one general's specialty panel together with the player's gold, exploit and fragment
 * counts. Setting Response does three things: it moves the two spriteYou markers under the
 * checkbox and attribute panel for the general's Specialty_type, it highlights that attribute, and
 * then it either requests package data (when PackageManager has none) or calls InitView. InitView
 * hands mIIs the general id and the rule-list entry at generalSpecialtyType. OnGeneralSpecialty
 * changes only the highlighted specialty. _OnStart registers with PlayerManager and
 * GeneralManager, and _OnDestroy unregisters. OnSelectionGeneral opens an MJGeneralViewScript,
 * whose choice returns through OnActivateGeneral.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.data.rule;
using com.think.messages;



public class MJViewScript : SceneViewer, IPackageUpdater, IUpdater, PlayerPropertyUpdater
{
    /// <summary>
    /// Holds the current GeneralResponse; the Response property reads and writes it through this
    /// script.
    /// </summary>
    public MiJiGeneralAttributeUpdateScript MJResponse;

    public UILabel labelGold, labelExploit, labelMiJi;
    public UISprite[] spriteYou;
    public UICheckbox[] checkAts;
    public SAlphaScript[] tranAttribute;
    public TweenScale[] tweemAttribute;

    public MiJiItemScript mIIs;

    private List<MiJiItem> mjList;
    /// <summary>
    /// Stays false until the first Response set, so there is no earlier highlight to undo on that
    /// first set.
    /// </summary>
    private bool isInit;
    /// <summary>
    /// Zero-based index into checkAts, tranAttribute, tweemAttribute and mjList, so each of those
    /// needs an entry for every specialty type.
    /// </summary>
    private int generalSpecialtyType;

    public GeneralResponse Response
    {
        get { return MJResponse.Response; }
        set
        {
            MJResponse.Response = value;
            // On later sets, the marker is taken out of the old attribute's widget list and that
            // attribute is dimmed before the marker moves.
            if (isInit)
            {
                if (tranAttribute[generalSpecialtyType].wids.Contains(spriteYou[1]))
                {
                    tranAttribute[generalSpecialtyType].wids.Remove(spriteYou[1]);
                }

                SetAttributeAlpha(false, generalSpecialtyType);
            }
            generalSpecialtyType = value.Specialty_type;
            // Each marker is reparented first, so the position set next is relative to its new
            // parent.
            spriteYou[0].transform.parent = checkAts[generalSpecialtyType].transform;
            spriteYou[0].transform.localPosition = new Vector3(-60, 15, -0.04f);
            spriteYou[1].transform.parent = tranAttribute[generalSpecialtyType].transform;
            spriteYou[1].transform.localPosition = new Vector3(-384, 25, -0.04f);
            // Adds the marker to the current attribute's widgets. The block at 145 removes it
            // again when the general changes.
            tranAttribute[generalSpecialtyType].wids.Add(spriteYou[1]);
            checkAts[generalSpecialtyType].isChecked = true;
            spriteYou[1].transform.localScale = new Vector3(56f, 56f, 1f);
            SetAttributeAlpha(true, generalSpecialtyType);
            isInit = true;

            // With no package data, a package request is sent and InitView is skipped. The view is
            // then built by a later call, such as the package-change branch of UpdateItem.
            if (PackageManager.instance.piPack == null)
            {
                RequestFactory.GetPackageOperation(1, 0, 0, 0, -1);
                return;
            }
            InitView();
        }
    }

    /// <summary>
    /// The current attribute gets alpha 1 and its scale tween played forward. Any other attribute
    /// gets 0.2 and the tween played in reverse. The tween is looked up by generalSpecialtyType.
    /// </summary>
    private void SetAttributeAlpha(bool isCurrent, int index)
    {
        float value = (isCurrent) ? 1f : 0.2f;
        tranAttribute[index].AlphaValue = value;
        tweemAttribute[generalSpecialtyType].Play(isCurrent);
    }


    /// <summary>
    /// keyEvent is one-based, so key 1 selects index 0. Choosing the already selected index does
    /// nothing. The spriteYou markers are not moved here.
    /// </summary>
    private void OnGeneralSpecialty(int keyEvent)
    {
        if (generalSpecialtyType != keyEvent - 1)
        {
            SetAttributeAlpha(false, generalSpecialtyType);

            generalSpecialtyType = keyEvent - 1;

            SetAttributeAlpha(true, generalSpecialtyType);
            InitView();
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        com.think.data.cache.player.PlayerManager.instance.Regist(Property.gold, this, true);
        com.think.data.cache.player.PlayerManager.instance.Regist(Property.exploit, this, true);
        com.think.data.cache.player.PlayerManager.instance.Regist(Property.fragment, this, true);
        com.think.data.cache.general.GeneralManager.instance.regist(this);
    }

    protected override void _OnDestroy()
    {
        com.think.data.cache.player.PlayerManager.instance.Unregist(Property.gold, this);
        com.think.data.cache.player.PlayerManager.instance.Unregist(Property.exploit, this);
        com.think.data.cache.player.PlayerManager.instance.Unregist(Property.fragment, this);
        com.think.data.cache.general.GeneralManager.instance.unregist(this);
        base._OnDestroy();
    }

    /// <summary>
    /// Each of the three registered properties has its own label, and the value is shown as its
    /// string form.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.gold)
        {
            labelGold.text = Convert.ToString(value);
        }
        else if (p == Property.exploit)
        {
            labelExploit.text = Convert.ToString(value);
        }
        else if (p == Property.fragment)
        {
            labelMiJi.text = Convert.ToString(value);
        }
    }



    /// <summary>
    /// 刷新装备或者碎片
    /// </summary>
	public void UpdateItem(IUpdateItem item, UpdateType type)
	{
        if (type == UpdateType.CHANGE)
        {
            if (item.GetUpdateItemType() == UpdateItemType.PACKAGE_ITEM)
            {
                PackageItem pItem = item as PackageItem;
                // Only changes to package items with OwnerUserID 0 rebuild the view.
                if (pItem.OwnerUserID == 0)
                {
                    InitView();
                }

            }
            else if (item.GetUpdateItemType() == UpdateItemType.EQUIP)
            {
                UPdateItenNums();
            }
            else if (item.GetUpdateItemType() == UpdateItemType.GENERAL)
            {
                GeneralItem g = item as GeneralItem;
                // Only the shown general's data is replaced. This write bypasses the Response
                // setter, so the highlight and markers stay where they are.
                if (MJResponse.Response != null && g.Response.General_id == MJResponse.Response.General_id)
                {
                    MJResponse.Response = g.Response;
                }
            }
        }
        else if (type == UpdateType.ADD && item.GetUpdateItemType() == UpdateItemType.EQUIP)
        {
            UPdateItenNums();
        }
        else if (type == UpdateType.REMOVE && item.GetUpdateItemType() == UpdateItemType.EQUIP)
        {
            // The refresh after a removal runs 0.2 s later. Invoke finds the method by its name
            // string, so renaming UPdateItenNums would silently stop this refresh.
            Invoke("UPdateItenNums", 0.2f);
        }
	}


    void UPdateItenNums()
    {
        mIIs.UpdateItemNums();
    }

    /// <summary>
    /// 将“密技界面相关参数”分离出来，当道具增加时刷新背包信息时刷新道具拥有数
    /// </summary>
    private void InitView()
    {


        // The rule list is fetched once and reused for every later refresh.
        if (mjList == null)
        {
            mjList = RuleManager.instance.GetMiJiList();
        }

        mIIs.GeneralId = MJResponse.Response.General_id;
        // Picks the rule entry for the selected specialty. For example, index 2 takes the third
        // entry.
        mIIs.MJItem = mjList[generalSpecialtyType];
        mIIs.MParnt = this;
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {

    }
    //切换
    private void OnSelectionGeneral()
    {
        // Response reads MJResponse.Response, so nothing opens until a general has been set.
        if (Response != null)
        {

            UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.MIJI_GENERAL);
            GameObject o1 = Utils.getInst(gameObject, o);
            MJGeneralViewScript mjD = o1.GetComponent<MJGeneralViewScript>();
            if (mjD)
            {
                mjD.ParentViewer = gameObject;
                // ParentViewer is set before the id, so the picker is wired back to this view
                // before it fills its list.
                mjD.CurrentGeneralId = Response.General_id;
            }
        }
    }

    /// <summary>
    /// 选择武将后的刷新方法
    /// </summary>
    private void OnActivateGeneral(GeneralResponse general)
    {
        // Going through the setter moves the markers, rehighlights the specialty and rebuilds the
        // view for the new general.
        Response = general;
    }
}
