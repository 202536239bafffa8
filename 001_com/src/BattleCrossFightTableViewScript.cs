/*
 * Draws the cross-server tournament screen from one NewCrossServerKingsFightTableListResponse and
 * rebuilds it each time Response is assigned. It picks one of three layouts: knockout tallies, a
 * bracket with a countdown to the next round, or the champion card with its fight history. OnClick
 * routes the buttons. OnExit shows the BATTLECROSS viewer, closes this view and then removes the
 * BATTLECROSS scene. ShowKing opens the champion's profile. Child rows get this view as their
 * parent reference.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data;
using System.Text;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.switchScene;

public class BattleCrossFightTableViewScript : SceneViewer {
	public UILabel labelTitle;
	public UILabel winNum0;
	public UILabel loseNum0;
	public UILabel winNum1;
	public UILabel loseNum1;
	public UILabel winNum2;
	public UILabel loseNum2;
	public UILabel kingName;
	public UILabel fightingCapacity;
	public UILabel activityNum,nextTime;
    public UILabel labelTitle1,labelTitle2,labelTitle3,labelBattleTitle,labelTimeTile,labelTime;
    public UILabel labelLowest1, labelLowest2, labelLowest3;
    public GameObject kingUser;
    public GameObject mBtnHelp;
    public UITexture kingUserIcon;
    public GameObject kingUIGrid;
    public GameObject KonckoutMatchLog1, KonckoutMatchLog2, KonckoutMatchLog3;
    /// <summary>
    /// Seconds left until the next round, counted down once a second by UpdateCountryFightTime.
    /// </summary>
    private int fightTimeValue = 0;
    public GameObject btnFightLogSelf;//自己战斗记录按钮
    private BattleCrossFightTableListScript battleCrossFightTableList;
	private KingFightLogItem kingFightLogItem;
	private NewCrossServerKingsFightTableListResponse response;
	public NewCrossServerKingsFightTableListResponse Response {
		get {
			return response;
		}
		set {
			response=value;
			Init();
		}
	}

	private void Init()
	{
		if(response!=null)
		{
            labelTitle.text = response.Title;
            // The three branches are exclusive and tried in order: knockout data wins over a
            // bracket, and the champion card appears only when both are absent.
            if (response.KonckoutMatch != null)
            {
                // Entries 0 to 2 are read, so KonckoutMatch needs at least three. A stage with no
                // wins and no losses does not activate its log panel.
                if (response.KonckoutMatch[0].Win_num > 0 || response.KonckoutMatch[0].Fail_num > 0)
                {
                    KonckoutMatchLog1.SetActive(true);
                    winNum0.text = Convert.ToString(response.KonckoutMatch[0].Win_num);
                    loseNum0.text = Convert.ToString(response.KonckoutMatch[0].Fail_num);
                    // Require_num and Promoted are joined into a single label text.
                    if (response.KonckoutMatch[0].Promoted != null)
                        labelLowest1.text = response.KonckoutMatch[0].Require_num + response.KonckoutMatch[0].Promoted;

                }
                if (response.KonckoutMatch[1].Win_num > 0 || response.KonckoutMatch[1].Fail_num > 0)
                {
                    KonckoutMatchLog2.SetActive(true);
                    winNum1.text = Convert.ToString(response.KonckoutMatch[1].Win_num);
                    loseNum1.text = Convert.ToString(response.KonckoutMatch[1].Fail_num);
                    if (response.KonckoutMatch[1].Promoted != null)
                        labelLowest2.text = response.KonckoutMatch[1].Require_num + response.KonckoutMatch[1].Promoted;
                }
                if (response.KonckoutMatch[2].Win_num > 0 || response.KonckoutMatch[2].Fail_num > 0)
                {
                    KonckoutMatchLog3.SetActive(true);
                    winNum2.text = Convert.ToString(response.KonckoutMatch[2].Win_num);
                    loseNum2.text = Convert.ToString(response.KonckoutMatch[2].Fail_num);
                    if (response.KonckoutMatch[2].Promoted != null)
                        labelLowest3.text = response.KonckoutMatch[2].Require_num + ""+ response.KonckoutMatch[2].Promoted;
                }
            }
            else if (response.ListTable != null && response.ListTable.Count > 0)
            {
                int i = response.ListTable.Count;
                btnFightLogSelf.SetActive(true);
                this.labelBattleTitle.gameObject.SetActive(true);
                labelBattleTitle.text = response.Fight_times;
				this.labelTimeTile.gameObject.SetActive(true);
				labelTimeTile.text=response.NextGameMsg;
				// Only a server-set next-game time makes the countdown label visible.
				if(response.__isset.nextGameTime){
					this.labelTime.gameObject.SetActive(true);
					fightTimeValue = (int)response.NextGameTime;
				}

                //开启一个定时器
                CancelInvoke("UpdateCountryFightTime");
                // CancelInvoke comes first so a second Init does not stack two timers that would
                // each decrement fightTimeValue.
                InvokeRepeating("UpdateCountryFightTime", 0f, 1f);
                // The bracket prefab is chosen by entry count; only 1, 2, 4 and 8 are matched.
                // Each instance is created under this view and gets this view as MParnt.
                switch (i)
                {
                    case 1:
						battleCrossFightTableList=Utils.getInst(this.gameObject,PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSFIGHTTABLELIST_ONE)).GetComponent<BattleCrossFightTableListScript>();
					    this.battleCrossFightTableList.MParnt =this;
                        break;
                    case 2:
						battleCrossFightTableList=Utils.getInst(this.gameObject,PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSFIGHTTABLELIST_TWO)).GetComponent<BattleCrossFightTableListScript>();
					    this.battleCrossFightTableList.MParnt =this;
					    break;
                    case 4:
						battleCrossFightTableList=Utils.getInst(this.gameObject,PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSFIGHTTABLELIST_FOUR)).GetComponent<BattleCrossFightTableListScript>();
					    this.battleCrossFightTableList.MParnt =this;
					    break;
                    case 8:
						
						battleCrossFightTableList=Utils.getInst(this.gameObject,PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSFIGHTTABLELIST_EIGHT)).GetComponent<BattleCrossFightTableListScript>();
					    this.battleCrossFightTableList.MParnt =this;
					    break;
                }
				// Entries go to the list created above, so its rows receive this view as their
				// parent.
				this.battleCrossFightTableList.FightTableList = response.ListTable;

            }
            else if (response.KingUser != null)
            {

                //如果也按钮是打开的关掉
                if (mBtnHelp.activeInHierarchy)
                {
                    // The help button is hidden on the champion card.
                    mBtnHelp.SetActive(false);
                }
                labelTitle.text = "跨服战冠军";
                kingUser.SetActive(true);
                kingName.text = response.KingUser.UserName;
                fightingCapacity.text = Convert.ToString(response.KingUser.Fighting_capacity);
                activityNum.text = "冠军";
                // The next sign-up date is formatted by GetDataByLong as month and day.
                nextTime.text = "下次跨服战报名时间：" + GetDataByLong(response.NextActiviTime);
                Texture kingTex = Utils.LoadTextureAsResource("Login/Player-" + response.KingUser.Icon);
                // A new material is created on each assignment, and the loaded texture is set on
                // it for this icon.
                kingUserIcon.material = new Material(Shader.Find("Unlit/Transparent Colored"));
                kingUserIcon.material.mainTexture = kingTex;
                if (response.ChampionListFightLog.Count > 0)
                {
                    for (int i = 0; i < response.ChampionListFightLog.Count; i++)
                    {
                        // The static id must be set before Response, because KingFightLogItem.Init
                        // compares against it to choose the opponent's name.
                        KingFightLogItem.kingLongId = response.KingUser.User_id;
                        kingFightLogItem = Utils.getInst(kingUIGrid, PrefabComponentManager.instance.GetPrefabComponent(UISystem.BATTLECROSSKINGRIGHTLOG)).GetComponent<KingFightLogItem>();
                        kingFightLogItem.Response = response.ChampionListFightLog[i];
                        kingFightLogItem.MParent = this;
                    }
                }
            }
        }
	}

	private void OnClick(int keyEvent)
	{
		switch(keyEvent)
		{
         case 0://退出
            this.OnBack();
			break;
         case 1://帮助 
            // Help text comes from this scene's SceneItem; an empty entry opens nothing.
            SceneItem sceneInfo = SceneSwitchManager.instance.GetSceneItem(SceneId);
	        if (!string.IsNullOrEmpty(sceneInfo.Help))
	        {
		        HelpViewer hv = this.SceneManager.loadScene<HelpViewer>(UISystem.HELP);
                hv.ClostAsk();
		        hv.HelpText = sceneInfo.Help;
	        }
			break;
         case 2://战斗记录自己
             // Sends request type 3 with all other arguments -1; this view is hidden, not closed.
             RequestFactory.SendNewCrossServerKingsFightRequest(3, -1, -1, -1, -1, null);                 
             Utils.SetActive(this.gameObject, false);
			break;
         case 3:
             BattleCrossRecordSelfScript bcrss = global::SceneManager.Instance.loadScene<BattleCrossRecordSelfScript>(UISystem.BATTLECROSSRECORDSELF);
             // Case 3 always opens the third knockout stage's log and copies its win and loss
             // labels before closing this view.
             bcrss.ListLog = this.response.KonckoutMatch[2].ListFightLog;
             bcrss.winNum.text = winNum2.text;
             bcrss.loseNum.text = loseNum2.text;
             this.OnBack();
			 break;
		}
	}

    public string GetDataByLong(long longTime)
    {
        // longTime is in milliseconds from the epoch built here, and one millisecond is 10000
        // ticks. For example, 86400000 lands exactly one day later.
        DateTime time = new DateTime(longTime * 10000 + (new DateTime(1970, 1, 1, 0, 0, 0)).Ticks);
        // Adds a fixed 8-hour offset, so a time 17 hours into a day rolls over to the next day's
        // date.
        time = time.AddHours(8);//时差
        StringBuilder builder = new StringBuilder();
        builder.Append(time.Month).Append("月").Append(time.Day).Append("日");
        return builder.ToString();
    }
    /// <summary>
    /// 战斗定时器倒计时
    /// </summary>
    private void UpdateCountryFightTime()
    {
        // Shows the current value and then decrements it. From 2, the ticks show 2 and then 1, and
        // the timer cancels once the value reaches 0.
        this.labelTime.text = Utils.GetDurationTimeString(fightTimeValue--);
        if (fightTimeValue <= 0)
        {
            CancelInvoke("UpdateCountryFightTime");
        }

        // With under one minute left the label turns red and stays red.
        if (fightTimeValue < 60)
        {
            labelTime.color = Color.red;
        }
    }

	private void OnExit()
	{
		SceneViewer sv = global::SceneManager.Instance.getSceneViewer(UISystem.BATTLECROSS);
			if(sv != null)
			{
			    Utils.SetActive(sv.gameObject,true);
			}
		OnBack ();
		global::SceneManager.Instance.RemoveScene(UISystem.BATTLECROSS);
	}

	//王者查看信息
	private void ShowKing()
	{
		if(response!=null)
		{
			// KingUser must be non-null here; the player's own id opens nothing.
			long userId = this.response.KingUser.User_id;
			if(userId!=Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))
			{
                PlayerDetailInfo.isHideGuanZhu = true;
                PlayerViewer pv = global::SceneManager.Instance.loadScene<PlayerViewer>(UISystem.PLAYERVIEWERINFORMATION);
				pv.UserIDLong=userId;
			}
		}
	}
}
