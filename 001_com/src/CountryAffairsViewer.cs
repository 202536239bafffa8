using UnityEngine;
using System;

/// <summary>
/// Kingdom affairs screen. Navigation tabs: 0 proclamation, 1 store, 2 technology, 3 and 4
/// contribution rankings.
/// </summary>
public class CountryAffairsViewer : SceneViewer, com.think.data.cache.player.PlayerPropertyUpdater
{
    public NavipaneItem[] navipaneItems;
    public UIButtonEventScript[] countryButtons;

    public LabelTickUpdater labelCountryResourse;
    public LabelTickUpdater labelPlayerResourse;
    public UILabel labelCountryTip;
    public UISprite spriteBanner;
    private CountryAnnouncement countryAnnouncement;
    public CountryTechnology countryTechnology { get; set; }
    public CountryStore countryStore { get; set; }

    private CountryContribution countryContribution;
    private int functionIndex;

    private com.think.messages.ClanResponse response;
    string functionName = "OnCountryFunction";
    string countryNotice;

    protected override void _OnAwake()
    {
        base._OnAwake();
        for (int i = 0, j = navipaneItems.Length; i < j; i++)
        {
            navipaneItems[i].EventReceiver = gameObject;
            navipaneItems[i].EventFunctionName = functionName;
            navipaneItems[i].Index = i;
        }
        Utils.SetActive(spriteBanner.gameObject,false);
    }

    protected override void _OnStart()
    {
        base._OnStart();

        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.contribute, this, true);
    }

    protected override void _OnDestroy()
    {
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.contribute, this);
        // Removes the handler from CountryManager, which would otherwise keep calling a destroyed
        // viewer.
        country.CountryManager.instance.CountryInstance -= UpdateCountryResponse;
        base._OnDestroy();
    }

    public void UpdateCountryResponse(com.think.messages.ClanResponse _response)
    {
        // The first clan response opens the proclamation tab. EventReceiver is cleared during
        // check so OnCountryFunction is not called again.
        if (response == null)
        {
            response = _response;
            navipaneItems[0].EventReceiver = null;
            navipaneItems[0].check(true, false);
            navipaneItems[0].EventReceiver = gameObject;
            InitCountryNotice();
            labelCountryResourse.Text = Convert.ToString(_response.Treasury_money);

        }
        else
        {
            labelCountryResourse.Text = Convert.ToString(_response.Treasury_money);
        }
    }

    private void InitCountryNotice()
    {
        if (countryAnnouncement == null)
        {
            UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_ANNOUNCEMENT2);
            if (obj != null)
            {
                countryAnnouncement = Utils.getInst(gameObject, obj).GetComponent<CountryAnnouncement>();
            }
        }
        // Runs after response is set. Clan_id is 1-based when used to index bannerName.
        countryAnnouncement.Clan_notice = response.Notice;
        countryAnnouncement.Clan_id = response.Clan_id;
        countryAnnouncement.IsBigBoss = IsBigBoss;
        spriteBanner.spriteName = GameCache.bannerName[response.Clan_id - 1];
        countryButtons[0].setState(IsBigBoss);
        countryButtons[1].setState(IsBigBoss);
        int icon = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.icon));
        // The title for the first officer button depends on whether the player's icon id is even
        // or odd.
        countryButtons[0].labelButtonName.text = (icon % 2 == 0) ? "册封王后" : "册封亲王";
        countryButtons[1].labelButtonName.text = "任命丞相";
        Utils.SetActive(spriteBanner.gameObject, true);
    }

    /// <summary>
    /// 王国宣言
    /// </summary>
    public string CountryNotice
    {
        set
        {
            countryNotice = value;
            navipaneItems[0].check(true, false);
            if (countryAnnouncement == null)
            {
                UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_ANNOUNCEMENT);
                if (obj != null)
                {
                    countryAnnouncement = Utils.getInst(gameObject, obj).GetComponent<CountryAnnouncement>();
                }
            }
            countryAnnouncement.Clan_notice = countryNotice;
            countryAnnouncement.IsBigBoss = true;
        }
    }

    private void ClearView()
    {
        if (countryAnnouncement != null)
        {
            Utils.SetActive(countryAnnouncement.gameObject, false);
            Destroy(countryAnnouncement.gameObject);
            countryAnnouncement = null;
        }
        if (countryStore != null)
        {
            Utils.SetActive(countryStore.gameObject, false);
            Destroy(countryStore.gameObject);
            countryStore = null;
        }
        if (countryContribution != null)
        {
            //列表释放掉啊
            Utils.SetActive(countryContribution.gameObject, false);
            Destroy(countryContribution.gameObject);
            countryContribution = null;
        }
        if (countryTechnology != null)
        {
            Utils.SetActive(countryTechnology.gameObject, false);
            Destroy(countryTechnology.gameObject);
            countryTechnology = null;
        }
    }


    private void OnCountryFunction(int index)
    {
        if (index != functionIndex)
        {
            // Tabs 3 and 4 share the contribution panel, so switching between them keeps it and
            // only changes its type.
            if (!(functionIndex == 3 && index == 4) && !(functionIndex == 4 && index == 3))
            {
                ClearView();
            }
            // The player's contribution is shown on every tab except the proclamation.
            Utils.SetActive(labelPlayerResourse.transform.parent.gameObject, (index != 0));
            Utils.SetActive(spriteBanner.gameObject, index == 0);
            functionIndex = index;
            switch (index)
            {
                case 0:
                    InitCountryNotice();
                    break;
                case 1:
                    if (countryStore == null)
                    {
                        UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_STORE);
                        if (obj != null)
                        {
                            countryStore = Utils.getInst(gameObject, obj).GetComponent<CountryStore>();
                            countryStore.PanelView = this.gameObject;
                        }
                    }
                    OtherFunction();
                    break;
                case 2:
                    if (countryTechnology == null)
                    {
                        UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_TECHNOLOGY);
                        if (obj != null)
                        {
                            countryTechnology = Utils.getInst(gameObject, obj).GetComponent<CountryTechnology>();
                            countryTechnology.PanelView = this.gameObject;
                        }
                    }
                    OtherFunction();
                    break;
                case 3://贡献榜排名
                case 4://个人贡献榜
                    if (countryContribution == null)
                    {
                        UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_CONTRIBUTION);
                        if (obj != null)
                        {
                            countryContribution = Utils.getInst(gameObject, obj).GetComponent<CountryContribution>();
                        }
                    }
                    // Tab 3 maps to type 0 and tab 4 to type 1.
                    countryContribution.ContributionType = (byte)(index - 3);
                    OtherFunction();
                    break;
            }
        }
    }

    private void OtherFunction()
    {
        countryButtons[0].setState(true);
        countryButtons[1].setState(true);
        countryButtons[0].labelButtonName.text = "捐献铜钱";
        countryButtons[1].labelButtonName.text = "捐献元宝";
    }

    void OnFunction(int keyEvent)
    {
        if (functionIndex == 0)//王国宣言
        {
            if (IsBigBoss)
            {//编辑王国宣言
                UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_INPUT);
                if (obj != null)
                {
                    CountryInput ci = Utils.getInst(gameObject, obj).GetComponent<CountryInput>();
                    ci.MParnt = gameObject;
                    // Key event 1 or 2 becomes input operation 4 or 5.
                    ci.OperationType = keyEvent + 3;
                }
            }
            else
            {
                this.SceneManager.AddTips("国王才能进行此操作!");
            }
        }
        else
        {//捐资
            CountryDonationViewer donationView = global::SceneManager.Instance.loadScene<CountryDonationViewer>((int)SceneType.CountryDonation);
            //捐资类型铜钱、元宝
            donationView.DonationType = (byte)(keyEvent - 1);
            //捐资功能 排名、个人
            if (functionIndex == 3 || functionIndex == 4)
            {
                // Tab 3 gives Donate_type 1 and tab 4 gives Donate_type 2. Other tabs give 0.
                donationView.Donate_type = (byte)(functionIndex - 2);
            }
            else
            {
                donationView.Donate_type = 0;
            }

            // Needs response. Before the first clan response this throws a null reference
            // exception.
            donationView.Clan_Id = response.Clan_id;
        }
    }

    /// <summary>
    /// True only when the player's user_id matches an officer with ReqType 0, 1 or 2. It is false
    /// until a clan response arrives.
    /// </summary>
    public bool IsBigBoss
    {
        get
        {
            if (response != null)
            {
                int f18 = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.user_id));
                for (int i = 0, j = response.OfficerList.Count; i < j; i++)
                {
                    if (response.OfficerList[i].ReqType == (byte)0 || response.OfficerList[i].ReqType == (byte)1 || response.OfficerList[i].ReqType == (byte)2)
                    {
                        if (response.OfficerList[i].User_id == f18)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }

    /// <summary>
    ///返回
    /// </summary>
    public override void OnBack()
    {
        base.OnBack();
        SceneManager.Instance.BackScene();
    }

    public com.think.messages.TopTypeResponse TopResponse
    {
        set
        {
            // A ranking that arrives after the contribution panel has closed is ignored.
            if (countryContribution != null)
            {
                countryContribution.TopLise = value;
            }
        }
    }

    #region PlayerPropertyUpdater member
    public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
    {
        if (p == com.think.data.cache.player.Property.contribute)
        {
            //display本人贡献值
            if (labelPlayerResourse != null)
            {
                labelPlayerResourse.Text = Convert.ToString(value);
            }
        }
    }

    #endregion

    public void UpdateCountryResourse(long m_value)
    {
        if (labelCountryResourse != null)
        {
            labelCountryResourse.Text = m_value.ToString();
        }
    }

    public void ShowHighLightBtn()
    {
        // Highlights are added only when exactly two buttons are set up.
        if (countryButtons.Length == 2)
        {
            global::SceneManager.Instance.createHighLight(1, countryButtons[0].transform, 1, 1, 2);
            global::SceneManager.Instance.createHighLight(2, countryButtons[1].transform, 1, 1, 2);
        }
    }
}
