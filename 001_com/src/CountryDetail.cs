/*
 * Shows one clan at a time from a server clan list. The ClanList setter picks the page of the
 * player's clan, creates a single CountryInfo child the first time, and renders it through Init.
 * The Response setter merges later per-clan updates into the same list. OnCountry cycles pages
 * behind a viewLock flag and defers the data swap with Invoke. OnOperation maps button codes to
 * clan requests, dialogs and scenes, and the class follows the player's clan property between
 * Start and OnDestroy. ClanList must be set before Response, OnOperation or OnCountry can do
 * anything.
 */
using UnityEngine;
using com.think.data.cache.player;

public class CountryDetail : MonoBehaviour,PlayerPropertyUpdater {


    public UIPanel panelCountry;
    public UILabel mElectiontimelbl;
    public UILabel labelFightName;
    public UIButtonEventScript[] functionButtons;

    public UISprite spriteTempCountryBanner;

    public UITexture textureBackground;
    public TweenColor backgroundColor;

    /// <summary>
    /// Confirmation text for changing clans; OnOperation replaces the &amp; placeholder with the
    /// target clan's name.
    /// </summary>
    string clanTip = "你确定要转投&吗？转国会清空你的贡献！";

    /// <summary>
    /// OnOperation splits this on '\n' and shows one randomly chosen piece, so a new line is added
    /// as another \r\n-separated entry.
    /// </summary>
    private string muBaiTask = "爱卿也要加油！\r\n                        " +
        "有预感，爱卿要招猛将了！\r\n                        " +
        "一起为国效力！\r\n                        " +
        "期待你在国战中的表现。\r\n                        " +
        "国家兴亡，匹夫有责。\r\n                        " +
        "你有投我的票吗？\r\n                        " +
        "谢谢你来看我。\r\n                        " +
        "好男儿当提三尺剑，立不世之功！\r\n                        " +
        "爱卿平身！\r\n                        " +
        "你想做丞相吗？\r\n                        " +
        "国家科技可以造福百姓。\r\n                        " +
        "我的理想？一统三国！\r\n                        " +
        "患难与共！不离不弃！\r\n                        " +
        "看到我的王后了吗？\r\n                        " +
        "丞相也可以管理国家。\r\n                        " +
        "一切为了国家。\r\n                        " +
        "有事启奏？噢，私聊我吧。\r\n                        " +
        "天下迟早是我们的。\r\n                        " +
        "朕给你加点人品！\r\n                        " +
        "爱卿所言甚是。\r\n                        " +
        "请相信我！\r\n                        " +
        "朕要御驾亲征。\r\n                        " +
        "朕的后宫非常空虚啊！\r\n                        " +
        "国家科技里面很多好东西。\r\n                        " +
        "为梦想而活着。\r\n                        " +
        "你有梦想吗？\r\n                        " +
        "责任很重，压力很大。\r\n                        " +
        "国不可一日无君。\r\n                        " +
        "得民心者得天下。\r\n                        " +
        "如果你不满意，可以不选我。\r\n                        " +
        "你说什么？土豪？\r\n                        " +
        "朕为国家慷慨解囊。\r\n                        " +
        "朕的得力助手就是丞相和王后。\r\n                        " +
        "时间都去哪儿了？\r\n                        " +
        "我会记住你的。\r\n                        " +
        "这大殿之内都是精英。\r\n                        " +
        "你的爵位还可以更高。\r\n                        " +
        "感谢你的支持！\r\n                        " +
        "我的台词都是策划帮忙写的。\r\n                        " +
        "专属卦象也可以拖下来相互吞噬。\r\n                        " +
        "总有人想挑战我，你呢？\r\n                        " +
        "国王的俸禄？有额外的！\r\n                        " +
        "不错，我是最大的官。";

    private CountryAnnouncement countryAnnouncement;

    /// <summary>
    /// Set while a page switch animates; OnOperation and OnCountry ignore input until UnLock clears
    /// it.
    /// </summary>
    private bool viewLock;
    /// <summary>
    /// Background tint indexed by page; only pages 0 to 2 have a colour.
    /// </summary>
    private Color[] clanColors;

    void Awake()
    {
        clanColors = new Color[3];
        clanColors[0] = Color_.GetColor(86, 227, 237, 234);
        clanColors[1] = Color_.GetColor(138, 255, 126, 234);
        clanColors[2] = Color_.GetColor(255, 169, 196, 234);
    }
    /// <summary>
    /// The one CountryInfo instance that displays whichever clan is on the current page; the
    /// ClanList setter creates it.
    /// </summary>
    private CountryInfo currentCountry;
    public com.think.messages.ClanResponse Response
    {
        set
        {
            // Clan ids are 1-based slots in ClanList, e.g. Clan_id 2 lands at index 1, so the id
            // must lie between 1 and the list count.
            int index = value.Clan_id - 1;
            // Updates that arrive before the ClanList setter has run are dropped.
            if (clanList != null)
            {
                if (clanList.ClanList[index] == null)
                {
                    clanList.ClanList[index] = value;
                }
                else
                {
                    // A filled slot is merged in place rather than replaced, so CountryInfo, which
                    // holds the same object, sees the new values.
                    UpdateClanData(clanList.ClanList[index], value);
                }
                // Re-render only when the update concerns the clan currently shown.
                if (currentCountry != null && currentCountry.Response.Clan_id == value.Clan_id)
                {
                    Init(clanList.ClanList[index]);
                }
            }
        }
    }

    private void UpdateClanData(com.think.messages.ClanResponse oldResponse, com.think.messages.ClanResponse newResponse)
    {
        oldResponse.Clan_id = newResponse.Clan_id;
        oldResponse.Clan_name = newResponse.Clan_name;
        oldResponse.Treasury_money = newResponse.Treasury_money;
        oldResponse.Worship_num = newResponse.Worship_num;
        oldResponse.Notice = newResponse.Notice;
        oldResponse.Icon = newResponse.Icon;
        oldResponse.Rule_days = newResponse.Rule_days;

        // The officer list is copied only when the message flags it as set, so an update without
        // officers keeps the old list.
        if (newResponse.__isset.officerList)
        {
            oldResponse.OfficerList = newResponse.OfficerList;
        }
    }

    private int page;
    private com.think.messages.ClanListResponse clanList;
    public com.think.messages.ClanListResponse ClanList
    {
        set
        {
            clanList = value;

            // A clan property of zero or below means no clan; the temporary country id from
            // GameCache is shown instead.
            int clanId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
            if (clanId <= 0)
            {
                clanId = GameCache.tempCountryId;
            }

            // If no entry matches, page keeps its previous value (0 the first time).
            for (int i = 0; i < clanList.ClanList.Count; i++)
            {
                if (clanList.ClanList[i].Clan_id == clanId)
                {
                    page = i;
                    break;
                }
            }

            // PageIndex records the page the child was created on, and MParnt lets it report drags
            // back here.
            if (currentCountry == null)
            {
                Object o = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_DETAIL2);

                if (o != null)
                {
                    currentCountry = Utils.getInst(panelCountry.gameObject, o).GetComponent<CountryInfo>();
                    currentCountry.PageIndex = page;
                    currentCountry.MParnt = this;
                }
            }

            // An empty vote message leaves the label's previous text.
            if (!string.IsNullOrEmpty(clanList.VoteMsg))
            {
                mElectiontimelbl.text = clanList.VoteMsg;
            }

            Init(clanList.ClanList[page]);

            // Moves almost straight to the page's colour, with no delay and a 0.1 second tween.
            backgroundColor.to = clanColors[page];
            backgroundColor.delay = 0f;
            backgroundColor.duration = 0.1f;
            backgroundColor.Play(true);
        }
    }

    /************************************  private  *****************************************/
    private void Init(com.think.messages.ClanResponse response)
    {
        // Decides whether the shown clan is the player's own, falling back to GameCache when the
        // clan property is 0. The fight label and the buttons follow from that.
        int clanId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));

        if(clanId==0)
        {
            clanId = GameCache.tempCountryId;
        }
        bool mine = clanId == response.Clan_id;

        if (mine)
        {
            labelFightName.text = "国战";
        }
        else
        {
            labelFightName.text = "转国";
        }
        // The response must reach CountryInfo before the button checks below, because IsBigBoss
        // and playerGuoWang read from it.
        currentCountry.Response = response;
        
        // Buttons from index 3 on are available only for the player's own clan.
        for (int i = 3; i < functionButtons.Length; i++)
        {
            Utils.SetActive(functionButtons[i].gameObject, mine);
        }

        // The worship button (index 2) shows only if IsWorship is false, the clan is the player's
        // own, the player is not its ReqType 0 officer, and that seat is filled.
        Utils.SetActive(functionButtons[2].gameObject, !clanList.IsWorship && mine && !currentCountry.IsBigBoss && currentCountry.playerGuoWang.Response.User_id!=0);
        // IsNotice on the list object makes the announcement pop up once per ClanList value, the
        // first time the player's own clan is rendered.
        if (mine && !clanList.IsNotice)
        {
            clanList.IsNotice = true;
            CountryAnnouncementViewer announce = SceneManager.Instance.loadScene<CountryAnnouncementViewer>(60806);

            if(announce!=null)
            {
                announce.Clan_notice = response.Notice;
            }
        }
    }

    void OnCLoseView()
    {
        // Clearing the reference after Destroy makes repeated calls do nothing.
        if (countryAnnouncement != null)
        {
            Utils.SetActive(countryAnnouncement.gameObject, false);
            Destroy(countryAnnouncement.gameObject);
            countryAnnouncement = null;
        }
    }

    void OnOperation(int keyEvent)
    {
        if (currentCountry != null && !viewLock)
        {
            switch (keyEvent)
            {
                case 1:
                {
                    if(currentCountry==null || currentCountry.Response==null)
                    {
                        return;
                    }

                    // The raw clan property is compared without the GameCache fallback, so a
                    // player whose property is 0 takes the dialog path.
                    int clanId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
                    bool mine = clanId == currentCountry.Response.Clan_id;

                    if (mine)
                    {
                        RequestFactory.SendActivityRequest(6);
                    }
                    else
                    {
                        // The dialog calls SendRequest on this object when confirmed and
                        // OnCanelHeCheng when cancelled.
                        com.think.manager.dialog.DialogManager.instance.OpenDialog(Utils.replace(clanTip,"&",currentCountry.Response.Clan_name),gameObject,"SendRequest","OnCanelHeCheng");
                    }
                }
                    break;
                case 2:
                    {
                        if (currentCountry != null && currentCountry.Response != null)
                        {
                            RequestFactory.SendClanRankingRequest(0, currentCountry.Response.Clan_id, 0);
                        }
                        break;
                    }
                case 3:
                    {
                        // Worship is allowed once per ClanList value. The flag is set and the
                        // button hidden before the request goes out, so a second tap sends
                        // nothing.
                        if (!clanList.IsWorship)
                        {
                            clanList.IsWorship = true;
                            Utils.SetActive(functionButtons[2].gameObject, false);
                            RequestFactory.SendClanRequest(2, currentCountry.Response.Clan_id,null,null,0,0);
                            Object o = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_TALK);
                            // The speech bubble is attached to the playerGuoWang figure only when
                            // that seat is occupied.
                            if (o != null && currentCountry.playerGuoWang.Response.User_id!=0)
                            {
                                GeneralTalk gt = Utils.getInst(currentCountry.playerGuoWang.gameObject, o).GetComponent<GeneralTalk>();
                                string[] tips = muBaiTask.Split('\n');
                                int max = tips.Length - 1;
                                gt.TalkInfo = tips[Utils.GetRand(0, max)];
                            }
                        }
                        break;
                    }
                case 4:
                    {
                        CountryAffairsViewer affairs = SceneManager.Instance.loadScene<CountryAffairsViewer>(60803);

                        // The affairs view gets the current response at once. It is then
                        // subscribed to CountryInstance, so later country updates reach it.
                        country.CountryDelegate d = new country.CountryDelegate(affairs.UpdateCountryResponse);

                        d(currentCountry.Response);
                        country.CountryManager.instance.CountryInstance += d;
                        break;
                    }
                case 5:
                    {
                        com.think.manager.guide.GuideManager.instance.setFunctionStateByOnline((byte)com.think.manager.guide.GuideManager.Field.COUNTRY, 60800005);
                        RequestFactory.SendClanRequest(8, currentCountry.Response.Clan_id);
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Confirm callback of the change-clan dialog: sends clan request 7 for the clan currently
    /// shown.
    /// </summary>
    void SendRequest()
    {
        RequestFactory.SendClanRequest(7, currentCountry.Response.Clan_id);
    }

    internal void endDrag(int pageIndex, bool forward)
    {
        // The neighbouring page in the drag direction, clamped to 0..2; e.g. pageIndex 2 dragged
        // forward gives 3, which is clamped to 2.
        int newpage = pageIndex + (forward ? 1 : -1);
        if (newpage < 0)
        {
            newpage = 0;
        }
        else if (newpage > 2)
        {
            newpage = 2;
        }
    }

    void OnCountry(int keyEvent)
    {
        if (viewLock || clanList == null || clanList.ClanList == null)
        {
            return;
        }

        // keyEvent 1 steps back and any other value steps forward, wrapping around. With three
        // clans, page 0 and keyEvent 1 give -1, which wraps to 2.
        page = page + (keyEvent == 1 ? -1 : 1);
        if (page < 0)
        {
            page = clanList.ClanList.Count - 1;
        }
        else if (page >= clanList.ClanList.Count)
        {
            page = 0;
        }

        // Only UnLock clears this lock; this method leaves it set.
        viewLock = true;

        spriteTempCountryBanner.spriteName = GameCache.bannerName[clanList.ClanList[page].Clan_id - 1];
        atg.OnStart();
        Invoke("UpdateData", 0.45f);
        // The colour tween waits the same 0.45 seconds as the data swap, so the tint changes when
        // the new clan appears.
        backgroundColor.from = textureBackground.color;
        backgroundColor.to = clanColors[page];
        backgroundColor.delay = 0.45f;
        backgroundColor.duration = 0.5f;
        backgroundColor.Play(true);
    }

    void UpdateData()
    {
        Init(clanList.ClanList[page]);
    }

    void UnLock()
    {
        viewLock = false;
    }

    /// <summary>
    /// Pages sit 1200 units apart: pi 2 gives a panel x of -2400 and a clip x of 2400. isInit snaps
    /// both values at once. Otherwise SpringPanel animates only the position, with strength 15.
    /// </summary>
    void switchPage(int pi, bool isInit)
    {
        Vector3 v3 = panelCountry.transform.localPosition;
        v3.x = pi * -1200;
        if (isInit)
        {
            panelCountry.transform.localPosition = v3;
            Vector4 v4 = panelCountry.clipRange;
            v4.x = pi * 1200;
            panelCountry.clipRange = v4;
        }
        else
        {
            SpringPanel.Begin(panelCountry.gameObject, v3, 15f);
        }
    }

    public ActiveTweenGroup atg;

    void Start()
    {
        PlayerManager.instance.Regist(Property.clan, this);
    }

    void OnDestroy()
    {
        PlayerManager.instance.Unregist(Property.clan, this);
    }

    /// <summary>
    /// Shows the player's new clan and moves page to it; clanList must already be set. Init is not
    /// called, so the buttons and background are not refreshed.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.clan)
        {
            int clanId = System.Convert.ToInt32(value);
            for (int i = 0, iMax = clanList.ClanList.Count; i < iMax; i++)
            {
                if (clanList.ClanList[i] != null && clanList.ClanList[i].Clan_id == clanId)
                {
                    currentCountry.Response = clanList.ClanList[i];
                    page = i;
                    break;
                }
            }
        }
    }
}
