/*
 * Drives the frame-by-frame sprite animation and small fight state machine of one boss-fight unit.
 * Awake collects the child UISprites in name order and picks SkillType from the first sprite's
 * name stem. StartFrames runs UpdatePlayerFrames every 0.1 s, and each tick rewrites the last
 * character of every sprite name to the current frame number. When the frame wraps to 0 during a
 * fight, the unit reports to the parent view's FightEnd and returns to waiting. A hit plays a
 * short position tween whose finish callback restores the position and starts the next attack.
 * EndFrame fades the unit out and removes it through the parent view.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossObjectUpdateScript : MonoBehaviour
{
    public int ID;
    public bool IsFight { get; set; }

    /// <summary>
    /// Only declared here; BossPlayerInfoScript uses it to count attacks made.
    /// </summary>
    protected int fightData;

    /// <summary>
    /// The setter also copies the value into _Harm, so the two stay equal unless _Harm is set on
    /// its own; BossPlayerInfoScript treats -1 as unlimited attacks.
    /// </summary>
    public int Harm
    {
        get { return harm; }
        set { harm = value; _Harm = harm; }
    }
    public int _Harm { get; set; }
    public int DefferHarm { get; set; }

    /// <summary>
    /// Frames per attack cycle: UpdatePlayerFrames wraps fps modulo this, so with 4 the frames run
    /// 1, 2, 3, 0.
    /// </summary>
    private int maxFps = 4;
    protected int fps;

    private int maxHp = 100000;
    private int harm;
    private int hp;

    private TweenPosition tweenBeFight;
    private Vector3 beFightOldPoint;

    public GameObject objSprites;

    protected List<UISprite> spriteLists;
    private string spriteName;
    public int SkillType { get; set; }
    public int FighjtFps
    {
        get { return fps; }
        set { fps = value; }
    }
    public byte LineIndex { get; set; }
    public byte FightState { get; set; }
    public bool StarFrame;
    public bool IsPlayer { get; set; }
    /// <summary>
    /// These three read FightState as raw codes: 0 is waiting, 1 is fighting and 2 is attacking.
    /// </summary>
    public bool Wait
    {
        get { return FightState==0; }
    }
    public bool Attack
    {
        get { return FightState==2; }
    }
    public bool Fight
    {
        get { return FightState==1; }
    }
    public bool IsDead { get; set; }
    public BossFightViewScript MParntBossView { get; set; }
    public int MaxHP
    {
        get { return maxHp; }
        // Setting the maximum also refills RemainingHP to it.
        set { RemainingHP = maxHp = value; }
    }

    public int maxEnemyNum { get; set; }

    public int HP
    {
        get;
        set;
    }

    public int RemainingHP { get; set; }
    public int SpriteNum
    {
        get { return spriteLists.Count; }
    }
    public int MaxFps
    {
        get { return maxFps; }
        set { maxFps = value; }
    }
    /// <summary>
    /// Orders sprites by GameObject name, so index 0 and the per-frame order are the same on every
    /// load.
    /// </summary>
    public static int SortByName(UISprite a, UISprite b)
    {
        return string.Compare(a.name, b.name);
    }
    void Awake()
    {
        OnStart();
    }
    /// <summary>
    /// Protected so BossPlayerInfoScript can call it from its own Awake. It needs at least one
    /// child UISprite, because it reads spriteLists[0].
    /// </summary>
    protected void OnStart()
    {
        if (objSprites == null)
        {
            objSprites = gameObject;
        }
        spriteLists = new List<UISprite>();
        UISprite[] lists = objSprites.GetComponentsInChildren<UISprite>();
        foreach(UISprite temp in lists)
        {
            spriteLists.Add(temp);
        }
        spriteLists.Sort(SortByName);
        // The stem is the first sprite name without its last character, so "Boss_DaoBing_01" gives
        // "Boss_DaoBing_0" and SkillType 1; a stem matching no branch leaves SkillType as it was.
        spriteName = spriteLists[0].spriteName.Substring(0, spriteLists[0].spriteName.Length - 1);
        if (spriteName.Equals("Boss_QiangBing_0"))
        {
            SkillType = 0;
        }
        else if (spriteName.Equals("Boss_DaoBing_0"))
        {
            SkillType = 1;
        }
        else if (spriteName.Equals("Boss_QiBing_0"))
        {
            SkillType = 2;
        }
        else if (spriteName.Equals("Boss_ZhuangHan_0"))
        {
            SkillType = 3;
        }
        else if (spriteName.Equals("Boss_MuNiu"))
        {
            SkillType = 4;
        }
        else if (spriteName.Equals("Boss_TouShiJi_0"))
        {
            SkillType = 5;
        }
        else if (spriteName.Equals("chuan_01_0"))
        {
            SkillType = 7;
        }
        else if (spriteName.Equals("chuan_04_0"))
        {
            SkillType = 6;
        }
        else if (spriteName.Equals("shui"))
        {
            SkillType = 7;
        }
    }
    public void StartActive(bool isFight)
    {
        IsFight = isFight;
        StartFrames();
    }
    /// <summary>
    /// With MaxFps 4 and fps 3, the next value is (3+1)%4 = 0. If the unit is fighting, that ends
    /// the cycle: the parent view is told and the unit goes back to waiting.
    /// </summary>
    void UpdatePlayerFrames()
    {
        fps = (fps + 1) % MaxFps;
        SetFps(fps);
        if (fps == 0 && IsFight)
        {
            OnEndAction();
            BeWait();
        }
    }
    protected void OnEndAction()
    {
        MParntBossView.FightEnd(this);
    }
    /// <summary>
    /// Acts only while the unit is waiting; in any other state the call is ignored. The fps
    /// argument is reset to 0, so every new state starts at frame 0.
    /// </summary>
    public void SetState(byte state, int fps)
    {
        if (FightState != (byte)EnBossPlayerState.Wait)
        {
            return;
        }
        IsFight = true;
        fps = 0;
        switch (state)
        {
            case (byte)EnBossPlayerState.Wait:
                StopFrame();
                SetFps(fps);
                if (IsPlayer)
                {
                    // A player unit in the wait state starts its next attack after 3 seconds.
                    Invoke("StartFight", 3);
                }
                break;
            case (byte)EnBossPlayerState.Atk:
                IsFight = true;
                StartFrames();
                SetFps(fps);
                break;
            case (byte)EnBossPlayerState.BeAtk:
                if (FightState != (byte)EnBossPlayerState.BeAtk)
                {
                    IsFight = false;
                    StopFrame();
                    BeAttacked();
                }
                break;
        }
        // The new state is stored only after the switch, so the BeAtk case still sees the old
        // state in its check.
        FightState = state;
    }

    /// <summary>
    /// Works only from the wait state. It moves the unit 20 units on each axis over 0.25 s,
    /// down-left for players and up-right for others, and ToBeFightActive runs when the tween
    /// finishes.
    /// </summary>
    public virtual void BeAttacked()
    {
        if (Wait)
        {
            FightState = (byte)EnBossPlayerState.BeAtk;
            IsFight = false;
            StopFrame();
            // The start position is saved so ToBeFightActive can undo the offset exactly.
            beFightOldPoint = gameObject.transform.localPosition;
            tweenBeFight = gameObject.AddComponent<TweenPosition>();
            tweenBeFight.eventReceiver = gameObject;
            tweenBeFight.callWhenFinished = "ToBeFightActive";
            tweenBeFight.from = gameObject.transform.localPosition;
            tweenBeFight.to = IsPlayer ? new Vector3(tweenBeFight.from.x - 20, tweenBeFight.from.y - 20, tweenBeFight.from.z) : new Vector3(tweenBeFight.from.x + 20, tweenBeFight.from.y + 20, tweenBeFight.from.z);
            tweenBeFight.duration = 0.25f;
        }
    }
    /// <summary>
    /// Cancels any pending scheduled BeFight, so one attack is not started twice, then restarts the
    /// frames from 0.
    /// </summary>
    public virtual void BeFight()
    {
        if (Wait)
        {
            CancelInvoke("BeFight");
            FightState = (byte)EnBossPlayerState.Atk;
            IsFight = true;
            SetFps(0);
            StartFrames();
        }
    }
    /// <summary>
    /// Waiting stops the frames and resets to frame 0; a player unit schedules its next attack 3
    /// seconds later.
    /// </summary>
    public virtual void BeWait()
    {
        FightState = (byte)EnBossPlayerState.Wait;
        fps = 0;
        StopFrame();
        if (IsPlayer)
        {
            Invoke("BeFight", 3);
        }
    }
    /// <summary>
    /// Returns to wait first because BeFight acts only in that state. The tween component is
    /// destroyed because BeAttacked adds a new one on each hit.
    /// </summary>
    protected virtual void ToBeFightActive()
    {
        FightState = (byte)EnBossPlayerState.Wait;
        DestroyImmediate(tweenBeFight);
        gameObject.transform.localPosition = beFightOldPoint;
        BeFight();
    }
    protected virtual void StartFight()
    {
        CancelInvoke("StartFight");
        BeFight();
    }
    /// <summary>
    /// The frame index is fps+1 while fighting and fps+maxFps+1 otherwise. With maxFps 4, fight
    /// frames are 1–4 and idle frames are 5–8. Only the final character of each sprite name is
    /// replaced.
    /// </summary>
    public void SetFps(int fps)
    {
        this.fps = fps;
        int indexFps = (IsFight?1:maxFps+1) + fps;
        foreach (UISprite temp in spriteLists)
        {
            temp.spriteName = temp.spriteName.Substring(0, temp.spriteName.Length - 1) + indexFps;
        }
    }
    /// <summary>
    /// Runs as the finish callback of the fade tween added in EndFrame.
    /// </summary>
    void DelPlayer()
    {
        MParntBossView.OnDelPlayer(this);
        Utils.SetActive(gameObject, false);
        Destroy(gameObject);
    }
    int disableCout;
    void OnDisable()
    {
        disableCout++;
    }
    /// <summary>
    /// Instantiates the prefab under this object and shows "-n". The green component is 255 for
    /// player units and 0 for all others.
    /// </summary>
    public virtual void AddHurtNum(Object mPrfabs, int hurm)
    {
        GameObject obj = Utils.getInst(gameObject, mPrfabs);
        Utils.SetActive(obj, true);
        UILabel label = obj.GetComponentInChildren<UILabel>();
        label.text = "-" + hurm;
        label.color = Color_.GetColor(255,IsPlayer?255:0,0);
    }
    private bool isCanBossHurm= true;
    public bool IsCanBossHurm
    {
        get { return isCanBossHurm; }
    }
    /// <summary>
    /// After showing the number, IsCanBossHurm reads false for 2 seconds until InitCanBossHurm
    /// resets it.
    /// </summary>
    public void AddHurtNumByBossSkill(Object mPrfabs, int hurm)
    {
        AddHurtNum(mPrfabs, hurm);
        isCanBossHurm = false;
        Invoke("InitCanBossHurm",2);
    }
    void InitCanBossHurm()
    {
        isCanBossHurm = true;
    }
    /// <summary>
    /// Only the first call adds the fade tween, because IsDead is set afterwards. Later calls only
    /// stop the frames.
    /// </summary>
    public void EndFrame()
    {
        if (!IsDead)
        {
            TweenAlpha alpa =gameObject.AddComponent<TweenAlpha>();
            alpa.Play(true);
            alpa.from=1;
            alpa.to=0;
            alpa.duration=0.3f;
            alpa.eventReceiver = gameObject;
            alpa.callWhenFinished="DelPlayer";
        }
        IsDead = true;
        StopFrame();
    }
    #region start Fight frame
    public void StartFrames()
    {
        // The first tick comes after 0.2 s, then one every 0.1 s until StopFrame cancels it.
        InvokeRepeating("UpdatePlayerFrames", 0.2f, 0.1f);
    }
    public void StopFrame()
    {
        // Also cancels a pending StartFight, so a stopped unit does not start attacking again by
        // itself.
        StarFrame = false;
        CancelInvoke("StartFight");
        CancelInvoke("UpdatePlayerFrames");
    }
    #endregion
}
