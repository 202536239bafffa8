/*
 * Drives a boss-fight scene. Server responses arrive through write-only properties, and the class
 * turns them into fighters that tween along lanes of enemies toward a boss whose HP is held in
 * bossViewInfo. BossFightMenu must be set first, because its first call loads the boss prefab and
 * builds the enemy lanes that most other methods index. Players wait in playerList, are spawned
 * into fightLine by AddPlayer while fewer than thirty fight, and are removed in OnDelPlayer, which
 * promotes the next one in the queue. When synopsisList is set, a recorded fight is replayed on
 * timers instead of asking the server, and the end screen appears once isBossEnd is set and no
 * fighter remains.
 */
using com.think.messages;
using System;
using com.think.data.cache.player;
using System.Collections.Generic;
using com.think.data.cache.lockscene;
using com.think.data.prefab;
using com.think.manager.dialog;
using System.Linq;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Scene view and player-property listener for both the ordinary boss fight and the world-boss
/// (expedition) variant. IsWorldBoss picks which requests are sent and which end panel is shown.
/// </summary>
public class BossFightViewScript : SceneViewer, PlayerPropertyUpdater
{
    public BossViewInfoScript bossViewInfo;
    public BossFightInfoListScript bossFightInfo;
    public BossWorldInfoScript bossWorldInfo;
    public BossWorldResultScript bossWorldResult;
    public UITexture textureBack;//背景
    /// <summary>
    /// Start positions of player fighters, indexed by main lane. AddPlayer tweens from here to the
    /// lane's front enemy.
    /// </summary>
    public Transform[] playerTrans;
    /// <summary>
    /// Start positions of NPC fighters, indexed by wait-lane slot (LineIndex minus 50).
    /// </summary>
    public Transform[] playerNpcTrans;
    /// <summary>
    /// Lazy cache of player prefabs, indexed by the response Effect or by the NPC prefab index.
    /// _OnAwake gives it six slots, so Effect must stay below six.
    /// </summary>
    Object[] pfrabsPlayer;

    /// <summary>
    /// Main enemy lanes, sorted by transform name. Index 0 of each lane is the enemy being fought,
    /// and the lane's last member carries MaxHP -1 and is left out of HP sharing.
    /// </summary>
    List<List<BossEnemyInfoScript>> mmTransEnemy;
    /// <summary>
    /// Wait lanes, fought only by the NPC fighters and addressed by LineIndex 50 and up.
    /// </summary>
    List<List<BossEnemyInfoScript>> mmTransWaitEnemy;
    /// <summary>
    /// Prefab for floating hurt numbers, passed to every AddHurtNum call.
    /// </summary>
    Object labelTips;

    int playerUserId;
    int playerUserIcon;
    string playerUserName;
    /// <summary>
    /// Break-state overlay, created once when boss HP drops below a third. While it is non-null, no
    /// second one is made.
    /// </summary>
    GameObject objPoCheng;
    public GameObject skillParnt;
    /// <summary>
    /// Lazy cache of skill effect prefabs with eight slots, indexed by a skill type or by
    /// bossSkillValue.
    /// </summary>
    Object[] enemySkill;
    public Transform bossTalk;
    
    

    /// <summary>
    /// Makes BossFightMenu build the scene only on its first assignment. Later assignments only
    /// refresh the response.
    /// </summary>
    bool isFirstGame = true;

    /// <summary>
    /// Set when the server or the replay reports the end. The end screen still waits until
    /// fightPlayerNum reaches zero.
    /// </summary>
    bool isBossEnd;

    public GameObject objBossFightParnt;
    public GameObject objBossFightEnd;
    public UILabel labelBossFightEndTips;

    /// <summary>
    /// Boss prefab component that holds the enemy and wait-lane roots. It is null until
    /// BossFightMenu runs, which blocks both OnStartFight and spawning from harm updates.
    /// </summary>
    BossShakerScript bossShaker;
    public GameObject ObjBossShakerMParnt;

    public GameObject buttonBack;

    /// <summary>
    /// 只需要缓存可进入战斗队列的玩家
    /// </summary>
    List<PlayerBossFightResponse> playerList = new List<PlayerBossFightResponse>();
    /// <summary>
    /// Raised by each AddPlayer call and lowered when a player fighter leaves. NPC fighters are not
    /// counted.
    /// </summary>
    int fightPlayerNum;//战斗的人数总数
    /// <summary>
    /// At or beyond this count, harm updates are parked in listHarm instead of spawning a fighter.
    /// </summary>
    readonly int maxFightPlayerNum = 30;//战斗的最大人数
    /// <summary>
    /// Cap on both the wait queue playerList and the parked list listHarm. Entries past it are
    /// dropped.
    /// </summary>
    public int maxListPlayerNum = 40;
    /// <summary>
    /// World-boss fight updates enter the queue only while it holds fewer than five players. Any
    /// other update just lowers boss HP.
    /// </summary>
    readonly int maxPlayerListCount = 5;

    int bossIcon;

    /// <summary>
    /// 元宝
    /// </summary>
    public UILabel YuanBao;
    /// <summary>
    /// 玉石
    /// </summary>
    public UILabel Yushi;

    /// <summary>
    /// Stored world-boss result, shown by endWorldBoss once the last fighter leaves.
    /// </summary>
    ExpeditionFightResultResponse expeditionFightResult;

    /// <summary>
    /// Counts of regular and boss enemies on the main lanes, excluding each lane's last member.
    /// GetBossNum fills them.
    /// </summary>
    int maxEnemy;
    int maxEnemyBoss;

    /// <summary>
    /// Harm/HP updates for players that could not spawn yet. GetHarm looks them up and consumes
    /// them when the player leaves the queue.
    /// </summary>
    List<PlayerBossFightHarmResponse> listHarm = new List<PlayerBossFightHarmResponse>();

    /// <summary>
    /// 角色
    /// </summary>
    BossFightResultResponse playerBossFightResult;

    public bool IsWorldBoss { get; set; }

    //固定点
    int[] points = new int[] { -470, 58, -368, 208, -490, 20, -241, -12, -241, -122, -68, -43, 55, -43, -203, 112 };

    /// <summary>
    /// Skill prefab slot used for boss skills: 7 when the boss icon is 10193, otherwise 5. A value
    /// of 7 also disables the break overlay, and 5 selects NPC prefab 0.
    /// </summary>
    int bossSkillValue;

    /// <summary>
    /// Skill positions not yet used in the current round. AddSkill removes one per cast and refills
    /// all eight when the list is empty.
    /// </summary>
    List<int> skillLine = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7 };

    /// <summary>
    /// Lane indices not yet given a fighter in the current round, drawn by AddPlayer.
    /// </summary>
    List<byte> listLine;

    /// <summary>
    /// Spawned player fighters per main lane. FightEnd and OnSkillEnd hit lanes through it, and
    /// AddPlayer and the leave paths keep it in step with fightPlayerNum.
    /// </summary>
    Dictionary<byte, List<BossObjectUpdateScript>> fightLine = new Dictionary<byte, List<BossObjectUpdateScript>>();

    /// <summary>
    /// The first assignment loads the background and boss prefab, builds the lanes, then hands out
    /// HP. InitBossShaker must run before GetBossNum and InitBossHp, because both walk
    /// mmTransEnemy, which it creates.
    /// </summary>
    public BossFightMenuResponse BossFightMenu
    {
        set
        {
            bossViewInfo.Response = value;
            



            if (isFirstGame)
            {
                playerUserIcon = PlayerManager.instance.Icon;
                bossIcon = bossViewInfo.Response.Icon;

                // An icon of 0 falls back to 10190 for the skill and overlay logic. The background
                // texture and prefab config still use the raw response Icon.
                if (bossIcon == 0) bossIcon =10190;

                bossSkillValue = (bossIcon == 10193) ? 7 : 5 ;


                // Gives the background its own unlit material carrying the boss-specific texture.
                Material m = new Material(Shader.Find("Unlit/Texture"));
                m.mainTexture = Utils.LoadTextureAsResource("Ui/BossZhan_" + bossViewInfo.Response.Icon);
                textureBack.material = m;



                PrefabComponentManager.ComponentConfigItem item= PrefabComponentManager.instance.GetPrefabComponentConfig(bossViewInfo.Response.Icon);
                
                GameObject inst = Utils.getInst(ObjBossShakerMParnt.gameObject, Resources.Load(item.Path));

                bossShaker = inst.GetComponentInChildren<BossShakerScript>();

                InitBossShaker();

                isFirstGame = false;

                GetBossNum();

                // The lanes share nine tenths of MaxHp. For example, MaxHp 1000 gives 900 to
                // spread.
                InitBossHp(bossViewInfo.Response.MaxHp * 9 / 10);

                StartBossTalk();
            }
        }
    }



    public ExpeditionResponse Expedition
    {
        set
        {
            ExpeditionResponse resp = value;
            if (!Utils.IsActive(bossWorldInfo.gameObject)) Utils.SetActive(bossWorldInfo.gameObject, true);
            bossWorldInfo.Response = resp;
        }
    }

    /// <summary>
    /// Feeds one world-boss attack through the same path as the ordinary fight. The queue entry
    /// goes to bossPlayerResponse and the harm to PlayerBossfightharm, which spawns the fighter at
    /// once when there is room.
    /// </summary>
    public ExpeditionFightResponse ExpeditionFight
    {
        set
        {
            ExpeditionFightResponse resp = value;

            // With five or more players queued, the attack is not shown and only its harm lowers
            // boss HP.
            if (PlayerListCount < maxPlayerListCount)
            {
                PlayerBossFightResponse s = new PlayerBossFightResponse();

                s.User_id = resp.User_id;
                s.Signals = resp.Signals;
                s.Effect = resp.Effect;
                s.Issue = resp.Issue;
                bossPlayerResponse = s;

                PlayerBossFightHarmResponse  h = new PlayerBossFightHarmResponse();
                h.User_id = resp.User_id;
                h.Harm = resp.Harm;
                h.Hp = resp.Hp;
                PlayerBossfightharm = h;

            }
            else
            {
                //减血量
                bossViewInfo.ReduceHp(resp.Harm);

            }
        }
    }


    public int PlayerListCount
    {
        get
        {
            return playerList.Count;
        }
    }

    public bool IsBossEnd { get { return isBossEnd; } }

    /// <summary>
    /// 世界boss战斗结果
    /// </summary>
    public ExpeditionFightResultResponse ExpeditionFightResult
    {
        set
        {
            //战斗结束
            isBossEnd = true;
            expeditionFightResult = value;

            // If fighters are still on screen, the result waits. OnDelPlayer or
            // PlayerBossFightResult shows it when the count reaches zero.
            if (fightPlayerNum == 0) endWorldBoss();
        }
    }

    /// <summary>
    /// Shows the world-boss result panel with the stored result, so ExpeditionFightResult must have
    /// been set before this runs.
    /// </summary>
    void endWorldBoss()
    {
        Utils.SetActive(bossWorldResult.gameObject, true);
        bossWorldResult.Response = expeditionFightResult;
    }

    void OnWorldFight()
    {
        RequestFactory.SendExpeditionRequest(4, 0, null);
    }

    void OnWorldFight2()
    {
        RequestFactory.SendExpeditionRequest(3, 0, null);
    }

    void OnWorldEndFight()
    {
        RequestFactory.SendExpeditionRequest(5, 0, null);
    }

    /// <summary>
    /// Called by name through InvokeRepeating and CancelInvoke, so renaming it breaks the rank
    /// polling and its cancellation.
    /// </summary>
    void GetRankList()
    {
        RequestFactory.SendBossFightRequest(6, bossViewInfo.Response.ActivityId);
    }

    /// <summary>
    /// Updates the participant count in both panels and shows a join tip when a name is supplied.
    /// </summary>
    public BossFightPeopleNumberResponse BossFightPeopleNumber
    {
        set
        {
            BossFightPeopleNumberResponse resp = value;
            bossFightInfo.SetBossFightPlayerNum(resp.Number_of_people);
            bossViewInfo.waitInfo.BossFightPeopleNumber = resp.Number_of_people;
            if (resp.Name != null)
            {
                AddHurt(tranPlayerInputFight.gameObject, resp.Name + "加入战斗");
            }
            if (resp.AddRate != name)
            {
                bossViewInfo.labelRewardAddition.text = resp.AddRate;
            }
        }
    }

    /// <summary>
    /// Counts bosses and regular enemies on the main lanes. The inner bound Count - 1 skips each
    /// lane's last member, so a one-member lane adds nothing.
    /// </summary>
    void GetBossNum()
    {
        this.maxEnemyBoss = 0;
        this.maxEnemy = 0;
        for (byte i = 0; i < this.mmTransEnemy.Count; i++)
        {
            for (byte b = 0; b < this.mmTransEnemy[i].Count - 1; b++)
            {
                if (this.mmTransEnemy[i][b].isBoss)
                {
                    this.maxEnemyBoss++;
                }
                else
                {
                    this.maxEnemy++;
                }
            }
        }
    }

    /// <summary>
    /// Spreads maxBossHp over the lane enemies. Bosses get a twentieth each and regular enemies
    /// share the rest evenly, or bosses split all of it when no regular enemy is counted. For
    /// example, 900 with 2 bosses and 10 regular enemies gives bosses 45 each and regular enemies
    /// (900 - 90) / 10 = 81. Each lane's last member keeps its MaxHP.
    /// </summary>
    void GetBossByHp(int maxBossHp)
    {
        // Negative input is clamped to zero so no enemy gets negative HP.
        if (maxBossHp < 0) maxBossHp = 0;

        int hp = maxBossHp / 20;
        int maxHp = 0;
        GetBossNum();

        if (maxEnemy == 0 && maxEnemyBoss != 0)
        {
            hp = maxBossHp / maxEnemyBoss;
        }
        else if (maxEnemy != 0)
        {
            maxHp = (maxBossHp - hp * maxEnemyBoss) / maxEnemy;
        }

        for (byte i = 0; i < this.mmTransEnemy.Count; i++)
        {
            for (byte b = 0; b < this.mmTransEnemy[i].Count - 1; b++)
            {
                if (this.mmTransEnemy[i][b].isBoss)
                {
                    this.mmTransEnemy[i][b].MaxHP = hp;
                }
                else
                {
                    this.mmTransEnemy[i][b].MaxHP = maxHp;
                }
            }
        }
    }

    /// <summary>
    /// Hides enemies already beaten before this view opened. The gap between maxBossHp and the
    /// current HP is paid off by removing lane-front enemies round robin. For example, 900 against
    /// 700 with fronts of 81 HP goes 200, 119, 38, -43, removing three enemies.
    /// </summary>
    void InitBossHp(int maxBossHp)
    {
        GetBossByHp(maxBossHp);

        float r = maxBossHp - bossViewInfo.Response.Hp;
        int index = 0;
        int tryCount = 0;
        while (r > 0)
        {
            // Only lanes with more than one member give up their front, so a lane's last member is
            // never removed here.
            if (this.mmTransEnemy[index].Count > 1)
            {
                r -= mmTransEnemy[index][0].MaxHP;
                BossEnemyInfoScript bossInfo = this.mmTransEnemy[index][0];
                Utils.SetActive(bossInfo.gameObject, false);
                mmTransEnemy[index].RemoveAt(0);
            }
            else
            {
                tryCount++;
            }

            index = (index + 1) % this.mmTransEnemy.Count;

            // Skipped lanes are counted over the whole loop, not per pass, so after nine skips the
            // loop ends even if HP is still left over.
            if (tryCount > 8) break;
        }
    }

    /// <summary>
    /// Spawns a queued player once its harm arrives, if the boss is loaded and fewer than thirty
    /// are fighting. Otherwise the harm is parked in listHarm, up to forty entries. A harm for a
    /// player not found in the queue is not kept.
    /// </summary>
    public PlayerBossFightHarmResponse PlayerBossfightharm
    {
        set
        {
            PlayerBossFightHarmResponse req = value;
            if (bossShaker != null && fightPlayerNum < maxFightPlayerNum)
            {
                for (int i = 0; i < playerList.Count; i++)
                {
                    if (playerList[i].User_id == req.User_id)
                    {
                        AddPlayer(playerList[i], req.Harm, req.Hp);

                        //加入战斗信息
                        if (!IsWorldBoss)
                        {
                            AddHurt(tranPlayerInputFight.gameObject, playerList[i].Signals + "加入战斗");
                        }
                        // Removing and then breaking stops the loop from going on over a shifted
                        // list.
                        playerList.RemoveAt(i);
                        break;
                    }
                }
            }
            else
            {
                if (listHarm.Count < maxListPlayerNum)
                {
                    this.listHarm.Add(req);
                }
            }
        }
    }

    /// <summary>
    /// Appends the listed players to the wait queue until it holds forty. The rest of the batch is
    /// discarded.
    /// </summary>
    public ListPlayerBossFightResponse ListPlayerBossFight
    {
        set
        {
            ListPlayerBossFightResponse req = value;

            foreach (var resp in req.BossPlayer)
            {
                if (playerList.Count < maxListPlayerNum)
                {
                    playerList.Add(resp);
                }
            }
        }
    }

    /// <summary>
    /// Type 0 reports the local player's hit: its harm is stored on the own fighter and shown on
    /// its lane's front enemy. Any other type ends the own fighter, and the count only drops if it
    /// was still in fightLine. ForcesTime refreshes the wait timer in both cases.
    /// </summary>
    public BossFightResultResponse PlayerBossFightResult
    {
        set
        {
            BossFightResultResponse result = value;

            if (result.Type == 0)
            {
                StringBuilder s = new StringBuilder("你对boss造成:");
                s.Append(result.Harm);
                s.Append("伤害,获得");
                s.Append(result.Money);
                s.Append("金钱,");
                s.Append(result.Prestige);
                s.Append("玉石");
                if (bossPlayer != null)
                {
                    bossPlayer.Harm = result.Harm;

                    // Relies on the own fighter's lane still having a front enemy.
                    BossEnemyInfoScript bossInfo = this.mmTransEnemy[bossPlayer.LineIndex][0].GetComponentInChildren<BossEnemyInfoScript>();
                    if (bossInfo != null)
                        bossInfo.AddHurtNum(labelTips, result.Harm);

                }
            }
            else
            {

                if (bossPlayer != null)
                {
                    if (fightLine[bossPlayer.LineIndex].Remove(bossPlayer)) fightPlayerNum--;
                    Destroy(bossPlayer.gameObject);
                    bossPlayer = null;

                    // The last fighter leaving after the end was reported brings up the matching
                    // end screen.
                    if (fightPlayerNum == 0 && isBossEnd)
                    {
                        if (!IsWorldBoss) EndBossGame(strEndGameTips);
                        else endWorldBoss();
                    }
                }
            }

            bossViewInfo.SetBLWaitTime(result.ForcesTime);
        }
    }



    /// <summary>
    /// Sizes the prefab caches (six player slots, eight skill slots) and loads the hurt-number
    /// prefab before any fight message can use them.
    /// </summary>
    protected override void _OnAwake()
    {
        base._OnAwake();


       



        //按照比例给的上边的boss
        int lineCount = 6;

        pfrabsPlayer = new Object[lineCount];

        lineCount = 8;
        enemySkill = new Object[lineCount];

        labelTips = PrefabComponentManager.instance.GetPrefabComponent(Param.OTHER_Tip3);
    }

    /// <summary>
    /// Reads the local identity used to recognise the own fighter. Then it applies responses that
    /// arrived before the scene was ready, taking each from GameCache and clearing it so it is
    /// applied once. The synopsis goes first because it also applies the boss menu, and isFirstGame
    /// then stops a cached menu from building the scene twice.
    /// </summary>
    protected override void _OnStart()
    {
        base._OnStart();


        SceneManager.Instance.PlaySound(5, true);

        playerUserId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        playerUserIcon = PlayerManager.instance.Icon;
        playerUserName = Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));

        if (IsWorldBoss)
        {
            Utils.SetActive(bossWorldInfo.gameObject, true);


            RequestFactory.SendExpeditionRequest(3, 0, null);
        }


        if ((object)GameCache.bossFightSynopsisListResponse != null)
        {
            BossFightSynopsis = GameCache.bossFightSynopsisListResponse;
            GameCache.bossFightSynopsisListResponse = null;
        }

        if ((object)GameCache.bossFightPeopleNumberResponse != null)
        {
            BossFightPeopleNumber = GameCache.bossFightPeopleNumberResponse;
            GameCache.bossFightPeopleNumberResponse = null;
        }

        if ((object)GameCache.bossFightMenuResponse != null)
        {
            BossFightMenu = GameCache.bossFightMenuResponse;
            GameCache.bossFightMenuResponse = null;
        }
    }

    /// <summary>
    /// Registers for gold and recruit_money changes, which UpdatePlayerProperty writes to the two
    /// labels. OnDisable removes both registrations, so a disabled view gets no updates.
    /// </summary>
    void OnEnable()
    {
        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.recruit_money, this, true);
        
    }

    void OnDisable()
    {
        PlayerManager.instance.Unregist(Property.recruit_money, this);
        PlayerManager.instance.Unregist(Property.gold, this);
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
        switch (p)
        {
            case Property.gold:
                this.YuanBao.text = Convert.ToString(value);
                break;
            case Property.recruit_money:
                this.Yushi.text = Convert.ToString(value);
                break;
        }
    }

    //boss实现

    public static int SortByName(BossObjectUpdateScript a, BossObjectUpdateScript b)
    {
        // Name order decides which enemy is a lane's front (index 0) and which is its last member.
        return string.Compare(a.name, b.name);
    }

    /// <summary>
    /// Both comparers use string.Compare, which is culture-aware rather than numeric, so "E10"
    /// sorts before "E2". Lane order depends on this.
    /// </summary>
    public static int SortByNameTrans(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }

    /// <summary>
    /// Casts one boss skill at a position taken from points, which stores an x,y pair per slot.
    /// Slots are drawn without repeat until all eight are used. For example, slot 2 reads
    /// points[4], points[5] = -490, 20 and lands at (-509, -141, -300).
    /// </summary>
    void AddSkill()
    {
        if (skillLine.Count == 0) skillLine = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7 };

        int value = Utils.GetRand(0, skillLine.Count - 1);

        if (enemySkill[bossSkillValue] == null)
            enemySkill[bossSkillValue] = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_SKILL + bossSkillValue);

        GameObject g = Instantiate(enemySkill[bossSkillValue]) as GameObject;
        g.transform.parent = skillParnt.transform;
        g.transform.parent = objBossFightParnt.transform;
        g.transform.localScale = new Vector3(1, 1, 1);
        SM_destroyThisTimedC sm = g.GetComponentInChildren<SM_destroyThisTimedC>();
        if (sm)
        {
            // When the effect finishes, it calls OnSkillEnd by name on this object with the chosen
            // slot, which decides which lanes are hit.
            sm.eventReceiver = this.gameObject;
            sm.callWhenFinish = "OnSkillEnd";
            sm.lineIndex = this.skillLine[value];
            sm.skill_wait_time = .4f;
        }

        g.transform.localPosition = new Vector3(points[skillLine[value] * 2] - 19, points[skillLine[value] * 2 + 1] - 161, -300);
        // Removing the slot after use is what makes each one appear once per round.
        skillLine.RemoveAt(value);
    }

    /// <summary>
    /// Maps a skill slot to three main lanes and hits every idle player fighter there that can take
    /// boss damage, for 400 to 1000. Slot 3 has no case and hits nothing, and lanes without
    /// fighters are skipped.
    /// </summary>
    void OnSkillEnd(int lineIndex)
    {
        byte[] values = null;
        switch (lineIndex)
        {
            case 0:
            case 1:
            case 2:
                values = new byte[3] { 0, 1, 2 };
                break;
            case 4:
                values = new byte[3] { 3, 1, 2 };
                break;
            case 5:
                values = new byte[3] { 3, 4, 2 };
                break;
            case 6:
                values = new byte[3] { 5, 6, 7 };
                break;
            case 7:
                values = new byte[3] { 6, 7, 8 };
                break;
            case 8:
                values = new byte[3] { 3, 4, 5 };

                break;

        }

        if (values != null)
        {
            foreach (var i in values)
            {
                if (fightLine.ContainsKey(i))
                {
                    List<BossObjectUpdateScript> line = fightLine[i];
                    foreach (var player in line)
                    {
                        if (player.IsPlayer && !player.IsFight && player.IsCanBossHurm)
                        {
                            player.AddHurtNumByBossSkill(labelTips, Utils.GetRand(400, 1000));
                        }

                    }
                }
            }
        }

    }
    /// <summary>
    /// Spawns a player fighter on a given main lane, tweening from the lane start to its front
    /// enemy, and records it in fightLine and fightPlayerNum. The lane must still have an enemy,
    /// and resp.Effect must index the six-slot prefab cache.
    /// </summary>
    BossPlayerInfoScript AddPlayer(PlayerBossFightResponse resp, int harm, int bHarm, byte lineIndex)
    {
        if (pfrabsPlayer[resp.Effect] == null)
        {
            pfrabsPlayer[resp.Effect] = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_PLAYER + resp.Effect);
        }

        GameObject o = Utils.getInst(objBossFightParnt, pfrabsPlayer[resp.Effect]);

        TweenPositionStep tps = o.GetComponentInChildren<TweenPositionStep>();
        tps.from = playerTrans[lineIndex].localPosition;

        List<BossEnemyInfoScript> boss = mmTransEnemy[lineIndex];

        tps.to = boss[0].gameObject.transform.localPosition;

        BossPlayerInfoScript script = tps.gameObject.GetComponentInChildren<BossPlayerInfoScript>();

        script.LineIndex = lineIndex;

        script.IsPlayer = true;
        script.MParntBossView = this;
        script.ID = resp.User_id;
        script.Respone = resp;
        script.Harm = harm;
        // DefferHarm is the base for the damage this fighter takes in FightEnd.
        script.DefferHarm = bHarm;

        List<BossObjectUpdateScript> line = null;

        if (fightLine.ContainsKey(lineIndex))
        {
            line = fightLine[lineIndex];
            line.Add(script);
        }
        else
        {
            line = new List<BossObjectUpdateScript>();
            line.Add(script);
        }

        fightLine[lineIndex] = line;

        // Every spawn counts here. OnDelPlayer and PlayerBossFightResult take the count back down.
        fightPlayerNum++;
        return script;
    }

    /// <summary>
    /// Spawns an NPC fighter for a wait lane. LineIndex 50 and up maps to slot lineIndex % 50, so
    /// 52 uses playerNpcTrans[2] and mmTransWaitEnemy[2]. The NPC is neither put in fightLine nor
    /// counted, so it never delays the end screen.
    /// </summary>
    BossPlayerInfoScript AddNpcPlayer( byte lineIndex)
    {
        // Uses prefab 0 when bossSkillValue is 5, otherwise prefab 3.
        int playerIndex = bossSkillValue == 5 ? 0 : 3; 
        if (pfrabsPlayer[playerIndex] == null)
            pfrabsPlayer[playerIndex] = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_PLAYER + playerIndex);

        GameObject o = Utils.getInst(objBossFightParnt, pfrabsPlayer[playerIndex]);

        TweenPositionStep tps = o.GetComponentInChildren<TweenPositionStep>();
        tps.from = playerNpcTrans[lineIndex%50].localPosition;

        List<BossEnemyInfoScript> boss = mmTransWaitEnemy[lineIndex%50];

        tps.to = boss[0].gameObject.transform.localPosition;

        BossPlayerInfoScript script = tps.gameObject.GetComponentInChildren<BossPlayerInfoScript>();

        script.LineIndex = lineIndex;

        script.IsPlayer = true;
        script.MParntBossView = this;
        script.ID = 999;
        script.Harm = -1;

        return script;
    }

    /// <summary>
    /// Picks a lane for a new fighter. Lanes with more than one enemy are dealt out without repeat
    /// until two remain, after which random lanes are used.
    /// </summary>
    BossPlayerInfoScript AddPlayer(PlayerBossFightResponse resp, int harm, int bHarm)
    {
        if (listLine == null) listLine = new List<byte>();

        // The list refills only when empty. Because draws stop with two entries left, after the
        // first round it stays non-empty and every later call takes the random branch.
        if (listLine.Count == 0)
        {
            for (byte i = 0; i < mmTransEnemy.Count; i++)
            {
                if (mmTransEnemy[i].Count > 1) listLine.Add(i);
            }
        }

        byte value = 0;
        if (listLine.Count > 2)
        {
            value = listLine[Utils.GetRand(0, listLine.Count - 1)];
            listLine.Remove(value);
        }
        else
        {
            // The random lane goes straight to playerTrans and mmTransEnemy, so both must cover
            // every value GetRand(0, 7) can return.
            value = (byte)Utils.GetRand(0, 7);
        }

        return AddPlayer(resp, harm, bHarm, value);
    }

    //战斗状态
    public void FightEnd(BossObjectUpdateScript player)
    {
        // Handles one finished attack round of a fighter or an enemy. Every path except an emptied
        // wait lane ends with BeWait, so the object can start another round.
        if (player.FightState == 1)
        {
            if (player.IsPlayer)
            {
                //进入等待队列
                if (player.LineIndex >= 50)
                {
                    // Wait-lane fighters only clear away enemies that DelBoss marked with MaxHP 0.
                    // Unmarked ones are simply attacked again.
                    byte lineIndex = (byte)(player.LineIndex % 50);
                    if (mmTransWaitEnemy[lineIndex].Count > 0)
                    {
                        BossEnemyInfoScript enemy = mmTransWaitEnemy[lineIndex][0];
                        if (enemy.MaxHP == 0)
                        {
                            mmTransWaitEnemy[lineIndex].RemoveAt(0);

                            Utils.SetActive(enemy.gameObject, false);

                            Destroy(enemy.gameObject);
                            if (mmTransWaitEnemy[lineIndex].Count > 0)
                            {
                                //移动重新获得对象
                                SpringPanel.Begin(player.gameObject, mmTransWaitEnemy[lineIndex][0].gameObject.transform.localPosition, 13f);

                                Utils.SetActive(enemy.gameObject, false);
                                enemy = mmTransWaitEnemy[lineIndex][0];
                            }
                            else
                            {
                                // No enemy is left on this wait lane, so the NPC stops and returns
                                // before reaching BeWait.
                                player.EndFrame();
                                return;
                            }

                        }

                        enemy.BeAttacked();
                    }
                    else
                    {
                        player.EndFrame();
                    }
                }
                else
                {
                    if (mmTransEnemy[player.LineIndex].Count > 0)
                    {
                        BossEnemyInfoScript enemy = mmTransEnemy[player.LineIndex][0];

                        // A player hit costs a third of its Harm both to the front enemy and to
                        // the boss HP. For example, Harm 900 takes 300 from each.
                        enemy.AddHurtNum(labelTips, player.Harm / 3);
                        bossViewInfo.ReduceHp(player.Harm / 3);

                        // MaxHP -1 means the lane's last member is now at the front, so HP is
                        // spread again over the enemies that remain.
                        if(enemy.MaxHP == -1)
                        {
                            GetBossByHp(bossViewInfo.Response.Hp - (bossViewInfo.Response.MaxHp / 10));//应该是最大的值减去本次战斗的
                        }

                        // The fighter moves on to the next member, which assumes the lane still
                        // has a second entry.
                        if (enemy.IsDead)
                        {
                            SpringPanel.Begin(player.gameObject, mmTransEnemy[player.LineIndex][1].gameObject.transform.localPosition, 13f);
                            enemy = mmTransEnemy[player.LineIndex][1];
                        }

                        if (!enemy.IsDead)
                        {
                            enemy.BeAttacked();
                        }

                        // Replay only: adds this hit to the local ranking.
                        if ((object)synopsisList != null)
                        {
                            UpdateAutoBossFightRank((BossPlayerInfoScript)player);
                        }


                        if (bossViewInfo.HP <= 0)
                        {

                            // In replay, clearing the list stops AutoBossFight and
                            // AutoAddPlayerInputFightTips from continuing.
                            if ((object)synopsisList != null)
                            {
                                synopsisList.Clear();
                                isBossEnd = true;
                                if (fightPlayerNum == 0) EndBossGame("Boss战结束");
                            }
                        }
                        else if (bossViewInfo.HP < (bossViewInfo.Response.MaxHp / 3) && objPoCheng == null)
                        {
                            // Below a third of MaxHp, the break overlay is made once, from the
                            // prefab and texture numbered bossIcon + 100. For example, icon 10190
                            // gives 10290. Boss skill value 7 gets no overlay.
                            if (bossSkillValue != 7)//这个boss是不一样的
                            {
                                int index = bossIcon + 100;

                                if (index == 100) index += 10190;

                                objPoCheng = Utils.getInst(bossShaker.transform.parent.gameObject, PrefabComponentManager.instance.GetPrefabComponent(index));

                                if (objPoCheng != null)
                                {
                                    UITexture poCheng = objPoCheng.GetComponentInChildren<UITexture>();
                                    if (poCheng != null)
                                    {
                                        Material m2 = new Material(Shader.Find("Unlit/Texture"));
                                        m2.mainTexture = Utils.LoadTextureAsResource("Ui/BossZhan_" + index);
                                        poCheng.material = m2;
                                    }
                                }


                            }
                        }
                    }



                }


            }
            else
            {
                //播放技能
                if (((BossEnemyInfoScript)player).isBoss)
                {
                    // A boss enemy finishing its round also casts a random area skill.
                    AddSkill();
                }

                if (player.LineIndex >= 50)
                {
                    // A wait-lane enemy only releases its NPC fighter, found at
                    // npcPlayer[LineIndex % 50].
                    npcPlayer[player.LineIndex%50].BeWait();

                }
                else
                {
                    // Lets a regular enemy spawn only one hit effect per round, placed at the
                    // first fighter it hits.
                    bool IsSkill = true;

                    //伤害
                  
                    if (fightLine.ContainsKey(player.LineIndex))
                    {
                        List<BossObjectUpdateScript> line = fightLine[player.LineIndex];

                        foreach (var i in line)
                        {
                            if (i.IsFight)
                            {
                                i.BeAttacked();

                                // Unity's bool test is false for a destroyed fighter, so damage is
                                // only shown on live ones.
                                if (i)
                                {
                                    // Damage is a third of DefferHarm, plus or minus a fifth of
                                    // that third. For example, 3000 gives 1000 and a range of 800
                                    // to 1200.
                                    int harm = i.DefferHarm / 3;
                                    int randHarm = harm / 5;

                                    i.AddHurtNum(labelTips, Utils.GetRand(harm - randHarm, harm + randHarm));
                                }

                                if (!((BossEnemyInfoScript)player).isBoss && IsSkill)
                                {

                                    IsSkill = false;

                                    if (enemySkill[player.SkillType] == null)
                                        enemySkill[player.SkillType] = PrefabComponentManager.instance.GetPrefabComponent(Param.BOSS_SKILL + player.SkillType);

                                    GameObject g = Instantiate(enemySkill[player.SkillType]) as GameObject;
                                    g.transform.parent = this.skillParnt.transform;
                                    g.transform.localPosition = i.gameObject.transform.localPosition;
                                    g.transform.localRotation = Quaternion.identity;
                                    g.transform.localScale = Vector3.one;
                                }

                            }
                        }
                    }

                }

            }
        }

        player.BeWait();
    }

    void CloseBossPlot()
    {

    }

    /// <summary>
    /// Starts a fighter's attack. For the local player in a live ordinary fight, it first sends the
    /// fight request to the server.
    /// </summary>
    public void InputFight(BossObjectUpdateScript player)
    {
        if (!IsWorldBoss)
        {
            if (player.ID == playerUserId && (object)synopsisList == null)
            {
                RequestFactory.SendBossFightRequest(5, bossViewInfo.Response.ActivityId);
            }
        }


        player.BeFight();
    }

    /// <summary>
    /// Cleans up a fighter or enemy that has finished. A leaving player frees a slot for the queue
    /// head, and the own fighter leaving also resets the cooldown and may restart auto fight. A
    /// removed enemy updates the lanes through DelBoss.
    /// </summary>
    internal void OnDelPlayer(BossObjectUpdateScript player)
    {

        player.StopFrame();

        if (player.IsPlayer)
        {
            //玩家战斗结束
            if (fightLine.ContainsKey(player.LineIndex))
            {
                List<BossObjectUpdateScript> line = fightLine[player.LineIndex];
                line.Remove(player);

                fightPlayerNum--;

               
                if (fightPlayerNum < maxFightPlayerNum && playerList.Count > 0)
                {
                    // The promoted player gets any parked harm from GetHarm (0 if none), and the
                    // leaving fighter's DefferHarm becomes its incoming damage base.
                    AddPlayer(playerList[0], GetHarm(playerList[0].User_id), player.DefferHarm);    
                    playerList.RemoveAt(0);
                }

                if (bossPlayer != null && player.ID == bossPlayer.ID)
                {
                    bossPlayer = null;

                    //自动战斗获得boss的信息
                    bossViewInfo.OpenClertCd();

                    // Auto fight re-enters OnStartFight right away when the view allows another
                    // fight.
                    if (bossViewInfo.CanFight && bossViewInfo.AutoFight)
                    {

                        OnStartFight();
                    }
                }
            }

            if (fightPlayerNum == 0 && isBossEnd)
            {
                if (!IsWorldBoss)
                {
                    EndBossGame(strEndGameTips);
                }
                else
                {
                    endWorldBoss();
                }
            }
        }
        else
        {
            //伤害Boss的可能性
            if (player.LineIndex < 50)
            {
                // Main-lane enemies are removed from mmTransEnemy, while wait-lane enemies use
                // mmTransWaitEnemy with the 50 offset taken off.
                DelBoss(mmTransEnemy, player.ID, player.LineIndex, true);
            }
            else
            {
                DelBoss(mmTransWaitEnemy, player.ID, player.LineIndex % 50, true);//怪物扣血
            }
        }

    }

    /// <summary>
    /// Removes one enemy by ID from a lane. Optionally it then recomputes lane HP from the current
    /// boss HP minus a tenth of MaxHp, and marks the front wait enemies for removal when few
    /// enemies remain.
    /// </summary>
    void DelBoss(List<List<BossEnemyInfoScript>> bossList, int bossId, int lineIndex, bool IsUpdateBossHp)
    {
        foreach (BossEnemyInfoScript p in bossList[lineIndex])
        {
            if (p.ID == bossId)
            {
                // The break right after Remove is required, because continuing the foreach over
                // the changed list would throw.
                bossList[lineIndex].Remove(p);

                if (IsUpdateBossHp)
                {
                    //杀死怪物扣除一个怪物的血量
                    GetBossByHp(bossViewInfo.HP - (bossViewInfo.Response.MaxHp / 10));

                    //显示的怪物的数量
                    int maxCount = bossList[0].Count;
                    // maxCount is lane 0's count, or the first later count above it, since the
                    // loop breaks at that point.
                    for (int i = 1; i < bossList.Count; i++)
                    {
                        if (maxCount < bossList[i].Count)
                        {
                            maxCount = bossList[i].Count;
                            break;
                        }
                    }

                    // With one to three enemies left on the checked lane, each wait lane's front
                    // enemy gets MaxHP 0, which FightEnd treats as removable. This always acts on
                    // mmTransWaitEnemy, whichever list was passed in.
                    if (maxCount >= 1 && maxCount <= 3)
                    {
                        foreach (List<BossEnemyInfoScript> ls in mmTransWaitEnemy)
                        {
                            if (ls.Count > 0)
                            {

                                ls[0].MaxHP = 0;
                            }
                        }
                    }
                }

                break;
            }
        }
    }

    /// <summary>
    /// Marks the ordinary fight as over with the given message and gives the own fighter a random
    /// final harm of 500 to 5000. The end screen waits until no fighters remain.
    /// </summary>
    public void AddBossResultTips(string msg)
    {
        isBossEnd = true;

        strEndGameTips = msg;

        if (bossPlayer != null)
        {
            bossPlayer.Harm = Utils.GetRand(500, 5000);
        }

        if (fightPlayerNum == 0) EndBossGame(strEndGameTips);
    }


    /// <summary>
    /// Default end message, replaced by AddBossResultTips.
    /// </summary>
    string strEndGameTips = "恭喜主公打败董卓";

    /// <summary>
    /// The local player's own fighter. It is null when not on screen, which is what allows
    /// OnStartFight and CanClerCd.
    /// </summary>
    BossPlayerInfoScript bossPlayer;

    /// <summary>
    /// Running total of the own harm in replay mode, shown with its share of MaxBossHp.
    /// </summary>
    int meBossFightHarm;

    /// <summary>
    /// Stops the timers started by name in StartBossGame and by the replay loops, shows the end
    /// panel, and hides the fight root together with all spawned fighters.
    /// </summary>
    void EndBossGame(string msg)
    {
        CancelInvoke("AutoBossFight");
        CancelInvoke("AutoAddPlayerInputFightTips");
        CancelInvoke("CheckBossPlayer");
        CancelInvoke("GetRankList");

        Utils.SetActive(objBossFightEnd, true);

        labelBossFightEndTips.text = msg;

        Utils.SetActive(objBossFightParnt, false);//战斗的父节点关闭
    }

    void OnCLostBossView()
    {
        OnBack();
    }

    /// <summary>
    /// The world boss asks for confirmation first, with OnApplyOk and OnCancelOk called back by
    /// name. The ordinary fight tells the server it is leaving and queues a scene change.
    /// </summary>
    public override void OnBack()
    {
        if (IsWorldBoss)
        {
            DialogManager.instance.OpenDialog("战斗尚未结束，主公真的要走吗？", this.gameObject, "OnApplyOk", "OnCancelOk");
        }
        else
        {
            RequestFactory.SendBossFightRequest(7, bossViewInfo.Response.ActivityId);

            LockSceneItem lsi = new LockSceneItem();
            lsi.SceneId = 0;
            lsi.Style = 8;
            SceneManager.Instance.AddLockScene(lsi);
        }

    }

    void OnApplyOk()
    {
        RequestFactory.SendExpeditionRequest(5, 0, null);
    }

    void OnCancelOk()
    {

    }

    void OnBackWorld()
    {
        LockSceneItem lsi = new LockSceneItem();
        lsi.SceneId = 50121;
        lsi.Style = 8;
        SceneManager.Instance.AddLockScene(lsi);
    }

    /// <summary>
    /// Adds one player to the wait queue unless it already holds forty.
    /// </summary>
    public PlayerBossFightResponse bossPlayerResponse
    {
        set
        {
            if (playerList.Count < maxListPlayerNum)
            {
                PlayerBossFightResponse resp = value;
                playerList.Add(resp);
            }
        }
    }

    /// <summary>
    /// Returns and consumes the first parked harm for that player, or 0 if there is none. Returning
    /// right after Remove stops the foreach from moving on over the changed list.
    /// </summary>
    public int GetHarm(int playerId)
    {
        foreach (var r in listHarm)
        {
            if (playerId == r.User_id)
            {
                listHarm.Remove(r);
                return r.Harm;
            }
        }

        return 0;
    }

    /// <summary>
    /// Puts the local player's fighter on a lane if none is active, the boss is loaded and the
    /// fight is not over. In replay the harm is rolled locally; otherwise the fight request goes to
    /// the server and PlayerBossFightResult fills in the harm later. Returns whether a fighter was
    /// spawned.
    /// </summary>
    public bool OnStartFight()
    {
        if (bossPlayer == null && bossShaker != null && !isBossEnd)
        {
            PlayerBossFightResponse resp = new PlayerBossFightResponse();
            resp.User_id = playerUserId;
            resp.Signals = playerUserName;
            resp.Effect = bossViewInfo.Response.Effect;
            // Harm stays -1 until the real value is known, and Player_hp becomes the damage base.
            bossPlayer = AddPlayer(resp, -1, bossViewInfo.Response.Player_hp);
            bossPlayer.SetIcon(playerUserIcon);

            if ((object)synopsisList != null)
            {
                // For example, a roll of 8000 against MaxBossHp 200000 shows 4 percent through
                // GetDate.
                int bossFightHarm = (object)synopsisList != null ? Utils.GetRand(5000, 15000) : 0;
                meBossFightHarm += bossFightHarm;
                bossPlayer.Harm = bossFightHarm;
                bossPlayer.DefferHarm = 100000;

                bossFightInfo.SetMeBossFightHarm(meBossFightHarm, GetDate(meBossFightHarm,MaxBossHp));
                bossViewInfo.SetBLWaitTime(30);
            }
            else
            {
                RequestFactory.SendBossFightRequest(4, bossViewInfo.Response.ActivityId);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Static so the nested AutoBossFightRankInfo can compute percentages. BossFightSynopsis sets
    /// it.
    /// </summary>
    static int MaxBossHp { get; set; }

    /// <summary>
    /// Recorded fight used for replay. While non-null, many methods simulate locally instead of
    /// sending server requests.
    /// </summary>
    List<BossFightSynopsisResponse> synopsisList;

    /// <summary>
    /// Enters replay mode: hides the back button, stores the recording, applies its boss menu and
    /// keeps its MaxHp for percentages.
    /// </summary>
    public BossFightSynopsisListResponse BossFightSynopsis
    {
        set
        {
            Utils.SetActive(buttonBack, false);
            synopsisList = value.SynopsisList;
            BossFightMenu = value.BossResponse;
            bossViewInfo.ClostAutoResetCdTime();

            MaxBossHp = value.BossResponse.MaxHp;
        }
    }

    /// <summary>
    /// Replay loop that shows a random recorded player's join tip and bumps the shown count every
    /// 0.2 to 0.7 seconds. For example, a roll of 450 waits 0.45 s. It stops when the list is empty
    /// or the fight is over.
    /// </summary>
    void AutoAddPlayerInputFightTips()
    {
        if (synopsisList.Count > 0 && !isBossEnd)
        {
            AddHurt(tranPlayerInputFight.gameObject, synopsisList[Utils.GetRand(0, synopsisList.Count - 1)].PlayerBossFight.Signals + "加入战斗");
            // The post-increment means the first call shows 0.
            bossFightInfo.SetBossFightPlayerNum(playerInFightIndex++);
            float value = Utils.GetRand(200, 700) / 1000f;
            if(!isBossEnd)
            {
                Invoke("AutoAddPlayerInputFightTips", value);
            }
        }
    }

    /// <summary>
    /// Replay loop that spawns the next recorded fighter with its harm and HP, then schedules
    /// itself after that entry's Delay in milliseconds (1500 means 1.5 s). These spawns do not
    /// check maxFightPlayerNum.
    /// </summary>
    void AutoBossFight()
    {
        if (synopsisList.Count > 0)
        {
            float value = synopsisList[0].Delay / 1000f;

            BossFightSynopsisResponse resp = synopsisList[0];

            AddPlayer(resp.PlayerBossFight, resp.PlayerBossFightHarm.Harm, resp.PlayerBossFightHarm.Hp);

            if (!isBossEnd)
            {
                Invoke("AutoBossFight", value);
            }

            // The head is removed after its delay has been read, and an empty list ends the loop.
            synopsisList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Participant count shown during replay.
    /// </summary>
    int playerInFightIndex;

    public Transform tranPlayerInputFight;

    Object objPlayerInput;

    /// <summary>
    /// Shows a text tip under parent from a lazily loaded prefab. Despite the parameter name, the
    /// text can be any message.
    /// </summary>
    public void AddHurt(GameObject parent, string harm)
    {
        if (objPlayerInput == null)
        {
            objPlayerInput = PrefabComponentManager.instance.GetPrefabComponent(Param.OTHER_Tip2);
        }

        GameObject objInst = Utils.getInst(parent, objPlayerInput);

        Utils.SetActive(objInst, true);

        UILabel label = objInst.GetComponentInChildren<UILabel>();
        label.text = harm;
        label.color = Color_.GetTraitColor(5);
    }

    /// <summary>
    /// Share of maxDate as a percent with two decimals, truncated. For example, 1234 of 10000 gives
    /// 1234 * 10000 / 10000 = 1234, then 12.34. A zero maxDate returns 0 instead of dividing.
    /// </summary>
    static float GetDate(float date, float maxDate)
    {
        if (maxDate == 0) return 0;

        return (int)(date * 10000 / maxDate) / 100f;
    }

    /// <summary>
    /// One row of the replay ranking. Setting Harm, including through +=, also refreshes
    /// HarmPercent from MaxBossHp.
    /// </summary>
    public class AutoBossFightRankInfo
    {
        public AutoBossFightRankInfo() { }

        public int UserId { get; set; }
        public string Name { get; set; }
        private float harm;
        public float Harm
        {
            get
            {
                return harm;
            }
            set
            {
                harm = value;
                HarmPercent = GetDate(harm, MaxBossHp);
            }

        }
        public float HarmPercent { get; set; }
    }

    /// <summary>
    /// Orders by Harm descending, so the highest damage comes first despite the method name.
    /// </summary>
    public static int SortByNameBossHarm(AutoBossFightRankInfo af, AutoBossFightRankInfo bf)
    {
        if (af.Harm > bf.Harm)
        {
            return -1;
        }
        else if (af.Harm == bf.Harm)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    List<AutoBossFightRankInfo> bossFightRankInfo;

    /// <summary>
    /// Adds the fighter's harm to its user's row, or creates a new row, then re-sorts and redraws
    /// the top rows. The parameter hides the field of the same name.
    /// </summary>
    private void UpdateAutoBossFightRank(BossPlayerInfoScript bossPlayer)
    {
        if ((object)synopsisList != null)
        {
            if ((object)bossFightRankInfo == null)
            {
                bossFightRankInfo = new List<AutoBossFightRankInfo>();
            }

            bool Is = false;
            for (int i = 0; i < bossFightRankInfo.Count; i++)
            {
                if (bossPlayer.Respone.User_id == bossFightRankInfo[i].UserId)
                {
                    bossFightRankInfo[i].Harm += bossPlayer.Harm;
                    Is = true;
                    break;
                }
            }

            //添加到排行榜中
            if (!Is)
            {
                AutoBossFightRankInfo arai = new AutoBossFightRankInfo();
                arai.Name = bossPlayer.Respone.Signals;
                arai.Harm = bossPlayer.Harm;
                arai.UserId = bossPlayer.Respone.User_id;
                bossFightRankInfo.Add(arai);
            }

            //排序
            bossFightRankInfo.Sort(SortByNameBossHarm);


            GetAutoBossFightRankList();
        }
    }

    /// <summary>
    /// Taunts chosen at random by StartBossTalk.
    /// </summary>
    string[] sBossTalks = new string[] { "送死的汉军来了！", "速速上来受死！", "我今天要多收几个人头！", "血肉横飞我最喜欢！" };

    public bool CanClerCd
    {
        get
        {
            return bossPlayer == null;
        }
    }

    /// <summary>
    /// Draws at most ten rows. i and j move together, so the row index equals the rank index.
    /// </summary>
    private void GetAutoBossFightRankList()
    {
        if ((object)bossFightRankInfo != null)
        {
            //最多显示10个玩家
            for (int i = 0, j = 0; i < bossFightRankInfo.Count && j < 10; i++, j++)
            {
                AutoBossFightRankInfo s = bossFightRankInfo[i];

                bossFightInfo.SetFightInfo(i, s.Name, s.Harm, s.HarmPercent);
            }
        }
    }

    bool isOpenBossFight;

    bool isStartBossGame;

    /// <summary>
    /// Starts the timed loops once. Replay starts fighters at 1 s and join tips at 2 s, while a
    /// live ordinary fight polls ranks every 5 s from 4 s. The boss-attack check runs every 5 s in
    /// every mode.
    /// </summary>
    public void StartBossGame()
    {
        if (!isStartBossGame)
        {
            isStartBossGame = true;
            if ((object)synopsisList != null)
            {
                Invoke("AutoBossFight", 1);
                Invoke("AutoAddPlayerInputFightTips", 2);
            }
            else if (!IsWorldBoss)
            {
                InvokeRepeating("GetRankList", 4.0f, 5f);
            }

            Utils.SetActive(bossFightInfo.gameObject, true);
            InvokeRepeating("CheckBossPlayer", 5.0f, 5f);
        }
    }

    /// <summary>
    /// Switches boss attacks on when fighters appear and off when none remain. isOpenBossFight
    /// makes each switch happen once per change.
    /// </summary>
    private void CheckBossPlayer()
    {
        if (fightPlayerNum > 0 && !isOpenBossFight)
        {
            isOpenBossFight = true;

            foreach (var a in mmTransEnemy)
            {
                foreach (var o in a)
                {
                    if (o.isBoss)
                    {
                        o.AddBossAttack();
                    }
                }
            }
        }
        if (isOpenBossFight && fightPlayerNum == 0)
        {
            foreach (var a in mmTransEnemy)
            {
                foreach (var o in a)
                {
                    if (o.isBoss)
                    {
                        o.CloseBossAttack();
                    }
                }
            }

            isOpenBossFight = false;
        }
    }

    /// <summary>
    /// Shows a taunt above a random idle lane member and reschedules itself after 2 plus GetRand(1,
    /// 5) seconds. With no lanes it does not reschedule.
    /// </summary>
    public void StartBossTalk()
    {
         if (mmTransEnemy != null && mmTransEnemy.Count>0)
         {
             int index = Utils.GetRand(0, mmTransEnemy.Count - 1);
             int index2 = Utils.GetRand(0, mmTransEnemy[index].Count-1);
             if (!mmTransEnemy[index][index2].IsFight)
             {
                  GameObject g = Utils.getInst(mmTransEnemy[index][index2].gameObject, bossTalk.gameObject);
                  g.transform.localPosition = new Vector3(210, 120, 0);
                  UILabel label = g.GetComponentInChildren<UILabel>();
                  if (label)
                  {
                      label.text = sBossTalks[Utils.GetRand(0, sBossTalks.Length - 1)];
                  }
             }


             Invoke("StartBossTalk", 2 + Utils.GetRand(1, 5));


         }
    }

    /// <summary>
    /// Builds the lanes from the boss prefab. Main lanes are sorted by name, then get LineIndex i
    /// and ID 1000000 + b + i * 100000, so lane 2 member 3 is 1200003, and each lane's last member
    /// gets MaxHP -1. Wait lanes get LineIndex 50 + i and IDs counted from 50000 in child order,
    /// before sorting. Child counts are cast to byte.
    /// </summary>
    protected void InitBossShaker()
    {
        this.mmTransEnemy = new List<List<BossEnemyInfoScript>>();
        byte count = (byte)bossShaker.objectEnemy.transform.childCount;
        List<Transform> listTransform = new List<Transform>();

        for (int i = 0; i < count; i++)
        {
            listTransform.Add(bossShaker.objectEnemy.transform.GetChild(i) as Transform);
        }

        listTransform.Sort(SortByNameTrans);

        for (byte i = 0; i < count; i++)
        {
            Transform m = listTransform[i];
            int childCount = m.childCount;

            List<BossEnemyInfoScript> l = new List<BossEnemyInfoScript>();
            for (byte b = 0; b < childCount; b++)
            {
                BossEnemyInfoScript bs = m.GetChild(b).GetComponentInChildren<BossEnemyInfoScript>();
                bs.MParntBossView = this;
                l.Add(bs);
            }

            l.Sort(SortByName);
            this.mmTransEnemy.Add(l);
        }

        for (byte i = 0; i < this.mmTransEnemy.Count; i++)
        {
            for (byte b = 0; b < this.mmTransEnemy[i].Count; b++)
            {
                BossEnemyInfoScript BossInfo = this.mmTransEnemy[i][b];
                BossInfo.LineIndex = i;
                BossInfo.MParntBossView = this;
                BossInfo.ID = 1000000 + b + i * 100000;

                if (b == this.mmTransEnemy[i].Count - 1)
                {
                    BossInfo.MaxHP = -1;
                }
            }
        }

        this.mmTransWaitEnemy = new List<List<BossEnemyInfoScript>>();
        count = (byte)bossShaker.objectEnemyWait.transform.childCount;
        listTransform = new List<Transform>();

        for (int i = 0; i < count; i++)
        {
            listTransform.Add(bossShaker.objectEnemyWait.transform.GetChild(i) as Transform);
        }

        listTransform.Sort(SortByNameTrans);
        int c = 0;
        for (byte i = 0; i < count; i++)
        {
            Transform m = listTransform[i];
            int childCount = m.childCount;

            List<BossEnemyInfoScript> l = new List<BossEnemyInfoScript>();
            for (byte b = 0; b < childCount; b++)
            {
                BossEnemyInfoScript bs = m.GetChild(b).GetComponentInChildren<BossEnemyInfoScript>();
                bs.MParntBossView = this;
                bs.MaxHP = -1;

                bs.LineIndex = (byte)(50 + i);

                bs.ID = 50000 + c++;

                l.Add(bs);
            }

            l.Sort(SortByName);
            this.mmTransWaitEnemy.Add(l);
        }

        // The NPC fighters need wait lanes 0 to 3 to exist.
        AddNpcPlayers();
    }

    /// <summary>
    /// NPC fighters by wait-lane slot, used by FightEnd to release them.
    /// </summary>
    List<BossPlayerInfoScript> npcPlayer = new List<BossPlayerInfoScript>();
    /// <summary>
    /// Spawns one NPC fighter on each of wait lanes 50 to 53, which requires four wait lanes and
    /// four playerNpcTrans entries.
    /// </summary>
    void AddNpcPlayers()
    {
        npcPlayer.Add(AddNpcPlayer(50));
        npcPlayer.Add(AddNpcPlayer(51));
        npcPlayer.Add(AddNpcPlayer(52));
        npcPlayer.Add(AddNpcPlayer(53));

    }
}
