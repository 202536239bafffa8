/*
 * Runs the panel for one boss battle: name, HP bar and label, countdowns, and the fight,
 * auto-fight and cooldown-clear buttons. Setting Response copies the server data and calls Init,
 * which lays out countdown and inspire UI only for non-world bosses. The panel is registered with
 * the scene's once-per-tick updater. OnUpdate counts down fight_wait_Time until the battle opens,
 * and bl_wait_Time, the cooldown between the player's attacks. OnStartFight acts only when both
 * timers are zero and the parent view accepts the start; it then sets a 30-tick cooldown. SetHp
 * also shows objFight effects as the bar passes 70% and 40%.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.prefab;
public class BossViewInfoScript : MonoBehaviour,ISecondUpdate
{
    public BossWaitInfoScript waitInfo;
    public UILabel labelName;
    public UILabel labelHP;
    public UILabel labelTime;
    public UILabel labelFight1;
    public UILabel blFightWaitTime;
    public UISlider sliderHP;
    public GameObject objTime;
    public GameObject startFight;
    public GameObject clearCDFight;
    public GameObject oG1;
    public GameObject objAutoFight;
    public BossFightViewScript parentView;
    private BossFightMenuResponse response;
    public GameObject RFight;
    public FunctionNotify notifStartFight;
    public GameObject startFightInfo;
    public GameObject objButtonAutoFight;
    /// <summary>
    /// Once set through ClostAutoResetCdTime, OnStartFight no longer sets the 30-tick cooldown and
    /// OnResultFight clears the cooldown locally instead of sending a request.
    /// </summary>
    private bool IsColstAutoFightCd =false;
    public GameObject[] objFight;
    public UILabel labelRewardAddition;
    /// <summary>
    /// Both timers drop by one on each OnUpdate call.
    /// </summary>
    private int fight_wait_Time;
    private int bl_wait_Time;
    /// <summary>
    /// HP is the shown value and is lowered locally by ReduceHp; RealHP keeps the last HP received
    /// from the server.
    /// </summary>
    public int HP
    {
        get;
        set;
    }
    public int RealHP
    {
        get;
        set;
    }
    void Start()
    {
        SceneManager.Instance.SecondUpdater.Regist(this);
    }
    void OnDisable()
    {
        SceneManager.Instance.SecondUpdater.Unregist(this);

    }
    public BossFightMenuResponse Response
    {
        get { return response; }
        set {
            response = value;
            if (waitInfo != null) {
                waitInfo.Response = value;
            }
            // HP is replaced only when the server set the hp field; otherwise the previous local
            // value stays.
            if (response.__isset.hp)
            {
                HP = response.Hp;
                RealHP = HP;
            }
            Init();
        }
    }
    public void ClostAutoResetCdTime()
    {
        IsColstAutoFightCd = true;
    }
    public void CloseAutoFunction()
    {
        Utils.SetActive(clearCDFight, false);
    }
    void Init()
    {
        labelName.text = response.BossName;
        labelHP.text = HP + "/" + response.MaxHp;
        // World bosses skip the countdown, auto-fight and inspire setup and only show name and HP.
        if (!parentView.IsWorldBoss)
        {
            if (response.DateTime > 0)
            {
                Utils.SetActive(objButtonAutoFight, false);
                Utils.SetActive(objTime, true);
                Utils.SetActive(startFightInfo, false);
                labelTime.text = Utils.GetDurationTimeString(response.DateTime);
            }
            else
            {
                Utils.SetActive(objTime, false);
                Utils.SetActive(objButtonAutoFight, true);
                Utils.SetActive(startFightInfo, true);
            }
            fight_wait_Time = response.DateTime;
            // The inspire group is hidden only when Inspire is exactly 100.
            Utils.SetActive(oG1,!(response.Inspire==100));
            labelFight1.text = "攻击加成 " + response.Inspire + "%";
            
            SetBLWaitTime(response.ForcesTime);
            // If the battle is already open, the game starts at once instead of waiting for
            // OnUpdate.
            if (fight_wait_Time <= 0)
            {
                parentView.StartBossGame();
            }

        }
        SetHp(true);
    }
    /// <summary>
    /// Redraws with isImmediate false, so the mid-fight effects can trigger. HP is pulled back to
    /// RealHP only when it ends up more than 300000 above it, which happens only if harm is
    /// negative enough.
    /// </summary>
    public void ReduceHp(int harm)
    {
        HP -= harm;
        SetHp(false);
        if (HP > RealHP+300000)
        {
            HP = RealHP;
        }
    }
    public bool IsEnd
    {
        get
        {
            return HP <= 0;
        }
   }
    /// <summary>
    /// Negative HP is first raised to 0.
    /// </summary>
    public void SetHp(bool isImmediate)
    {
        if (HP < 0)
        {
            HP = 0;
        }
        // For non-world bosses, below 10% of max the display stays at 10% and response.Hp is
        // overwritten. For example, with MaxHp 1000000 and HP 50000, the label shows
        // "100000/1000000" and the slider 0.1.
        if (!parentView.IsWorldBoss && HP <response.MaxHp/10)
        {
            labelHP.text = (int)(response.MaxHp * 0.1f) + "/"+ response.MaxHp;
            response.Hp = (int)(response.MaxHp * 0.1f);
            sliderHP.sliderValue = 0.1f;
        }
        else
        {
            labelHP.text = HP + "/" + response.MaxHp;
            sliderHP.sliderValue = (float)HP / (float)response.MaxHp;
        }

        
        if (objFight != null&&objFight.Length>=2)
        {
            // On a full redraw, the effects for thresholds already passed are shown at once. At
            // 0.3 or less both flags are set; at 0.7 or less only skill2.
            if (isImmediate)
            {
                if (sliderHP.sliderValue <= 0.3f)
                {
                    skill2 = skill1 = true;
                    KillBoss1();
                }
                else if (sliderHP.sliderValue <= 0.7f)
                {
                    skill2 = true;
                    KillBoss2();
                }
            }
            else if (sliderHP.sliderValue >= 0.39f && sliderHP.sliderValue <= 0.41f&&!skill1)
            {
                skill1 = true;
                UnityEngine.Object mPrfabs = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_FIGHT);
                if (mPrfabs != null)
                {
                    Utils.getInst(gameObject, mPrfabs);
                }
                Invoke("KillBoss1", 1);
            }
            else if (sliderHP.sliderValue >= 0.69f && sliderHP.sliderValue <= 0.71f && !skill2)
            {
                skill2 = true;
                UnityEngine.Object mPrfabs = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_FIGHT);
                if (mPrfabs != null)
                {
                    Utils.getInst(gameObject, mPrfabs);
                }
                Invoke("KillBoss2", 1);
            }
        }             
        // The slider is never drawn below 0.1, for world bosses too.
        if (sliderHP.sliderValue < 0.1f)
        {
            sliderHP.sliderValue=0.1f;
        }
    }
    private bool skill1;
    private bool skill2;
    private void KillBoss1()
    {
        Utils.SetActive(objFight[1], true);
        Utils.SetActive(objFight[0], true);
    }
    private void KillBoss2()
    {
        Utils.SetActive(objFight[0], true);
    }
    /// <summary>
    /// With no cooldown, the clear-CD button is hidden. If auto-fight is on, an attack starts at
    /// once; otherwise the start button is highlighted. With a cooldown, the clear-CD button
    /// follows parentView.CanClerCd.
    /// </summary>
    public void SetBLWaitTime(int time)
    {
        bl_wait_Time = time;
        blFightWaitTime.text = bl_wait_Time > 0 ? Utils.GetDurationTimeString(bl_wait_Time) : "立即出战";
        if (bl_wait_Time <= 0)
        {
            Utils.SetActive(clearCDFight, false);
            if (Utils.IsActive(objAutoFight))
            {
                OnStartFight();
            }
            else
            {
                notifStartFight.SetState((byte)FunctionNotify.NotifyState.NotifyLightOnCenter);
                Utils.SetActive(notifStartFight.gameObject, true);
                Utils.SetActive(blFightWaitTime.gameObject, true);
            }
        }
        else
        {
            Utils.SetActive(clearCDFight, parentView.CanClerCd);
            notifStartFight.CloseHightLight();
            Utils.SetActive(notifStartFight.gameObject, false);
            Utils.SetActive(blFightWaitTime.gameObject, true);
        }
    }
    /// <summary>
    /// Shows the clear-CD button only while a cooldown is running.
    /// </summary>
    public void OpenClertCd()
    {
        if (bl_wait_Time != 0)
        {
            Utils.SetActive(clearCDFight, true);
        }
    }
    void OnGuWu(int index)
    {
        // The index is sent as the request type byte; OnResultFight uses type 3.
        RequestFactory.SendBossFightRequest((byte)index, response.ActivityId);
    }
    void OnAutoFight()
    {
        // The active state of objAutoFight is itself the auto-fight flag read by AutoFight.
        Utils.SetActive(objAutoFight, !Utils.IsActive(objAutoFight));
        if (bl_wait_Time > 0)
        {
            Utils.SetActive(blFightWaitTime.gameObject, bl_wait_Time > 0 ||!Utils.IsActive(objAutoFight));
            Utils.SetActive(notifStartFight.gameObject, false);
        }
        else
        {
            Utils.SetActive(blFightWaitTime.gameObject, !Utils.IsActive(objAutoFight));
            Utils.SetActive(notifStartFight.gameObject, !Utils.IsActive(objAutoFight));
        }
        if (Utils.IsActive(objAutoFight))
        {
            OnStartFight();
        }
    }
    void OnResultFight()
    {
        if (IsColstAutoFightCd)
        {
            SetBLWaitTime(0);
        }
        else
        {
            RequestFactory.SendBossFightRequest(3, response.ActivityId);
        }
    }
    public void OnStartFight()
    {
        // Both timers must be zero or below; the cooldown is set only if the parent view accepted
        // the start.
        if (fight_wait_Time <= 0 && bl_wait_Time <= 0)
        {
            if (parentView.OnStartFight() && !IsColstAutoFightCd)
            {
                bl_wait_Time = 30;
                notifStartFight.CloseHightLight();
                Utils.SetActive(notifStartFight.gameObject, false);
                Utils.SetActive(blFightWaitTime.gameObject, false);
            }
        }
    }
    public bool AutoFight
    {
        get { return Utils.IsActive(objAutoFight); }
    }
    public bool CanFight
    {
        get {
            // Unlike OnStartFight, this needs both timers to be exactly zero.
            return fight_wait_Time == 0 && bl_wait_Time == 0;
        }
    }
    public void OnUpdate()
    {
        if (fight_wait_Time > 0)
        {
            fight_wait_Time--;
            labelTime.text = Utils.GetDurationTimeString(fight_wait_Time);
            // When the opening countdown ends, the battle starts and, with auto-fight on, the
            // first attack is tried at once.
            if (fight_wait_Time <= 0)
            {
               
                Utils.SetActive(objTime, false);
                Utils.SetActive(startFightInfo, true);
                parentView.StartBossGame();
                Utils.SetActive(objButtonAutoFight, true);
                if (AutoFight) {
                    OnStartFight();
                }
            }
        }
        if (bl_wait_Time > 0)
        {
            bl_wait_Time--;
            blFightWaitTime.text = Utils.GetDurationTimeString(bl_wait_Time);
            if (bl_wait_Time <= 0)
            {
                if (HP > 0) {
                    blFightWaitTime.text = "立即出战";
                    notifStartFight.SetState((byte)FunctionNotify.NotifyState.NotifyLightOnCenter);
                    // Here the attack goes straight to the parent view, so no 30-tick cooldown is
                    // set, as OnStartFight would set.
                    if (Utils.IsActive(objAutoFight) && parentView.OnStartFight()) {
                        Utils.SetActive(clearCDFight, false);
                    }
                }
            }
        }
    }
}
