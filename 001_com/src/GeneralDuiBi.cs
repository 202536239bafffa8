/*
 * Runs a three-screen comparison between two players, switching between the views in mViews.
 * Assigning CompareResponse fills the first screen with each player's name, power, initiative and
 * portrait, and wires a button that sends a compare query. Assigning CompareResponse2 pairs the
 * two players' generals by cell order, adds one grid row per pair and moves to the second screen.
 * GotoView3 shows the stat-by-stat screen for the current GeneralSource and GeneralTarget.
 * Clicking either general there opens a picker built from that side's full list; isMeGeneral
 * records the side, and OnActivateGeneral puts the chosen general on that side and redraws the
 * screen.
 */
using UnityEngine;
using com.think.messages;
using System;
using com.think.data.cache.general;
using System.Linq;
using System.Collections.Generic;
using com.think.data.prefab;

public class GeneralDuiBi : MonoBehaviour
{
    /// <summary>
    /// One copy of this prefab is made under mGeneralGrid for each pair of generals.
    /// </summary>
    public GameObject prefabItem;

    /// <summary>
    /// Index 0 is the player summary, 1 the general grid and 2 the detail comparison. Screens
    /// change only by toggling which of these is active.
    /// </summary>
    public GameObject[] mViews;
    private int mViewIndex = 1;
    private PlayerCompareResponse mPlayerCompareResponse;
    /// <summary>
    /// Entries 0 to 2 hold the source player's name, power and initiative; entries 3 to 5 hold the
    /// same for the target.
    /// </summary>
    public UILabel[] mView1Labels;
    /// <summary>
    /// Entry 0 is the source portrait and entry 1 the target portrait.
    /// </summary>
    public UITexture[] mLook;
    public GameObject mBtnGotoView2;
    private PlayerCompare2Response mPlayerCompare2Response;
    public UIGrid mGeneralGrid;
    private GeneralResponse generalSource;
    private GeneralResponse generalTarget;
    /// <summary>
    /// Both label arrays use the same index for the same stat row. They must hold at least 24
    /// entries, because InitGeneralDuiBi3 writes up to index 23; indexes 5 and 7 are not written.
    /// </summary>
    public UILabel[] playerSource;
    /// <summary>
    /// Both star arrays need at least five sprites, because SetStar always writes indexes 0 to 4.
    /// </summary>
    public UISprite[] playerSourceStar;
    public UISprite playerSourceIcon;
    public UILabel[] playerTarget;
    public UISprite[] playerTargetStar;
    public UISprite playerTargetIcon;
    /// <summary>
    /// These lists feed the picker dialogs. InitGeneralDuiBi2 replaces them with the response lists
    /// as received, including generals outside cells 0 to 8.
    /// </summary>
    private List<GeneralResponse> generalSourceList = new List<GeneralResponse>();
    private List<GeneralResponse> generalTargetList = new List<GeneralResponse>();
    public GameObject mGeneralListItem1;
    public GameObject mGeneralListItem2;
    /// <summary>
    /// Set by whichever picker was opened last. OnActivateGeneral reads it to choose which side
    /// receives the picked general.
    /// </summary>
    private bool isMeGeneral = false;

    /// <summary>
    /// GotoView2 uses this int id when it is non-zero, and otherwise falls back to
    /// TargetPlayerIdLong.
    /// </summary>
    public int TargetPlayerId { get; set; }

    public long TargetPlayerIdLong { get; set; }

    /// <summary>
    /// The setter fills the first screen at once, so the label and texture arrays must already be
    /// wired.
    /// </summary>
    public PlayerCompareResponse CompareResponse
    {
        get { return mPlayerCompareResponse; }
        set
        {
            mPlayerCompareResponse = value;
            InitGeneralDuiBi1();
        }
    }

    public PlayerCompare2Response CompareResponse2
    {
        get { return mPlayerCompare2Response; }
        set
        {
            mPlayerCompare2Response = value;
            InitGeneralDuiBi2();
        }
    }

    /// <summary>
    /// These setters only store the general. The screen changes only through GotoView3 or
    /// OnActivateGeneral.
    /// </summary>
    public GeneralResponse GeneralSource
    {
        get { return generalSource; }
        set { generalSource = value; }
    }

    public GeneralResponse GeneralTarget
    {
        get { return generalTarget; }
        set { generalTarget = value; }
    }

    private void InitGeneralDuiBi1()
    {
        // A null TargetPlayer stops the fill, but SourcePlayer is read without a check and must be
        // present. Each call also reassigns the button's click handler with "=", so repeated
        // assignments do not stack handlers.
        if (mPlayerCompareResponse == null || mPlayerCompareResponse.TargetPlayer == null)
        {
            return;
        }
        // 设置参战玩家姓名
        mView1Labels[0].text = mPlayerCompareResponse.SourcePlayer.Name;
        // 设置战斗力
        mView1Labels[1].text = mPlayerCompareResponse.SourcePlayer.Fighting_capacity + "";
        // 设置先攻值
        mView1Labels[2].text = mPlayerCompareResponse.SourcePlayer.Initiative + "";

        // 设置参战玩家姓名
        mView1Labels[3].text = mPlayerCompareResponse.TargetPlayer.Name;
        // 设置战斗力
        mView1Labels[4].text = mPlayerCompareResponse.TargetPlayer.Fighting_capacity + "";
        // 设置先攻值
        mView1Labels[5].text = mPlayerCompareResponse.TargetPlayer.Initiative + "";
        //设置玩家形象
        var material = new Material(Shader.Find("Unlit/Transparent Colored"));
        // The resource path is "Login/Player-" followed by the icon value, so icon 3 loads
        // "Login/Player-3". The "as" cast yields null if the asset is not a Texture2D.
        var icon = Utils.LoadTextureAsResource("Login/Player-" + mPlayerCompareResponse.SourcePlayer.Icon) as Texture2D;
        material.mainTexture = icon;
        mLook[0].material = material;

        // Each portrait gets its own material, because one shared material would show the same
        // mainTexture on both sides.
        var material2 = new Material(Shader.Find("Unlit/Transparent Colored"));
        var icon2 = Utils.LoadTextureAsResource("Login/Player-" + mPlayerCompareResponse.TargetPlayer.Icon) as Texture2D;
        material2.mainTexture = icon2;
        mLook[1].material = material2;
        // 进入武将对比列表
        UIEventListener.Get(mBtnGotoView2).onClick = GotoView2;
    }

    private void InitGeneralDuiBi2()
    {
        if (CompareResponse2 == null)
        {
            return;
        }

        generalSourceList = CompareResponse2.SourceList;
        generalTargetList = CompareResponse2.TargetList;

        // Only generals in cells 0 to 8 are kept, sorted by cell. Pairs follow sort position, not
        // equal cell numbers: source cells {0,4,7} and target cells {1,4} give the pairs (0,1) and
        // (4,4), and source cell 7 is left without a partner.
        var generalSources = (from o in CompareResponse2.SourceList
                              where o.Cell >= 0 && o.Cell < 9
                              orderby o.Cell
                              select o).ToList();

        var generalTargets = (from o in CompareResponse2.TargetList
                              where o.Cell >= 0 && o.Cell < 9
                              orderby o.Cell
                              select o).ToList();

        // Only as many rows as the shorter list are built, so the surplus generals on the longer
        // side get no row.
        int genelispsize = generalSources.Count < generalTargets.Count ? generalSources.Count : generalTargets.Count;            // 遍历武将列表
        for (int i = 0; i < genelispsize; i++)
        {
            GameObject go = Utils.getInst(mGeneralGrid.gameObject, prefabItem);
            GeneralDuiBiItem duibi = go.GetComponent<GeneralDuiBiItem>();
            // Each row gets this component and its two generals, in the same sorted position.
            duibi.generalDuiBi = this;
            duibi.GeneralSource = generalSources[i];
            duibi.GeneralTarget = generalTargets[i];
        }
        // Leaves the summary screen and shows the grid.
        mViews[0].SetActive(false);
        mViews[1].SetActive(true);
        // Reposition runs after every row is added, so the grid lays out all the new children
        // together.
        mGeneralGrid.Reposition();
    }

    private void InitGeneralDuiBi3()
    {
        // If either side is missing, the method returns and the labels keep their previous text.
        if (GeneralSource == null || GeneralTarget == null)
        {
            return;
        }
        // Row layout: 0 level, 1 name, 2 to 4 base stats, 6 category, 8 tactics, 9 to 19 and 21 to
        // 22 advanced stats, 20 intro and 23 fighting capacity.
        playerSource[0].text = GeneralSource.Level.ToString();
        playerTarget[0].text = GeneralTarget.Level.ToString();
        playerSource[1].text = GeneralSource.Name.ToString();
        playerTarget[1].text = GeneralTarget.Name.ToString();
        playerSource[2].text = GeneralSource.BaseProp.Power.ToString();
        playerTarget[2].text = GeneralTarget.BaseProp.Power.ToString();
        // Each numeric row is coloured right after its text is set; the name, category, tactics
        // and intro rows are not coloured.
        SetLabelColor(playerSource[2], GeneralSource.BaseProp.Power, playerTarget[2], GeneralTarget.BaseProp.Power);
        playerSource[3].text = GeneralSource.BaseProp.Skill.ToString();
        playerTarget[3].text = GeneralTarget.BaseProp.Skill.ToString();
        SetLabelColor(playerSource[3], GeneralSource.BaseProp.Skill, playerTarget[3], GeneralTarget.BaseProp.Skill);
        playerSource[4].text = GeneralSource.BaseProp.Magic.ToString();
        playerTarget[4].text = GeneralTarget.BaseProp.Magic.ToString();
        SetLabelColor(playerSource[4], GeneralSource.BaseProp.Magic, playerTarget[4], GeneralTarget.BaseProp.Magic);
        playerSource[6].text = GeneralSource.Category;
        playerTarget[6].text = GeneralTarget.Category;
        playerSource[8].text = GeneralSource.TacticsName;
        playerTarget[8].text = GeneralTarget.TacticsName;
        playerSource[9].text = GeneralSource.AdvProp.CriticalHitRate.ToString();
        playerTarget[9].text = GeneralTarget.AdvProp.CriticalHitRate.ToString();
        SetLabelColor(playerSource[9], GeneralSource.AdvProp.CriticalHitRate, playerTarget[9], GeneralTarget.AdvProp.CriticalHitRate);
        playerSource[10].text = GeneralSource.AdvProp.MaxHp.ToString();
        playerTarget[10].text = GeneralTarget.AdvProp.MaxHp.ToString();
        SetLabelColor(playerSource[10], GeneralSource.AdvProp.MaxHp, playerTarget[10], GeneralTarget.AdvProp.MaxHp);
        playerSource[11].text = GeneralSource.AdvProp.MagicAttack.ToString();
        playerTarget[11].text = GeneralTarget.AdvProp.MagicAttack.ToString();
        SetLabelColor(playerSource[11], GeneralSource.AdvProp.MagicAttack, playerTarget[11], GeneralTarget.AdvProp.MagicAttack);
        playerSource[12].text = GeneralSource.AdvProp.MagicDefense.ToString();
        playerTarget[12].text = GeneralTarget.AdvProp.MagicDefense.ToString();
        SetLabelColor(playerSource[12], GeneralSource.AdvProp.MagicDefense, playerTarget[12], GeneralTarget.AdvProp.MagicDefense);
        playerSource[13].text = GeneralSource.AdvProp.TurnBackRate.ToString();
        playerTarget[13].text = GeneralTarget.AdvProp.TurnBackRate.ToString();
        SetLabelColor(playerSource[13], GeneralSource.AdvProp.TurnBackRate, playerTarget[13], GeneralTarget.AdvProp.TurnBackRate);
        playerSource[14].text = GeneralSource.AdvProp.HitRate.ToString();
        playerTarget[14].text = GeneralTarget.AdvProp.HitRate.ToString();
        SetLabelColor(playerSource[14], GeneralSource.AdvProp.HitRate, playerTarget[14], GeneralTarget.AdvProp.HitRate);
        playerSource[15].text = GeneralSource.AdvProp.DestroyRate.ToString();
        playerTarget[15].text = GeneralTarget.AdvProp.DestroyRate.ToString();
        SetLabelColor(playerSource[15], GeneralSource.AdvProp.DestroyRate, playerTarget[15], GeneralTarget.AdvProp.DestroyRate);
        playerSource[16].text = GeneralSource.AdvProp.PhysicsAttack.ToString();
        playerTarget[16].text = GeneralTarget.AdvProp.PhysicsAttack.ToString();
        SetLabelColor(playerSource[16], GeneralSource.AdvProp.PhysicsAttack, playerTarget[16], GeneralTarget.AdvProp.PhysicsAttack);
        playerSource[17].text = GeneralSource.AdvProp.PhysicsDefense.ToString();
        playerTarget[17].text = GeneralTarget.AdvProp.PhysicsDefense.ToString();
        SetLabelColor(playerSource[17], GeneralSource.AdvProp.PhysicsDefense, playerTarget[17], GeneralTarget.AdvProp.PhysicsDefense);
        playerSource[18].text = GeneralSource.AdvProp.TenacityRate.ToString();
        playerTarget[18].text = GeneralTarget.AdvProp.TenacityRate.ToString();
        SetLabelColor(playerSource[18], GeneralSource.AdvProp.TenacityRate, playerTarget[18], GeneralTarget.AdvProp.TenacityRate);
        playerSource[19].text = GeneralSource.AdvProp.EviteRate.ToString();
        playerTarget[19].text = GeneralTarget.AdvProp.EviteRate.ToString();
        SetLabelColor(playerSource[19], GeneralSource.AdvProp.EviteRate, playerTarget[19], GeneralTarget.AdvProp.EviteRate);

        playerSource[20].text = GeneralSource.General_intro.ToString();
        playerTarget[20].text = GeneralTarget.General_intro.ToString();

        playerSource[21].text = GeneralSource.AdvProp.SkillAttack.ToString();
        playerTarget[21].text = GeneralTarget.AdvProp.SkillAttack.ToString();
        SetLabelColor(playerSource[21], GeneralSource.AdvProp.SkillAttack, playerTarget[21], GeneralTarget.AdvProp.SkillAttack);

        playerSource[22].text = GeneralSource.AdvProp.SkillDefense.ToString();
        playerTarget[22].text = GeneralTarget.AdvProp.SkillDefense.ToString();
        SetLabelColor(playerSource[22], GeneralSource.AdvProp.SkillDefense, playerTarget[22], GeneralTarget.AdvProp.SkillDefense);

        playerSource[23].text = GeneralSource.General_fighting_capacity.ToString();
        playerTarget[23].text = GeneralTarget.General_fighting_capacity.ToString();
        SetLabelColor(playerSource[23], GeneralSource.General_fighting_capacity, playerTarget[23], GeneralTarget.General_fighting_capacity);

        // Star_lvl decides how many of the five stars are lit on each side.
        SetStar(playerSourceStar, GeneralSource.Star_lvl);
        SetStar(playerTargetStar, GeneralTarget.Star_lvl);

        Utils.ChangeGeneralSpriteIcon3(playerSourceIcon, GeneralSource.Icon.ToString());
        Utils.ChangeGeneralSpriteIcon3(playerTargetIcon, GeneralTarget.Icon.ToString());
    }

    /// <summary>
    /// The higher value is green and the lower red, and a tie turns both white. For example, Power
    /// 120 against 95 makes the source label green and the target label red.
    /// </summary>
    private void SetLabelColor(UILabel lbl1, int x, UILabel lbl2, int y)
    {
        if (x > y)
        {
            lbl1.color = Color.green;
            lbl2.color = Color.red;
        }
        else if (y > x)
        {
            lbl1.color = Color.red;
            lbl2.color = Color.green;
        }
        else
        {
            lbl1.color = Color.white;
            lbl2.color = Color.white;
        }
    }


    private void GotoView2(GameObject go)
    {
        // With a non-zero int id the request sends that id and -1 for the long argument; otherwise
        // it sends 0 for the int and the long id.
        if (TargetPlayerId != 0)
        {
            RequestFactory.SendQueryPlayerDetailRequest((int)QueryPlayerRequestType.ARENA_COMPARE, TargetPlayerId,0, -1);
        }
        else
        {
            RequestFactory.SendQueryPlayerDetailRequest((int)QueryPlayerRequestType.ARENA_COMPARE, 0, 0, TargetPlayerIdLong);
        }
    }

    /// <summary>
    /// The steps run in this order: hide the grid, wire both general clicks, fill the labels, then
    /// show the detail screen.
    /// </summary>
    public void GotoView3()
    {
        mViews[1].SetActive(false);
        UIEventListener.Get(mGeneralListItem1).onClick = OnSelectionGeneralSource;
        UIEventListener.Get(mGeneralListItem2).onClick = OnSelectionGeneralTarget;
        InitGeneralDuiBi3();
        mViews[2].SetActive(true);
    }

    private void SetStar(UISprite[] starts, int num)
    {
        // Lights the first num of the five stars. With num 3, indexes 0 to 2 get "10210" and 3 to
        // 4 get "10209". A num of 5 or more lights all five, and 0 or less lights none.
        for (var i = 0; i < 5; ++i)
        {
            if (i < num)
            {
                starts[i].spriteName = "10210";
            }
            else
            {
                starts[i].spriteName = "10209";
            }
        }
    }

    private void OnSelectionGeneralSource(GameObject go)
    {
        // The picker opens only when a source general is already shown. It is created under this
        // object and given the full source list plus the id of the current general.
        if (generalSource != null)
        {
            var obj = PrefabComponentManager.instance.GetPrefabComponent(Param.MIJI_GENERAL);
            GameObject box = Utils.getInst(this.gameObject, obj);
            MJGeneralViewScript alert = box.GetComponent<MJGeneralViewScript>();
            if (alert)
            {
                alert.ParentViewer = this.gameObject;
                alert.UpdateGenericList(generalSourceList, generalSource.General_id);
            }
            // The side is recorded even when the created box has no MJGeneralViewScript.
            isMeGeneral = true;
        }
    }

    private void OnSelectionGeneralTarget(GameObject go)
    {
        if (generalTarget != null)
        {
            var obj = PrefabComponentManager.instance.GetPrefabComponent(Param.MIJI_GENERAL);
            GameObject box = Utils.getInst(this.gameObject, obj);
            MJGeneralViewScript alert = box.GetComponent<MJGeneralViewScript>();
            if (alert)
            {
                alert.ParentViewer = this.gameObject;
                alert.UpdateGenericList(generalTargetList, generalTarget.General_id);
            }
            // Marks the target side as the one a pick will replace.
            isMeGeneral = false;
        }
    }

    private void OnActivateGeneral(GeneralResponse general)
    {
        // The picked general replaces whichever side's picker was opened last, and then both sides
        // are redrawn.
        if (isMeGeneral)
        {
            GeneralSource = general;
        }
        else
        {
            GeneralTarget = general;
        }
        InitGeneralDuiBi3();
    }
}
