/*
 * Shows one technology entry and drives its upgrade flow from a ClanKnowledgeResponse. Assigning
 * Response runs SetInfo, which resets every widget through Init. It then picks a TechnologyState
 * from OptOpen, the level against MaxLvl, and CurUpgradeTime. OnUpgrade opens a confirmation
 * dialog worded for that state, and OnSure sends the state's numeric value as the technology
 * request. While the state is SpeedUp, each UpdateTimer call counts one unit down and moves the
 * progress bar, and at zero it switches to the finished view.
 */
using UnityEngine;
using com.think.manager.dialog;

public class CountryTechnologyItem : MonoBehaviour {

    /// <summary>
    /// The numeric values matter: OnSure sends (byte)technologyState, so Investment goes out as 1,
    /// Development as 2 and SpeedUp as 3.
    /// </summary>
    private enum TechnologyState
    {
        Lock=0,
        Investment,
        Development,
        SpeedUp,
        Completion
    }

    /// <summary>
    /// Sprite names for the action button background: blue for speed-up, red for investment, green
    /// for development.
    /// </summary>
    const string btn_blue_str = "20866";
    const string btn_red_str = "10090";
    const string btn_green_str = "10095";
    private TechnologyState technologyState = TechnologyState.Investment;
    public GeneralStar technologyStar;
    public UISlider technologySlider;
    public UILabel labelTechnologyTime;
    public UILabel labelTechnologyName;
    public UILabel labelTechnologyDesc;
    public UISprite spriteTechnologyIcon;

    public UIButtonEventScript buttonPress;
    public UISprite spriteBtnBG;
    public UILabel labelBtnBG;
    public UISprite spriteFinished;
    public UILabel labelOpenNext;

    /// <summary>
    /// Remaining upgrade time taken from CurUpgradeTime: -1 means no upgrade running, 0 means
    /// finished, and above 0 means still running.
    /// </summary>
    private int updateTimer;
    /// <summary>
    /// Total upgrade time, SysUpgradeTime times 60, in the same unit as updateTimer so the two give
    /// the progress fraction.
    /// </summary>
    private int updateNeedTimer;

    private com.think.messages.ClanKnowledgeResponse response;

    /// <summary>
    /// Set by OnSure so the next star refresh plays the level animation once and then clears the
    /// flag.
    /// </summary>
    private bool needStarsPlayAni;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Resets the state to Investment and hides every widget; SetInfo and UpdateTimer call this
    /// first and then show only what the state needs.
    /// </summary>
    private void Init()
    {
        technologyState = TechnologyState.Investment;
        if (technologyStar != null)
        {
            Utils.SetActive(technologyStar.gameObject, false);
        }
        if (technologySlider != null)
        {
            Utils.SetActive(technologySlider.gameObject, false);
        }
        if (labelTechnologyTime != null)
        {
            Utils.SetActive(labelTechnologyTime.gameObject, false);
        }
        if (labelTechnologyName != null)
        {
            Utils.SetActive(labelTechnologyName.gameObject, false);
        }
        if (labelTechnologyDesc != null)
        {
            Utils.SetActive(labelTechnologyDesc.gameObject, false);
        }
        if (spriteTechnologyIcon != null)
        {
            Utils.SetActive(spriteTechnologyIcon.gameObject, false);
        }
        if (buttonPress != null)
        {
            Utils.SetActive(buttonPress.gameObject, false);
        }
        if (spriteFinished != null)
        {
            Utils.SetActive(spriteFinished.gameObject, false);
        }
        if (labelOpenNext != null)
        {
            Utils.SetActive(labelOpenNext.gameObject, false);
        }
        if (buttonPress != null)
        {
            Utils.SetActive(buttonPress.gameObject, false);
        }
    }

    public com.think.messages.ClanKnowledgeResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            SetInfo();
        }
    }

    private void SetInfo()
    {
        // A null response logs and returns before Init, so the previous display stays as it was.
        if (response == null)
        {
            Debug.Log("error!");
            return;
        }
        Init();
        int id = response.Id;

        string name = response.Name;
        int Lvl = response.Lvl;
        int nextLvl = response.NextLvl;

        string intro = response.PropertyIntro;
        int comsume = response.Consume;
        int icon = response.Icon;
        int sysUpgradeTime = response.SysUpgradeTime;

        int upgradeTime = (int)response.CurUpgradeTime;
        int maxLvl = response.MaxLvl;

        int treasury_money_speed = response.Treasury_money_speed;
        int gold_speed = response.Gold_speed;
        // Any nonzero OptOpen counts as open.
        bool bOptOpen = response.OptOpen == 0 ? false : true;

        updateTimer = upgradeTime;
        // e.g. SysUpgradeTime 30 gives updateNeedTimer 1800.
        updateNeedTimer = sysUpgradeTime * 60;
        if (spriteTechnologyIcon != null)
        {
            Utils.SetActive(spriteTechnologyIcon.gameObject, true);
            spriteTechnologyIcon.spriteName = icon.ToString();
        }
        if (labelTechnologyName != null)
        {
            Utils.SetActive(labelTechnologyName.gameObject, true);
            labelTechnologyName.text = name;
        }
        if (labelTechnologyDesc != null)
        {
            Utils.SetActive(labelTechnologyDesc.gameObject, true);
            labelTechnologyDesc.text = intro;
        }

        // A closed entry becomes Lock with stars and labelOpenNext visible, and the action button
        // stays hidden from Init.
        if (!bOptOpen)
        {

            technologyState = TechnologyState.Lock;

            if (technologyStar != null)
            {
                Utils.SetActive(technologyStar.gameObject, true);
                technologyStar.Star3(Lvl, maxLvl);

                if (needStarsPlayAni)
                {
                    needStarsPlayAni = false;
                    technologyStar.PlayAniamtion(Lvl);
                }
            }
            
            if (labelOpenNext)
            {
                Utils.SetActive(labelOpenNext.gameObject, true);
            }

            return;
        }

        Utils.SetActive(labelOpenNext.gameObject, false);

        // With no upgrade running, a level below MaxLvl asks for investment and the max level asks
        // for development. A level above MaxLvl keeps the Investment set by Init. Negative values
        // other than -1 match no branch, so no button appears.
        if (updateTimer == -1)
        {
            if (Lvl < maxLvl)
            {
                technologyState = TechnologyState.Investment;
            }
            else if (Lvl == maxLvl)
            {
                technologyState = TechnologyState.Development;
            }

            if (technologyStar != null)
            {
                Utils.SetActive(technologyStar.gameObject, true);
                technologyStar.Star3(Lvl, maxLvl);

                if (needStarsPlayAni)
                {
                    needStarsPlayAni = false;
                    technologyStar.PlayAniamtion(Lvl);
                }
            }

            if (buttonPress != null)
            {
                Utils.SetActive(buttonPress.gameObject, true);
                buttonPress.setState(true);

                if (labelBtnBG != null)
                {
                    Utils.SetActive(labelBtnBG.gameObject, true);

                    if (technologyState == TechnologyState.Investment)
                    {
                        labelBtnBG.text = "注资";
                        if (spriteBtnBG != null)
                        {
                            spriteBtnBG.spriteName = btn_red_str;
                        }
                    }
                    else if (technologyState == TechnologyState.Development)
                    {
                        labelBtnBG.text = "研发";
                        if (spriteBtnBG != null)
                        {
                            spriteBtnBG.spriteName = btn_green_str;
                        }
                    }
                }
            }
        }
        else if (updateTimer == 0)
        {
            // A finished upgrade replays the finished stamp's scale tween from its start and ends
            // in Completion, which OnUpgrade ignores.
            if (spriteFinished != null)
            {
                Utils.SetActive(spriteFinished.gameObject, true);
                TweenScale ts = spriteFinished.GetComponent<TweenScale>();
                if (ts != null)
                {
                    ts.Reset();
                    ts.Play(true);
                }
            }
            if (technologyStar != null)
            {
                Utils.SetActive(technologyStar.gameObject, true);
                technologyStar.Star3(Lvl, maxLvl);

                if (needStarsPlayAni)
                {
                    needStarsPlayAni = false;
                    technologyStar.PlayAniamtion(Lvl);
                }
            }
            technologyState = TechnologyState.Completion;
        }
        else if (updateTimer > 0)
        {
            // Progress is the elapsed share: with updateNeedTimer 1800 and updateTimer 600, (1800
            // - 600) / 1800 gives about 0.67. A total of zero leaves the slider at 0.
            float sliderValue = 0.0f;
            if (updateNeedTimer != 0)
            {
                sliderValue = (float)(updateNeedTimer - updateTimer) / updateNeedTimer;
            }
            if (technologySlider != null)
            {
                Utils.SetActive(technologySlider.gameObject, true);
                technologySlider.sliderValue = sliderValue;
            }

            if (labelTechnologyTime != null)
            {
                Utils.SetActive(labelTechnologyTime.gameObject, true);
                labelTechnologyTime.text = Utils.GetDurationTimeString(updateTimer);
            }
            if (buttonPress != null)
            {
                Utils.SetActive(buttonPress.gameObject, true);
                buttonPress.setState(true);
                if (labelBtnBG != null)
                {
                    Utils.SetActive(labelBtnBG.gameObject, true);

                    labelBtnBG.text = "加速";
                    if (spriteBtnBG != null)
                    {
                        spriteBtnBG.spriteName = btn_blue_str;
                    }
                }
            }
            technologyState = TechnologyState.SpeedUp;
        }
    }

    

    /// <summary>
    /// True only in SpeedUp, the one state in which UpdateTimer counts down.
    /// </summary>
    public bool isOpenTimer
    {
        get
        {
            if(technologyState==TechnologyState.SpeedUp)
            {
                return true;
            }
            return false;
        }
    }


    public bool isCompletion
    {
        get
        {
            if (technologyState == TechnologyState.Completion)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Object expected to carry a CountryTechnology; its Response supplies SpeedUseTime for the
    /// speed-up text.
    /// </summary>
    public GameObject Panel_Country
    {
        get;
        set;
    }

    void OnUpgrade()
    {
        if (response == null)
        {
            return;
        }
        // Lock and Completion have no action, so no dialog opens.
        if (technologyState == TechnologyState.Lock || technologyState == TechnologyState.Completion)
        {
            return;
        }
        int timerValue = 0;
        if(Panel_Country!=null)
        {
            CountryTechnology panelCountry = Panel_Country.GetComponent<CountryTechnology>();
            if(panelCountry!=null && panelCountry.Response!=null)
            {
                timerValue = panelCountry.Response.SpeedUseTime;
            }
        }
        string strText = string.Empty;
        if (technologyState == TechnologyState.Investment)
        {
            // The [FFC000]...[-] markup colours the numbers in the dialog text.
            strText = "你需要消耗[FFC000]"+ response.Consume + "[-]国库资源，确定吗？";

        }
        else if (technologyState == TechnologyState.Development)
        {
            int sysUpgradeTime = response.SysUpgradeTime;
            int consume = response.Consume; //国库
            strText = "研发该项科技需要时间[FFC000]" + Utils.GetDurationTimeString5(sysUpgradeTime) + "[-]，并且需要消耗[FFC000]" + consume + "[-]国库资源，确定吗？";

        }
        else if (technologyState == TechnologyState.SpeedUp)
        {
            int treasury_money_speed = response.Treasury_money_speed;
            int gold_speed_ = response.Gold_speed;
            strText = "你需要消耗";
            // Each part appears only when positive. A treasury cost of 0, a gold cost of 20 and
            // SpeedUseTime 3600 give only the gold part and the speed-up time before the closing
            // question.
            if (treasury_money_speed > 0)
            {
                strText = strText + "[FFC000]" + treasury_money_speed + "[-]国库资源，";
            }
            if (gold_speed_ > 0)
            {
                strText = strText + "[FFC000]" + gold_speed_ + "[-]元宝，";
            }
            if (timerValue > 0)
            {
                strText = strText + "你可以加速[FFC000]" + Utils.GetDurationTimeString2(timerValue) + "[-],";
            }

            strText = strText + "确定吗？";
        }

        // The dialog calls OnSure on confirm, and on cancel calls OnCanel, which does nothing.
        DialogManager.instance.OpenDialog(strText, this.gameObject, "OnSure", "OnCanel");
    }

    void OnSure()
    {
        if (technologyState == TechnologyState.Lock)
        {
            return;
        }
        // Flags the stars to animate when the next refresh draws them.
        needStarsPlayAni = true;

        // Sends the state's enum value as the operation code, together with the technology's Type.
        RequestFactory.SendTechnologyRequest((byte)technologyState, response.Type);
    }

    void OnCanel()
    { 
        
    }

    void OnInfomation() { }


    /// <summary>
    /// Counts one unit down per call, but only in SpeedUp; every other state returns at once.
    /// </summary>
    public void UpdateTimer()
    {
        if(technologyState!=TechnologyState.SpeedUp)
        {
            return;
        }
        if (updateTimer > 0)
        {
            updateTimer--;
            // At zero the finished view is rebuilt from scratch. Init hides everything, then the
            // icon, labels and finished stamp come back, the stars fill to MaxLvl, and the state
            // becomes Completion.
            if (updateTimer <= 0)
            {
                Init();
                if (spriteTechnologyIcon != null)
                {
                    Utils.SetActive(spriteTechnologyIcon.gameObject, true);
                }
                if (labelTechnologyName != null)
                {
                    Utils.SetActive(labelTechnologyName.gameObject, true);
                }
                if (labelTechnologyDesc != null)
                {
                    Utils.SetActive(labelTechnologyDesc.gameObject, true);
                }
                if (spriteFinished != null)
                {
                    Utils.SetActive(spriteFinished.gameObject, true);
                    TweenScale ts = spriteFinished.GetComponent<TweenScale>();
                    if (ts != null)
                    {
                        ts.Reset();
                        ts.Play(true);
                    }
                }

                if (technologyStar != null && response!=null)
                {
                    int maxLvl = response.MaxLvl;
                    Utils.SetActive(technologyStar.gameObject, true);
                    technologyStar.Star3(maxLvl, maxLvl);

                    if (needStarsPlayAni)
                    {
                        needStarsPlayAni = false;
                        technologyStar.PlayAniamtion(maxLvl);
                    }
                }

                technologyState = TechnologyState.Completion;
            }
            else
            {
                float sliderValue = 0.0f;
                if (updateNeedTimer != 0)
                {
                    // e.g. updateNeedTimer 1800 and updateTimer 900 after the decrement give a
                    // slider value of 0.5.
                    sliderValue = (float)(updateNeedTimer - updateTimer) / updateNeedTimer;
                }
                if (technologySlider != null)
                {
                    Utils.SetActive(technologySlider.gameObject, true);
                    technologySlider.sliderValue = sliderValue;
                }

                if (labelTechnologyTime != null)
                {
                    labelTechnologyTime.text = Utils.GetDurationTimeString(updateTimer);
                }
            }
        }
    }
}
