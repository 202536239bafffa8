/*
 * Keeps a player info panel in step with player properties. On enable it subscribes to the player
 * manager only for properties that have an assigned label, slider, sprite or ticker, and on
 * disable it removes the same subscriptions. UpdatePlayerProperty then writes each change to its
 * widget. Year, population and area share one date widget, which rotates among the three cached
 * values on each per-second update. The view also opens and closes a player detail popup, keeping
 * a reference to it until the popup reports that it has closed.
 */
namespace com.think.data.cache.player
{
    using UnityEngine;
    using messages;
    using data.prefab;
    using data.cache;
    using data.function;

    public class PlayerInfomationViewScript : ComponentViewer, PlayerPropertyUpdater, ISecondUpdate
    {
        public UISprite spritePlayerIcon;
        public UILabel labelPlayerName;
        public UILabel labelPlayerLevel;
        public UILabel labelCoin;
        public UILabel labelGold;

        public LabelTickUpdater ltuCoin;
        public LabelTickUpdater ltuGold;

        public UILabel labelVipLevel;

        public UILabel labelDate;
        public LabelTickUpdater ltuDate;

        public UISlider exp;

        public UILabel labelFight_CapaCity;

        public UILabel labelPretige;

        public UILabel labelcChallengeNum;

        public UILabel labelRank;

        public UILabel labelExploit;

        PlayerResponse response;

        /// <summary>
        /// Latest experience and the next-level threshold. The slider shows their ratio, so it is
        /// set by whichever of the two arrives second.
        /// </summary>
        float expf;
        float nextExp;

        /// <summary>
        /// Update calls counted since the date widget last changed, and which cached value it
        /// shows: 0 is year, 1 is population, 2 is area.
        /// </summary>
        int lastUpdateDateTime;
        int lastUpdateIndex;

        /// <summary>
        /// Last received text for each rotating value. OnUpdate reads these when the rotation moves
        /// on.
        /// </summary>
        string cacheDate;
        string cachePop;
        string cacheArea;

        /// <summary>
        /// Non-null while a detail popup exists. It is cleared only through DelPlayerDetailScript,
        /// which the popup calls after it closes.
        /// </summary>
        PlayerDetailViewer playerDetail;

        /// <summary>
        /// Counter threshold for the date rotation, used in OnUpdate.
        /// </summary>
        int updateDateTime = 20;

        void Awake()
        {
            // Blanks the assigned text labels before any property arrives.
            this.hideNotify();
        }

        void OnEnable()
        {
            // Each subscription is guarded by the same widget check as its removal in OnDisable,
            // so the two methods must be changed together. A property is subscribed only when a
            // widget for it is assigned.
            if (labelPlayerName)
            {
                PlayerManager.instance.Regist(Property.userName, this, true);
            }

            if (labelPlayerLevel)
            {
                PlayerManager.instance.Regist(Property.playerLevel, this, true);
            }

            if (labelCoin || ltuCoin)
            {
                PlayerManager.instance.Regist(Property.money, this, true);
            }

            if (labelGold || ltuGold)
            {
                PlayerManager.instance.Regist(Property.gold, this, true);
            }

            if (labelVipLevel)
            {
                PlayerManager.instance.Regist(Property.vipLvl, this, true);
            }

            // The slider needs both experience values, so both are subscribed whenever it is
            // assigned.
            if (exp)
            {
                PlayerManager.instance.Regist(Property.exp, this, true);
            }

            if (exp)
            {
                PlayerManager.instance.Regist(Property.expNextLevel, this, true);
            }

            if (spritePlayerIcon)
            {
                PlayerManager.instance.Regist(Property.icon, this, true);
            }

            // The date label or its ticker needs all three rotating values. It also needs the
            // per-second updater that calls OnUpdate.
            if (labelDate || ltuDate)
            {
                PlayerManager.instance.Regist(Property.game_year, this, true);
                PlayerManager.instance.Regist(Property.population, this, true);
                PlayerManager.instance.Regist(Property.area, this, true);

                SceneManager.Instance.SecondUpdater.Regist(this);
            }

            if (labelFight_CapaCity)
            {
                PlayerManager.instance.Regist(Property.fight_capacity, this, true);
            }

            if (labelPretige)
            {
                PlayerManager.instance.Regist(Property.prestige, this, true);
            }

            if (labelcChallengeNum)
            {
                PlayerManager.instance.Regist(Property.challenge_num, this, true);
            }

            if (labelRank)
            {
                PlayerManager.instance.Regist(Property.ranking_id, this, true);
            }

            if (labelExploit)
            {
                PlayerManager.instance.Regist(Property.exploit, this, true);
            }
        }

        void OnDisable()
        {
            // Mirrors OnEnable check for check, so every subscription made there is removed here.
            if (labelPlayerName)
            {
                PlayerManager.instance.Unregist(Property.userName, this);
            }

            if (labelPlayerLevel)
            {
                PlayerManager.instance.Unregist(Property.playerLevel, this);
            }

            if (labelCoin || ltuCoin)
            {
                PlayerManager.instance.Unregist(Property.money, this);
            }

            if (labelGold || ltuGold)
            {
                PlayerManager.instance.Unregist(Property.gold, this);
            }

            if (labelVipLevel)
            {
                PlayerManager.instance.Unregist(Property.vipLvl, this);
            }

            if (exp)
            {
                PlayerManager.instance.Unregist(Property.exp, this);
            }

            if (exp)
            {
                PlayerManager.instance.Unregist(Property.expNextLevel, this);
            }

            if (spritePlayerIcon)
            {
                PlayerManager.instance.Unregist(Property.icon, this);
            }

            if (labelDate || ltuDate)
            {
                PlayerManager.instance.Unregist(Property.game_year, this);
                PlayerManager.instance.Unregist(Property.population, this);
                PlayerManager.instance.Unregist(Property.area, this);

                SceneManager.Instance.SecondUpdater.Unregist(this);
            }

            if (labelFight_CapaCity)
            {
                PlayerManager.instance.Unregist(Property.fight_capacity, this);
            }

            if (labelPretige)
            {
                PlayerManager.instance.Unregist(Property.prestige, this);
            }

            if (labelcChallengeNum)
            {
                PlayerManager.instance.Unregist(Property.challenge_num, this);
            }

            if (labelRank)
            {
                PlayerManager.instance.Unregist(Property.ranking_id, this);
            }

            if (labelExploit)
            {
                PlayerManager.instance.Unregist(Property.exploit, this);
            }
        }

        void hideNotify()
        {
            if (labelPlayerName)
            {
                labelPlayerName.text = string.Empty;
            }

            if (labelPlayerLevel)
            {
                labelPlayerLevel.text = string.Empty;
            }

            if (labelCoin)
            {
                labelCoin.text = string.Empty;
            }

            if (labelGold)
            {
                labelGold.text = string.Empty;
            }

            if (labelVipLevel)
            {
                labelVipLevel.text = string.Empty;
            }

            if (labelDate)
            {
                labelDate.text = string.Empty;
            }

            if (labelPretige)
            {
                labelPretige.text = string.Empty;
            }

            if (labelcChallengeNum)
            {
                labelcChallengeNum.text = string.Empty;
            }

            if (labelRank)
            {
                labelRank.text = string.Empty;
            }

            if (labelExploit)
            {
                labelExploit.text = string.Empty;
            }
        }

        void OnDetail()
        {
            SceneManager.Instance.loadScene(60001);
        }

        void OnRecharge()
        {
            FunctionManager.instance.OnFunction(90002);
        }

        /// <summary>
        /// Receives each subscribed property change. Cases without a null check rely on OnEnable
        /// having subscribed only when that widget is assigned.
        /// </summary>
        public void UpdatePlayerProperty(Property p, object value)
        {
            switch (p)
            {
                case Property.userName:
                    labelPlayerName.text = System.Convert.ToString(value);
                    break;
                case Property.playerLevel:
                    labelPlayerLevel.text = System.Convert.ToString(value);
                    break;
                case Property.money:
                    if (labelCoin)
                    {
                        // Money is converted to a 64-bit value for both the formatted label and
                        // the ticker.
                        labelCoin.text = Utils.dataConversion(System.Convert.ToInt64(value));
                    }

                    if (ltuCoin)
                    {
                        ltuCoin.NumberText = System.Convert.ToInt64(value);
                    }
                    break;
                case Property.gold:
                    if (ltuGold)
                    {
                        // Gold goes through Convert.ToInt32, which throws OverflowException for a
                        // value outside the 32-bit range. The result is widened to long only for
                        // the label formatting.
                        ltuGold.NumberText = System.Convert.ToInt32(value);
                    }
                    if (labelGold)
                    {
                        labelGold.text = Utils.dataConversion((long)System.Convert.ToInt32(value));
                    }
                    break;
                case Property.vipLvl:
                    labelVipLevel.text = System.Convert.ToString(value);
                    break;
                case Property.exp:
                    // Example: exp 120 arriving after a next-level value of 500 sets the slider to
                    // 0.24. If exp arrives while nextExp is still 0, the slider is not set until
                    // the next-level value comes.
                    expf = (float)System.Convert.ToDouble(value);
                    if (nextExp != 0)
                    {
                        exp.sliderValue = expf / nextExp;
                    }
                    break;
                case Property.expNextLevel:
                    nextExp = (float)System.Convert.ToDouble(value);
                    if (nextExp != 0)
                    {
                        exp.sliderValue = expf / nextExp;
                    }
                    break;
                case Property.icon:
                    spritePlayerIcon.spriteName = System.Convert.ToString(value);
                    break;
                // Each rotating value is shown as soon as it changes, and the rotation restarts
                // from it. Its ticker is used when no label is assigned; this case is subscribed
                // only when one of the two exists.
                case Property.game_year:
                    cacheDate = System.Convert.ToString(value);
                    if (labelDate)
                    {
                        labelDate.text = cacheDate;
                    }
                    else
                    {
                        ltuDate.Text = cacheDate;
                    }
                    lastUpdateDateTime = 0;
                    lastUpdateIndex = 0;
                    break;
                case Property.population:
                    cachePop = System.Convert.ToString(value);
                    if (labelDate)
                    {
                        labelDate.text = cachePop;
                    }
                    else
                    {
                        ltuDate.Text = cachePop;
                    }
                    lastUpdateDateTime = 0;
                    lastUpdateIndex = 1;
                    break;
                case Property.area:
                    cacheArea = System.Convert.ToString(value);
                    if (labelDate)
                    {
                        labelDate.text = cacheArea;
                    }
                    else
                    {
                        ltuDate.Text = cacheArea;
                    }
                    lastUpdateDateTime = 0;
                    lastUpdateIndex = 2;
                    break;
                case Property.fight_capacity:
                    labelFight_CapaCity.text = System.Convert.ToString(value);
                    break;
                case Property.prestige:
                    labelPretige.text = System.Convert.ToString(value);
                    break;
                case Property.challenge_num:
                    // The count is placed between fixed text segments wrapped in color markup.
                    labelcChallengeNum.text = "[C7A959]今日还可挑战[-]" + System.Convert.ToString(value) + "[C7A959]次[-]";
                    break;
                case Property.ranking_id:
                    labelRank.text = System.Convert.ToString(value);
                    break;
                case Property.exploit:
                    labelExploit.text = System.Convert.ToString(value);
                    break;
            }

        }

        /// <summary>
        /// Called by the updater registered in OnEnable. The counter is tested after increment, so
        /// with updateDateTime 20 it is checked at 0 through 20 and the value advances on the 21st
        /// call. The index goes 0, 1, 2 and back to 0, and the matching cached text is written to
        /// the label or, failing that, the ticker.
        /// </summary>
        public void OnUpdate() 
        {
            if(lastUpdateDateTime++ >= updateDateTime)
            {
                lastUpdateDateTime = 0;
                lastUpdateIndex++;

                if(lastUpdateIndex > 2)
                {
                    lastUpdateIndex = 0;
                }

                if (labelDate)
                {
                    labelDate.text = lastUpdateIndex == 0 ? cacheDate : 
                        lastUpdateIndex == 1 ? cachePop : cacheArea;
                }
                else if(ltuDate)
                {
                    ltuDate.Text = lastUpdateIndex == 0 ? cacheDate :
                       lastUpdateIndex == 1 ? cachePop : cacheArea;

                }
            }
        }

        /// <summary>
        /// Creates a popup only when none exists. It is instantiated under the scene root from the
        /// prefab path configured for 60079 and given this view so it can report its closing.
        /// </summary>
        void OnPlayerDetail(GameObject o)
        {
            if (playerDetail == null)
            {
                ConfigItem item = PrefabManager.instance.GetSceneConfigItem(60079);
                playerDetail = Utils.getInst(SceneManager.Instance.root.gameObject, Resources.Load(item.Path)).
                    GetComponent<PlayerDetailViewer>();
                playerDetail.Mviewer = this;
            }

        }

        /// <summary>
        /// Only starts the popup's closing tween. The reference remains until the popup calls
        /// DelPlayerDetailScript, so pressing OnPlayerDetail during the tween creates no second
        /// popup.
        /// </summary>
        void OnPlayerDetailDel(GameObject o)
        {
            if (playerDetail != null)
            {
                playerDetail.ColseView();
            }
        }

        public void DelPlayerDetailScript()
        {
            this.playerDetail = null;
        }
    }
}
