/*
 * Replays a battle that was already decided, taken from a PlayerFightResponse, as a timed
 * animation. Assigning Response builds both sides' soldier objects and the scene labels, and
 * OnBeginFight shows the strategy cards before play starts. Update then steps through
 * FightActionList one action at a time as a state machine, while Invoke-delayed methods (entry
 * tweens, skill declaration, gather effect, attack start) move it out of the Wait state. Soldier
 * scripts report back through CallbackActionFrame and their IsFightActionOver and IsHarmActionOver
 * flags, and GetSolider maps action ids to live soldiers. After the last action, EndFight hides
 * the losing side and opens the result scene, either directly or through a guide step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.manager.guide;
using UnityObject = UnityEngine.Object;

/// <summary>
/// beginAttack, beginAttackTarget, createSkill and CallbackActionFrame each return early once
/// isEndFight is set, so callbacks still pending after EndFight do nothing.
/// </summary>
public class FightQueueScript : SceneViewer
{
    public GameObject soliderParent;
    public GameObject prefabFront;
    public GameObject prefabBack;
    public GameObject prefabFrontAdviser;
    public GameObject prefabBackAdviser;
    public GameObject prefabBackSkillDeclaration;
    public GameObject prefabFrontSkillDeclaration;
    public FightBannerScript bannerInfo;
    public iTweenGroup killBossAnim;
    public iTweenGroup killBossStartAnim;
    public UITexture cubeBackground;
    public UILabel attLable;
    public UILabel targetLabel;
    public UILabel fightIdLabel;
    public UILabel labelFightCapacity_Me;
    public UILabel labelFightCapacity_Enemy;
    public SkillEffectCreator skillCreator;
    public UIButtonEventScript btnSeeResult;
    public iTweenGroup itgSeeResult;
    /// <summary>
    /// These arrays are indexed by formation group index (0 to 20), and slot 9 also anchors the
    /// adviser. The temp arrays supply each soldier's beAttackPosition, where a melee attacker
    /// moves to hit it. The moveStart arrays, when set, supply the entry start points.
    /// </summary>
    public Transform[] attackerTrans;
    public Transform[] defenderTrans;
    public Transform[] tempAttackerTrans;
    public Transform[] tempDefenderTrans;
    public Transform[] moveStartAttackerTrans;
    public Transform[] moveStartDefenderTrans;
    public GameObject demoButton;
    /// <summary>
    /// Multiplies most waits and delays in the playback, so smaller values play faster; OnSpeed
    /// cycles it through 1, 0.5, 0.25, 0.125 and back to 1.
    /// </summary>
    public float speedRate = 1;
    /// <summary>
    /// Scales the skill declaration time: EndAdviserSkill fires after 2 * adviserFasterRate
    /// seconds, which is 1 second at the default.
    /// </summary>
    public float adviserFasterRate = 0.5f;

    private FightSoliderScript[] fssMe;
    private FightSoliderScript[] fssEnemy;
    /// <summary>
    /// Battle script from the response; actionIndex points at the action being played and only
    /// advances in the Target_End state.
    /// </summary>
    private List<FightActionResponse> actions;
    private int actionIndex;
    /// <summary>
    /// Current state of the per-action state machine run in Update. Wait is not handled there, so
    /// only an Invoke callback or beginAttack moves the machine on from it.
    /// </summary>
    private FightAction fightState;
    private FightActionResponse action;
    /// <summary>
    /// Resolved from the current action by InitTurn; either can be null when the soldier is
    /// inactive or missing.
    /// </summary>
    private FightSoliderScript attacker;
    private FightSoliderScript target;
    private List<FightSoliderScript> targetList;
    public Animation shakeAnim;
    private GameObject parentSkillDeclaration;
    public bool skipSkill = false;
    public UILabel labelSkipSkill;
    public UILabel labelSpeedRate;
    public UISprite[] spriteAttackerBuffer;
    public UISprite[] spriteDefenderBuffer;

    /// <summary>
    /// Pause after the attacker's animation ends before damage is applied; scaled by speedRate.
    /// </summary>
    public float waitForHarm = 0.2f;

    /// <summary>
    /// Pause after the last action's hits finish before EndFight runs; not scaled by speedRate.
    /// </summary>
    public float waitForResultTime = 0.1f;
    /// <summary>
    /// Gap after each action's hits finish before the next action starts; scaled by speedRate.
    /// </summary>
    public float durationPerTurn = 0.025f;
    /// <summary>
    /// Minimum time between state-machine ticks in Update, scaled by speedRate; at 0.001 it ticks
    /// almost every frame.
    /// </summary>
    public float duration = 0.001f;
    public int frameRandom = 6;

    private bool isEndFight = false;

    /// <summary>
    /// Time accumulators fed with the elapsed time between ticks: wfrt for the final wait,
    /// lastPerTurn for the gap between actions and lastWaitForHarm for the pre-damage pause. last
    /// holds the time of the previous tick.
    /// </summary>
    private float wfrt = 0;
    private float lastPerTurn = 0;
    private float lastWaitForHarm = 0;
    private float last = 0;
    private float lastBeFightWaitTime;  //被攻击者等待时间

    /// <summary>
    /// Set once the strategy intro is done; Update plays nothing until then. It is never cleared,
    /// so a PlayBack runs again without waiting for the intro.
    /// </summary>
    private bool isEndPlayLoad = false;
    /// <summary>
    /// True for two seconds after KillAllDefenders, which keeps Update from ending the fight while
    /// the kill animation plays.
    /// </summary>
    private bool isPlayKillEnemyAll = false;

    /// <summary>
    /// The entry tween started in moveToEnterScene runs for moveDuration / 2 and covers half the
    /// distance to the slot.
    /// </summary>
    public float moveDuration = 0.5f;

    public float moveAttackerDelay = 0.2f;
    public float moveEndToFightDelay = 0.2f;
    public float movePersonDelay = 0.1f;
    private PlayerFightResponse response;

    public PlayerFightResponse Response
    {
        get
        {
            return response;
        }

        set
        {
            // Assigning a response immediately rebuilds the scene and resets playback through
            // Init.
            response = value;
            Init();
        }
    }

    public TweenPosition[] tweenPosJunChe;
    public TweenScale[] tweenScaJunChe;
    public Transform[] transJunC;
    public GameObject objJunChe;

    public FightStrategyAttributeScript[] fightStrategyAttribute;
    public UISprite[] spriteCards;
    public GameObject objAttribute;
    bool isBegin = false;

    protected override void _OnStart()
    {
        base._OnStart();

        // Gives the skill effect creator a reference back to this queue before any effect is
        // created.
        skillCreator.FightQueue = this;
       
        SceneManager.Instance.PlaySound(0, true);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();

    }

    protected override void _OnDestroy()
    {
        // Clears the cached fight response when the scene is destroyed.
        GameCache.fightResp = null;
        base._OnDestroy();
    }

    private void Init()
    {
        // A null response leaves everything untouched. Otherwise this fills the labels and
        // background, builds both sides through initQueue, rewinds to the first action and picks
        // the first state: Attacker_Enter plays the entry tweens first when either move-start
        // array is set, and otherwise playback begins at Init.
        if (response != null)
        {
            Utils.SetActive(soliderParent, true);

            bannerInfo.Response = response;
            // A new unlit material is created on each Init to carry the background texture loaded
            // from fight/ plus the scene name.
            Material mat = new Material(Shader.Find("Unlit/Texture"));
		
            mat.mainTexture = Utils.LoadTextureAsResource("fight/" + response.Scene);
            cubeBackground.material = mat;

            attLable.text = response.AttackerName;

            targetLabel.text = response.TargetName;
            fightIdLabel.text = Convert.ToString(response.Id);

            labelFightCapacity_Me.text = Convert.ToString(response.Attacker_fighting_capacity);
            // A zero enemy capacity is shown as ??? in trait color 3 instead of the number.
            if (response.Target_fighting_capacity == 0)
            {
                labelFightCapacity_Enemy.text = "???";
                labelFightCapacity_Enemy.color = Color_.GetTraitColor(3);
            }
            else
            {
                labelFightCapacity_Enemy.text = Convert.ToString(response.Target_fighting_capacity);
            }

            // A positive Leader_id starts the boss intro animation; initQueue also marks the
            // soldier whose Role_instance_id equals it as leader.
            if (response.Leader_id > 0)
            {
                Utils.SetActive(killBossStartAnim.gameObject, true);
                killBossStartAnim.OnStart();
            }
            // An already passed fight shows the result button at once. Otherwise the button
            // appears after Fight_time seconds, unless EndFight cancels that Invoke first.
            if (response.IsPass)
            {
                Utils.SetActive(btnSeeResult.gameObject, true);
                itgSeeResult.OnStart();
            }
            else
            {
                Utils.SetActive(btnSeeResult.gameObject, false);
                if (response.Fight_time > 0)
                {
                    Invoke("SetActiveFightResultButton", response.Fight_time);
                }
            }

            initQueue();
            actions = (List<FightActionResponse>)response.FightActionList;
            actionIndex = 0;
            
            if (moveStartAttackerTrans != null || moveStartDefenderTrans != null)
            {
                fightState = FightAction.Attacker_Enter;
            }
            else
            {
                fightState = FightAction.Init;
            }
            
            isEndFight = false;
            // Hides the kill-all animation and clears the flag and timer that gate the end of
            // playback.
            Utils.SetActive(killBossAnim.transform.parent.gameObject, false);
            isPlayKillEnemyAll = false;
            wfrt = 0;
        }
    }

    private void SetActiveFightResultButton()
    {
        Utils.SetActive(btnSeeResult.gameObject, true);
        itgSeeResult.OnStart();
    }

    /// <summary>
    /// Opens the Update gate. It is reached directly, or by Invoke from AddAttributes after the
    /// strategy panels have shown.
    /// </summary>
    private void StartFight()
    {
        isEndPlayLoad = true;
        isEndFight = false;
    }

    public void EndFight()
    {
        // Stops playback, cancels the pending result-button timer and destroys any live
        // declaration, gather or skill effect. The losing side's active soldiers are then hidden
        // and the winners' buffers released, and the guide is told the result. The result scene
        // opens directly, or after guide step 30030 calls OnShowResult when borrowed generals are
        // present and the borrow key has never been stored.
        isEndFight = true;
        CancelInvoke("SetActiveFightResultButton");
        //hide
        releaseSkill();
        if (response.IsSucc)
        {
            for (int i = 0, j = fssEnemy.Length; i < j; i++)
            {
                if (Utils.IsActive(fssEnemy[i].gameObject, true))
                {
                    Utils.SetActive(fssEnemy[i].gameObject, false);
                }
            }
            for (int i = 0, j = fssMe.Length; i < j; i++)
            {
                if (Utils.IsActive(fssMe[i].gameObject, true))
                {
                    fssMe[i].releaseBuffer();
                }
            }
        }
        else
        {
            //hide
            for (int i = 0, j = fssMe.Length; i < j; i++)
            {
                if (Utils.IsActive(fssMe[i].gameObject, true))
                {
                    Utils.SetActive(fssMe[i].gameObject, false);
                }
            }
            for (int i = 0, j = fssEnemy.Length; i < j; i++)
            {
                if (Utils.IsActive(fssEnemy[i].gameObject, true))
                {
                    fssEnemy[i].releaseBuffer();
                }
            }
        }

        GuideManager.instance.setGeneralId(response.General_id, response.IsSucc ? (byte)1 : (byte)GuideGeneralResult.Fail);

        if (response.__isset.borrowGeneralList && !PlayerPrefs.HasKey(GameCache.KEY_GENERAL_BORROW))
        {
            GuideManager.instance.activeGuideFromOutside(30030, this.gameObject, "OnShowResult");
        }
        else
        {
            FightResultOperationScript fightResultScript = this.SceneManager.loadScene<FightResultOperationScript>(60013);

            if (fightResultScript)
            {
                fightResultScript.Response = response;
            }
        }

    }

    private void OnShowResult()
    {
        // Callback target for the guide step started in EndFight; it loads the result scene and
        // passes it the response.
        FightResultOperationScript fightResultScript = this.SceneManager.loadScene<FightResultOperationScript>(60013);

        if (fightResultScript)
        {
            fightResultScript.Response = response;
        }
    }

    //All the methods  for fighting, you can find them under this notation.
    #region Fightlogic

    public void PlayBack()
    {
        // Replays the same fight: Clear destroys the current soldiers, IsPass makes Init show the
        // result button at once, and Init rebuilds everything. isBegin and isEndPlayLoad keep
        // their values, so the replay starts in Update without the strategy intro.
        Clear();

        response.IsPass = true;

        Init();
    }

    private void initQueue()
    {
        // Destroys soldiers from a previous Init right away rather than at frame end, then builds
        // my side from AttackerFriend and the enemy from TargetFriend.
        if (fssMe != null)
        {
            foreach (FightSoliderScript fss in fssMe)
            {
                UnityObject.DestroyImmediate(fss.gameObject);
            }
            fssMe = null;
        }
        if (fssEnemy != null)
        {
            foreach (FightSoliderScript fss in fssEnemy)
            {
                UnityObject.DestroyImmediate(fss.gameObject);
            }
            fssEnemy = null;
        }
        initQueue(out fssMe, Response.AttackerFriend, soliderParent,
			attackerTrans, tempAttackerTrans, moveStartAttackerTrans, false);
        initQueue(out fssEnemy, Response.TargetFriend, soliderParent,
			defenderTrans, tempDefenderTrans, moveStartDefenderTrans, true);
    }

    private void initQueue(out FightSoliderScript[] fss, Dictionary<byte, FightFriendDataResponse> map,
						  GameObject parent, Transform[] mTrans, Transform[] beAttackTrans, Transform[] moveStartTrans, bool isEnemy)
    {
        // Fills fss with one soldier per map entry in key order. Keys 0 to 20 are formation slots:
        // the soldier is created at its slot, or at its move-start point when moveStartTrans is
        // set, and it remembers its home position, hit position and entry path. Any other key is
        // an adviser, created at slot 9 from the adviser prefab under that slot's parent, which is
        // made active. For example, keys {2, 30} give a slot-2 soldier and an adviser.
        int count = map.Count;
        fss = new FightSoliderScript[count];
        int i = 0;
        foreach (byte groupIndex in map.Keys)
        {
            if (groupIndex >= 0 && groupIndex < 21)
            {
                Transform p = mTrans[groupIndex];
                if (moveStartTrans != null)
                {
                    p = moveStartTrans[groupIndex];
                }
                GameObject go = Utils.getInst(parent, isEnemy ? prefabFront : prefabBack, p);
                go.name = go.name + "-" + groupIndex;
                fss[i] = go.GetComponentInChildren<FightSoliderScript>();
                fss[i].FightQueue = this;
                fss[i].GroupIndex = groupIndex;
                fss[i].isEnemy = isEnemy;
                // CachePosition is the slot position even when the soldier starts at a move-start
                // point.
                fss[i].CachePosition = mTrans[groupIndex].localPosition;
                fss[i].beAttackPosition = beAttackTrans[groupIndex];
                if (moveStartTrans != null)
                {
                    fss[i].moveEndPosition = mTrans[groupIndex];
                    fss[i].moveStartPosition = moveStartTrans[groupIndex];
                }

                FightFriendDataResponse data = map[groupIndex];

                fss[i].IsLeader = (data.Role_instance_id == response.Leader_id);
                fss[i].Information = data;
                i++;
            }
            else
            {
                Transform p = mTrans[9];
                Utils.SetActive(p.parent.gameObject, true);
                GameObject go = Utils.getInst(p.parent.gameObject, isEnemy ? prefabFrontAdviser : prefabBackAdviser, p);
                fss[i] = go.GetComponentInChildren<FightSoliderScript>();
                fss[i].FightQueue = this;
                fss[i].GroupIndex = groupIndex;
                fss[i].isEnemy = isEnemy;
                FightFriendDataResponse data = map[groupIndex];
                fss[i].Information = data;
                i++;
            }
        }
    }

    int strategyType = -1;//0代表克主将卡背景  1代表被克
    /// <summary>
    /// value counts the attribute groups AddAttributes applied, from 0 to 3, and is read there to
    /// decide whether any strategy panel is needed.
    /// </summary>
    int value = 0;//12代表有两个属性变化  ，1代表一个属性变化，需要判断两边的卡牌情况

    public void OnBeginFight()//播放战前的克制动画
    {
        // Sets the strategy card sprites, marks the fight ready to play and calls AddAttributes to
        // fill the strategy panels.
        if (isBegin) return;//为只播放一次，不加这个会反复调用
       
        isBegin = true;

        if (response.Strategy_restrain > 0)
        {//根据killer克制的方式修改背景卡
            strategyType = response.Strategy_restrain - 1;
        }
        else if (response.Attacker_strategy > 0)
        {
            strategyType = 0;
            if (response.Target_strategy > 0)
            {
                strategyType = 2;
            }
        }
        else if (response.Target_strategy > 0)
        {
            strategyType = 1;
            if (response.Attacker_strategy > 0)
            {
                strategyType = 2;
            }
        }

        // Card sprites are named by the strategy number; a number of 0 leaves that card's sprite
        // unchanged.
        if (Response.Attacker_strategy != 0)
        {
            spriteCards[0].spriteName = Convert.ToString(Response.Attacker_strategy);
        }

        if (Response.Target_strategy != 0)
        {
            spriteCards[1].spriteName = Convert.ToString(Response.Target_strategy);
        }

        strategyType = -1;//禁用克制动画
        if (strategyType == -1)
        {//没有克，直接打
            isEndPlayLoad = true;//postload完毕，准备开打
            isEndFight = false;
        }
        else if (strategyType >= 0 && strategyType < 2)
        {
            //一个军车用于克制播报
            Utils.SetActive(objJunChe, true);
            Utils.SetActive(tweenPosJunChe[strategyType].gameObject, true);
            tweenPosJunChe[strategyType].from = tweenPosJunChe[strategyType].transform.localPosition;
            tweenPosJunChe[strategyType].to = transJunC[strategyType].localPosition;
            tweenPosJunChe[strategyType].Play(true);
            tweenScaJunChe[strategyType].Play(true);
        }
        else if (strategyType == 2)
        {
            //两个军车用于克制播报,相互克制
            Utils.SetActive(objJunChe, true);

            Utils.SetActive(tweenPosJunChe[0].gameObject, true);
            tweenPosJunChe[0].from = tweenPosJunChe[0].transform.localPosition;
            tweenPosJunChe[0].to = transJunC[0].localPosition;
            tweenPosJunChe[0].Play(true);
            tweenScaJunChe[0].Play(true);

            Utils.SetActive(tweenPosJunChe[1].gameObject, true);
            tweenPosJunChe[1].from = tweenPosJunChe[1].transform.localPosition;
            tweenPosJunChe[1].to = transJunC[1].localPosition;
            tweenPosJunChe[1].Play(true);
            tweenScaJunChe[1].Play(true);
        }

        AddAttributes();//记载属性信息
    }

    private void AddAttributes(GameObject mParnt, string info, bool isAdd)
    {
        // Creates one attribute line under mParnt from objAttribute, green for a gain and red for
        // a loss.
        GameObject obj = Utils.getInst(mParnt, objAttribute);
        Utils.SetActive(obj, true);
        UILabel uiLabel = obj.GetComponentInChildren<UILabel>();
        uiLabel.color = isAdd ? Color_.GetColor(49, 255, 49) : Color_.GetColor(255, 49, 49);
        uiLabel.text = info;
    }

    private void AddAttributes()
    {
        // Applies each side's strategy attributes to its panel and counts them in value. With a
        // restraining strategy, the restrain map is split: for Strategy_restrain 1, positive
        // values go to panel 0 and the rest to panel 1; for 2, negative values go to panel 0. For
        // example, restrain 1 with {1: 50, 2: -20} gives panel 0 {1: 50} and panel 1 {2: -20}.
        if (response.AttackerStrategyAttributeMap != null && response.AttackerStrategyAttributeMap.Count > 0)
        {
            fightStrategyAttribute[0].SetStrategyAttribute(response.AttackerStrategyAttributeMap, true);
            value++;
        }

        if (response.TargetStrategyAttributeMap != null && response.TargetStrategyAttributeMap.Count > 0)
        {
            fightStrategyAttribute[1].SetStrategyAttribute(response.TargetStrategyAttributeMap, true);
            value++;
        }

        if (response.Strategy_restrain > 0 && response.RestrainStrategyAttributeMap != null
			&& response.RestrainStrategyAttributeMap.Count > 0)
        {
            Dictionary<byte, int> atts = new Dictionary<byte, int>();//奖励属性的数据
            Dictionary<byte, int> datts = new Dictionary<byte, int>();//惩罚属性的数据

            foreach (byte key in response.RestrainStrategyAttributeMap.Keys)
            {
                int attributeValue = response.RestrainStrategyAttributeMap[key];
                if ((attributeValue > 0 && response.Strategy_restrain == 1)
					|| (attributeValue < 0 && response.Strategy_restrain == 2))
                {
                    atts.Add(key, attributeValue);
                }
                else
                {
                    datts.Add(key, attributeValue);
                }
            }

            fightStrategyAttribute[0].SetStrategyAttribute(atts, false);
            fightStrategyAttribute[1].SetStrategyAttribute(datts, false);
            value++;
        }

        #region  卡牌的表现形式

        // With no attributes and no strategy card on either side, nothing is shown and play starts
        // at once.
        if (value == 0 && Response.Attacker_strategy == 0 && Response.Target_strategy == 0)
        {//两边都没有属性卡
            isEndPlayLoad = true;//postload完毕，准备开打
            isEndFight = false;
        }
        else
        {
            // The state texts default to empty, so neither side shows state text when only one
            // side has a strategy and neither restrains.
            string leftState = string.Empty;
            string rightState = string.Empty;
            string killerName = "[00ff00][克敌]";
            string killedName = "[ff0000][被克]";
            string nomalName = "[ffffff][未克制]";

            if (Response.Strategy_restrain == 1)
            {//killer克checker
                leftState = killerName;
                rightState = killedName;
            }
			else if (Response.Strategy_restrain == 2)
			{
			    leftState = killedName;
			    rightState = killerName;
			}
			else if (Response.Attacker_strategy != 0 && Response.Target_strategy != 0)
			{//普通战斗
			    leftState = nomalName;  
			    rightState = nomalName;
			}

            fightStrategyAttribute[0].StartFrame(Response.Attacker_strategy_icon, leftState, Response.Attacker_strategy_name);
            fightStrategyAttribute[1].StartFrame(Response.Target_strategy_icon, rightState, Response.Target_strategy_name);

            // Starts play now if neither panel reports a value, otherwise one second later.
            if (fightStrategyAttribute[0].value == 0 && fightStrategyAttribute[1].value == 0)
            {
                StartFight();
            }
            else
            {
                Invoke("StartFight", 1);
            }
		
            #endregion
        }
    }

    public void CloseStrategyCar()
    {
        // Hides both strategy car tweens that OnBeginFight may show.
        Utils.SetActive(tweenPosJunChe[0].gameObject, false);
        Utils.SetActive(tweenPosJunChe[1].gameObject, false);
    }

    public void beginAttack()
    {
        // Final step before the attack animation, reached from beginAttackTarget directly or by
        // Invoke. It moves the machine to Attacker_Doing, sets the skill flag and name, starts the
        // Fight animation and plays the attack sound for non-advisers. The soldier's Fight_End
        // frame later reaches createSkill through CallbackActionFrame.
        if (isEndFight)
        {
            return;
        }
        fightState = FightAction.Attacker_Doing;

        if (action.SkillID > 0)
        {
            attacker.UseSkill = true;
            attacker.SkillName = action.SkillName;
        }
        else
        {
            attacker.UseSkill = false;
        }
        attacker.SetFightAction(FightAction.Fight);
        attacker.AttackEffect = action.AttackerEffect;
        if (!attacker.isAdviser)
        {
            playFightAudio(attacker.soliderConfig.Audio);
        }
    }
	
    private void playFightAudio(byte audioIndex)
    {
        // Index 0 means no sound; nothing plays when GameCache.playAduio is off or the clip cannot
        // be loaded.
        if (audioIndex > 0 && GameCache.playAduio)
        {
            AudioClip clip = SceneManager.Instance.loadAudioClip(audioIndex);
            if (clip != null)
            {
                NGUITools.PlaySound(clip, 1, 1);
            }
        }
    }

    private void beginAttackTarget()
    {
        // Decides how the attacker reaches its target and when the attack starts. A plain attack,
        // with AttackerEffect other than 4, by a soldier that moves to attack walks to the
        // target's hit position. A skill parks the machine in Wait and plays the skill sound.
        // Unless skills are skipped, it also shows the gather effect and starts the attack 0.4 *
        // speedRate seconds later, which is 0.2 s at speedRate 0.5.
        if (isEndFight)
        {
            return;
        }
        if (action.SkillID == 0 && action.AttackerEffect != 4 && attacker.isMoveToAttack())
        {//没有使用技能需要移动攻击
            attacker.MoveTargetPosition = target.beAttackPosition.localPosition;
            attacker.IsNeedMove = true;
        }
        else
        {
            attacker.IsNeedMove = false;
        }
        if (action.SkillID > 0)
        {
            fightState = FightAction.Wait;
            if (!attacker.isAdviser)
            {
                playFightAudio(attacker.soliderConfig.AudioSkill);
            }
            if (!skipSkill)
            {
                objXiQi = skillCreator.createXiQiS(attacker);
                Invoke("beginAttack", 0.4f * speedRate);
            }
            else
            {
                beginAttack();
            }
        }
        else
        {
            beginAttack();
        }
    }

    private void moveToEnterScene()
    {
        // Tweens each soldier in slots 0 to 8 from its start point halfway to its slot, calling
        // NextMoveStep on the soldier when its tween ends. Each side is staggered by
        // movePersonDelay, and my side also waits moveAttackerDelay. This local shadows the field
        // of the same name. Example with the defaults and three attackers: the local reaches 0.3,
        // so EndMoveAttacker runs after 0.5 + 0.2 + 0.2 + 0.3 = 1.2 seconds.
        float movePersonDelay = 0;//播放first page表现总时长
        if (moveStartDefenderTrans != null)
        {
            for (int i = 0, j = fssEnemy.Length; i < j; i++)
            {
                if (fssEnemy[i].GroupIndex >= 0 && fssEnemy[i].GroupIndex < 9)
                {
                    TweenPosition tweenPos = fssEnemy[i].GetComponent<TweenPosition>();
                    if (tweenPos == null)
                    {
                        tweenPos = fssEnemy[i].gameObject.AddComponent<TweenPosition>();
                    }
                    Vector3 dis = fssEnemy[i].moveEndPosition.localPosition - fssEnemy[i].moveStartPosition.localPosition;
                    dis /= 2;
                    tweenPos.from = fssEnemy[i].moveStartPosition.localPosition;
                    tweenPos.to = fssEnemy[i].moveStartPosition.localPosition + dis;
                    tweenPos.duration = moveDuration / 2;
                    tweenPos.delay = movePersonDelay;
                    movePersonDelay += this.movePersonDelay;
                    tweenPos.eventReceiver = fssEnemy[i].gameObject;
                    tweenPos.callWhenFinished = "NextMoveStep";
                    tweenPos.Reset();
                    tweenPos.Play(true);
                }
            }
        }
        if (moveStartAttackerTrans != null)
        {
            // Restarts the stagger for my side; the last value reached feeds the final Invoke
            // delay.
            movePersonDelay = 0;
            for (int i = 0, j = fssMe.Length; i < j; i++)
            {
                if (fssMe[i].GroupIndex >= 0 && fssMe[i].GroupIndex < 9)
                {
                    TweenPosition tweenPos = fssMe[i].GetComponent<TweenPosition>();
                    if (tweenPos == null)
                    {
                        tweenPos = fssMe[i].gameObject.AddComponent<TweenPosition>();
                    }
                    Vector3 dis = fssMe[i].moveEndPosition.localPosition - fssMe[i].moveStartPosition.localPosition;
                    dis /= 2;
                    tweenPos.from = fssMe[i].moveStartPosition.localPosition;
                    tweenPos.to = fssMe[i].moveStartPosition.localPosition + dis;
                    tweenPos.duration = moveDuration / 2;
                    tweenPos.delay = moveAttackerDelay + movePersonDelay;
                    movePersonDelay += this.movePersonDelay;
                    tweenPos.eventReceiver = fssMe[i].gameObject;
                    tweenPos.callWhenFinished = "NextMoveStep";
                    tweenPos.Reset();
                    tweenPos.Play(true);
                }
            }
        }
        Invoke("EndMoveAttacker", moveDuration + moveEndToFightDelay + moveAttackerDelay + movePersonDelay);
    }

    private void EndMoveAttacker()
    {
        // Releases the machine from Wait after the entry tweens, so the first action starts.
        fightState = FightAction.Init;
    }

    //每帧都调用这个函数，FightAction是一个enum类型的变量，一开始进行调用的是init，InitTurn用来额外处理一些属性，状态。
    private void Update()
    {
        // Ticks at most once per duration * speedRate seconds, and only after the intro has
        // finished and before the fight ends; now is the time since the previous tick. One action
        // flows through Init, Attacker_Begin, Attacker_Doing, Target_Begin, Target_Doing and
        // Target_End, then back to Init for the next index.
        if (isEndPlayLoad && !isEndFight && Time.time > last + duration * speedRate)
        {
            float now = Time.time - last;
            last = Time.time;
            if (actions != null)
            {
                if (actionIndex < actions.Count)
                {
                    switch (fightState)
                    {
                        case FightAction.Init:
                            fightState = FightAction.Attacker_Begin;
                            InitTurn();
                            break;
                        case FightAction.Attacker_Enter://攻击属性卡牌进入游戏范围
                            fightState = FightAction.Wait;
                            moveToEnterScene();
                            break;
                        case FightAction.Attacker_Begin: //开始攻击帧
                            // A null attacker, inactive or missing, skips the attack and applies
                            // the action's damage directly.
                            if (attacker != null)
                            {
                                createAdviserSkill();
                            }
                            else
                            {
                                fightState = FightAction.Target_Begin;
                                lastWaitForHarm = 0;
                            }
                            break;
                        case FightAction.Attacker_Doing://攻击
                            // Waits for the attacker's animation, then waitForHarm * speedRate
                            // more (0.2 s at the defaults), before setting anger and applying
                            // damage.
                            if (attacker.IsFightActionOver)
                            {
                                lastWaitForHarm += now;
                                if (lastWaitForHarm >= waitForHarm * speedRate)
                                {
                                    lastWaitForHarm = 0;
                                    attacker.AngerValue = action.AttackerDander;
                                    fightState = FightAction.Target_Begin;
                                }
                            }
                            break;
                        case FightAction.Target_Begin://收到伤害
                            fightState = FightAction.Target_Doing;
                            // Hands each hit to its target soldier; targets that are no longer
                            // active are skipped.
                            foreach (HarmTargetResponse htr in action.HarmTargetList)
                            {
                                FightSoliderScript fss = GetSolider(htr.TargetObjectID);
                                if (fss != null)
                                {
                                    fss.Harm = htr;
                                }
                            }
                            break;
                        case FightAction.Target_Doing:
                            // Stays here until every live target has finished its hit animation;
                            // lastPerTurn is zeroed while any hit is still playing.
                            bool exitTargetAnim = true;
                            foreach (HarmTargetResponse htr in action.HarmTargetList)
                            {
                                FightSoliderScript fss = GetSolider(htr.TargetObjectID);
                                if (fss != null && !fss.IsHarmActionOver)
                                {
                                    exitTargetAnim = false;
                                    lastPerTurn = 0;
                                    break;
                                }
                            }
                            if (exitTargetAnim)
                            {
                                fightState = FightAction.Target_End;
                            }
                            break;
                        case FightAction.Target_End:
                            // After durationPerTurn * speedRate more, the next action is played.
                            if ((lastPerTurn += now) >= durationPerTurn * speedRate)
                            {//播放状态结束开始下个回合
                                actionIndex++;
                                fightState = FightAction.Init;
                            }
                            break;
                    }
                }
                else
                {
                    // After the last action, waits for the final action's hits to finish and for
                    // any kill-all animation, then waitForResultTime more, before ending the
                    // fight.
                    bool exitFight = true;
                    foreach (HarmTargetResponse htr in action.HarmTargetList)
                    {
                        FightSoliderScript fss = GetSolider(htr.TargetObjectID);
                        if (fss != null && !fss.IsHarmActionOver)
                        {
                            exitFight = false;
                            break;
                        }
                    }
                    if (exitFight && !isPlayKillEnemyAll)
                    {//战斗播放完毕，等待后结束战斗
                        if ((wfrt += now) >= waitForResultTime)
                        {
                            isEndFight = true;
                            EndFight();
                        }
                    }
                }
            }
        }
    }


    public void CallbackActionFrame(FightAction act, int frame, bool isAttacker)
    {
        // Frame callback from soldiers; only the attacker's Fight_End frame matters, and it runs
        // createSkill.
        if (isEndFight)
        {
            return;
        }
        if (isAttacker)
        {
            if (act == FightAction.Fight_End)
            {
                createSkill();
            }
        }
    }

    private void createAdviserSkill()
    {
        // When the action carries both declaration images and skills are not skipped, this shows
        // the declaration prefab (back for my side, front for the enemy) and parks the machine in
        // Wait. It continues with beginAttackTarget after 2 * adviserFasterRate seconds; otherwise
        // it continues at once.
        if (action.__isset.image && action.__isset.skill_image &&
            action.Image > 0 && action.Skill_image > 0 && !skipSkill)
        {
            fightState = FightAction.Wait;
            if (!attacker.isEnemy)
            {
                fightState = FightAction.Wait;
                parentSkillDeclaration = Utils.getInst(gameObject, prefabBackSkillDeclaration);
                SkillDeclaration sd = parentSkillDeclaration.GetComponent<SkillDeclaration>();
                sd.fasterRate = adviserFasterRate;
                sd.OnStart(action.Image, action.Skill_image);
            }
            else
            {
                parentSkillDeclaration = Utils.getInst(gameObject, prefabFrontSkillDeclaration);
                SkillDeclaration sd = parentSkillDeclaration.GetComponent<SkillDeclaration>();
                sd.fasterRate = adviserFasterRate;
                sd.OnStart(action.Image, action.Skill_image);
            }
            Invoke("EndAdviserSkill", 2 * adviserFasterRate);
        }
        else
        {
            beginAttackTarget();
        }
    }

    private void EndAdviserSkill()
    {
        // The turn continues only while the declaration still exists, so after releaseSkill has
        // destroyed it in EndFight the pending call does nothing.
        if (parentSkillDeclaration != null)
        {
            Utils.SetActive(parentSkillDeclaration, false);
            UnityObject.Destroy(parentSkillDeclaration);
            parentSkillDeclaration = null;
            beginAttackTarget();
        }
    }

    public void releaseSkill()
    {
        // Destroys whichever declaration, gather and skill effect objects are live and clears
        // their fields; fields that are already null are skipped.
        if (parentSkillDeclaration != null)
        {
            Utils.SetActive(parentSkillDeclaration, false);
            UnityObject.Destroy(parentSkillDeclaration);
            parentSkillDeclaration = null;
        }
        if (objXiQi != null)
        {
            Utils.SetActive(objXiQi, false);
            UnityObject.Destroy(objXiQi);
            objXiQi = null;
        }
        if (objSkill != null)
        {
            Utils.SetActive(objSkill, false);
            UnityObject.Destroy(objSkill);
            objSkill = null;
        }
    }

    GameObject objXiQi;
    GameObject objSkill;
    private void createSkill()
    {
        // Runs at the attacker's Fight_End frame. For a skill action with a live target, it
        // creates the full effect, shaking the scene when the target is an enemy. When skills are
        // skipped, it instead starts the short attacker and target skill reactions 0.2 and 0.5
        // times speedRate later. harmFss lines up index by index with HarmTargetList. A moved
        // attacker then walks back.
        if (isEndFight)
        {
            return;
        }
		
        if (action.SkillID > 0 && target != null)
        {
            if (!skipSkill)
            {
                if (target.isEnemy)
                {
                    shakeScene();
                }
                FightSoliderScript[] harmFss = null;
                if (action.HarmTargetList != null)
                {
                    harmFss = new FightSoliderScript[action.HarmTargetList.Count];
                    for (int i = 0, j = action.HarmTargetList.Count; i < j; i++)
                    {
                        harmFss[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
                    }
                }
                // The effect object is kept in objSkill so that releaseSkill can destroy it.
                objSkill = skillCreator.CreateSK(action, attacker, target, harmFss, defenderTrans, attackerTrans);
            }
            else
            {
                attacker.beginAttackerSkill(0.2f * speedRate);
                FightSoliderScript[] harmFss = null;
                if (action.HarmTargetList != null)
                {
                    harmFss = new FightSoliderScript[action.HarmTargetList.Count];
                    for (int i = 0, j = action.HarmTargetList.Count; i < j; i++)
                    {
                        harmFss[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
                    }
                }
                if (harmFss != null)
                {
                    // GetSolider can return null for an inactive target; such slots are skipped.
                    foreach (FightSoliderScript fss in harmFss)
                    {
                        if (fss != null)
                        {
                            fss.beginTargetSkill(0.5f * speedRate);
                        }
                    }
                }
            }
        }
        if (attacker.IsMoved)
        {
            attacker.backToPosition();
        }
    }
	
    private void shakeScene()
    {
        shakeAnim.Play("shake");
    }

    private void Clear()
    {
        // Schedules every soldier object of both sides for destruction; the arrays keep their
        // references until initQueue replaces them.
        if (fssMe != null)
        {
            foreach (FightSoliderScript fss in fssMe)
            {
                UnityObject.Destroy(fss.gameObject);
            }
        }
        if (fssEnemy != null)
        {
            foreach (FightSoliderScript fss in fssEnemy)
            {
                UnityObject.Destroy(fss.gameObject);
            }
        }
    }

    private void InitTurn()
    {
        // Loads the action at actionIndex and resolves its attacker and target; either lookup
        // yields null for a soldier that is inactive or absent.
        if (actionIndex < actions.Count)
        {
            action = actions[actionIndex];
            attacker = GetSolider(action.AttackerObjectID);
            target = GetSolider(action.TargetObjectID);
        }
    }

    private FightSoliderScript GetSolider(int id)
    {
        // Linear search by Role_instance_id over active soldiers, my side first and then the
        // enemy; returns null when nothing matches.
        if (fssMe != null)
        {
            foreach (FightSoliderScript fss in fssMe)
            {

                if (Utils.IsActive(fss.gameObject) && fss.Information.Role_instance_id == id)
                {
                    return fss;
                }
            }
        }
        if (fssEnemy != null)
        {
            foreach (FightSoliderScript fss in fssEnemy)
            {
                if (Utils.IsActive(fss.gameObject) && fss.Information.Role_instance_id == id)
                {
                    return fss;
                }
            }
        }
        return null;
    }

    public bool isAttacker(int id)
    {
        // True when id is the attacker of the current action; false before any action is loaded.
        if (action != null && action.AttackerObjectID == id)
        {
            return true;
        }
        return false;
    }

    public void SetFrameRandom(int frame, int frameRandom_)
    {
        // Pushes the random frame value and a frame duration of 1 / frame seconds to every active
        // soldier. A frame of 30 gives about 0.033 s, and 0 gives positive infinity through float
        // division.
        frameRandom = frameRandom_;
        if (fssMe != null)
        {
            foreach (FightSoliderScript fss in fssMe)
            {
                if (Utils.IsActive(fss.gameObject))
                {
                    fss.frameRandom = frameRandom;
                    fss.duration = 1f / frame;
                }
            }
        }
        if (fssEnemy != null)
        {
            foreach (FightSoliderScript fss in fssEnemy)
            {
                if (Utils.IsActive(fss.gameObject))
                {
                    fss.frameRandom = frameRandom;
                    fss.duration = 1f / frame;
                }
            }
        }
    }

    private void OnResult()
    {
        // Ends the fight early, but only once the intro has finished.
        if (isEndPlayLoad)
        {
            EndFight();
        }
    }

    public void KillAllDefenders()
    {
        // Shows the boss-kill animation, kills every active enemy 0.6 s later and holds off the
        // end of the fight for 2 s through isPlayKillEnemyAll.
        Utils.SetActive(killBossAnim.transform.parent.gameObject, true);
        killBossAnim.OnStart();

        isPlayKillEnemyAll = true;
        Invoke("delayPlayKillEnemyAll", 2);
        Invoke("deleayKillEnemy", 0.6f);
    }

    private void deleayKillEnemy()
    {
        foreach (FightSoliderScript fss in fssEnemy)
        {
            if (Utils.IsActive(fss.gameObject))
            {
                fss.killSelf();
            }
        }
    }

    private void delayPlayKillEnemyAll()
    {
        isPlayKillEnemyAll = false;
    }

    private void OnSkipSkill()
    {
        // Toggles the skill effects; the label switches between its two texts with the state.
        skipSkill = !skipSkill;
        labelSkipSkill.text = skipSkill ? "显示技能" : "隐藏技能";
    }

    private void OnSpeed()
    {
        // Halves speedRate and wraps anything below 0.1 back to 1, giving 1, 0.5, 0.25, 0.125 and
        // then 1 again; the label shows the new value.
        speedRate /= 2;
        if (speedRate < 0.1f)
        {
            speedRate = 1;
        }
        labelSpeedRate.text = "加速" + speedRate;
    }

    #endregion

}
