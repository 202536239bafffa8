// Stand-in for the game's server, dungeons: the part of GameServer (see GameServer.cs) that answers
// the fight and the requests of the dungeons and other PvE.
// Fight: every area's fight plays through Fight(account, name, enemies), which sets the
// player's formation against a few enemy generals (Enemy(...) makes one; their Cell is their place)
// and computes the rounds and the winner from their numbers (hit points, attack, defence). The caller
// reads IsSucc, fills in the rewards it gives (Money, Exp, ... shown on the result screen) and sends it
// with SendFight: the client plays it in scene 50106 and shows the result (60013). The client's
// replay (request 23) and show-off (64) find it by its Id.
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private partial class Account
    {
        /// <summary>The fights sent to the player, by id (replay, show off).</summary>
        public Dictionary<int, PlayerFightResponse> Fights = new Dictionary<int, PlayerFightResponse>();
        /// <summary>The hero dungeon's bosses beaten since its last reset.</summary>
        public HashSet<int> BeatenBosses = new HashSet<int>();
        /// <summary>The tollgate's stages passed (a count: they are passed in order).</summary>
        public int TollgatesPassed;
        /// <summary>The bloody battle's squads beaten, by stage (they are beaten in order).</summary>
        public Dictionary<int, int> BloodySquadsBeaten = new Dictionary<int, int>();
        /// <summary>The bloody battle's stage resets made (one a day).</summary>
        public int BloodyResets;
        /// <summary>The multiplayer room the player is in (its own or a stand-in's), null when none;
        /// its members, the player among them.</summary>
        public PersonsDungeonResponse Room;
        public List<PersonsDungeonPlayersResponse> RoomPlayers;
    }

    private const int MaxRounds = 20;
    private int nextFightId = 1;

    private void AnswerDungeons(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 23:
                PlayerFightRerunRequest rerun = (PlayerFightRerunRequest)request;
                PlayerFightResponse fought;
                if (!account.Fights.TryGetValue(rerun.Id, out fought))
                {
                    Warn(replies, "战报已过期");
                    return;
                }
                Add(replies, Protocol.ResType_PlayerFight, fought);
                break;
            case 64:
                ToShowOffRequest show = (ToShowOffRequest)request;
                if (show.ShowOff_type != 3)
                {
                    return;
                }
                PlayerFightResponse shown;
                if (!account.Fights.TryGetValue(show.ShowOff_id, out shown))
                {
                    Warn(replies, "战报已过期");
                    return;
                }
                Warn(replies, "已向天下炫耀战胜" + shown.TargetName);
                break;
            case 32:
                AnswerCampaign((DungeonRequest)request, account, replies);
                break;
            case 71:
                AnswerQuiz((QuestionRequest)request, account, replies);
                break;
            case 42:
                AnswerHeroDungeon((BossDungeonRequest)request, account, replies);
                break;
            case 67:
                AnswerTollgate((ThroughDungeonRequest)request, account, replies);
                break;
            case 61:
                AnswerRooms((PersonsDungeonRequest)request, account, replies);
                break;
            case 88:
                AnswerBloodyBattle((BloodyBattleRequest)request, account, replies);
                break;
            case 33:
                AnswerTeamBattle((GVE_FightCreateRequest)request, account, replies);
                break;
            case 50:
                AnswerMaterials((WordMapRequest)request, account, replies);
                break;
            case 54:
                BuyTokens((BuyRequest)request, account, replies);
                break;
        }
    }

    // The fight.

    /// <summary>The player's formation (account.Generals in cells 0-8) against the enemies (their Cell
    /// is their place): each round every living general, in cell order, hits the first living one of
    /// the other side for its attack less the other's defence (a tenth of its attack at least), the
    /// player's side first, until one side is down or MaxRounds have passed (then the defender holds).
    /// Kept in account.Fights; the caller adds the rewards and sends it with SendFight.</summary>
    private PlayerFightResponse Fight(Account account, string targetName, List<GeneralResponse> enemies)
    {
        List<GeneralResponse> mine = new List<GeneralResponse>();
        foreach (GeneralResponse g in account.Generals)
        {
            if (g.Cell < 9)
            {
                mine.Add(g);
            }
        }
        mine.Sort((a, b) => a.Cell.CompareTo(b.Cell));
        PlayerFightResponse fight = new PlayerFightResponse();
        fight.Id = nextFightId++;
        fight.Scene = 1;
        fight.AttackerName = account.Player.UserName;
        fight.TargetName = targetName;
        fight.AttackerFriend = new Dictionary<byte, FightFriendDataResponse>();
        fight.TargetFriend = new Dictionary<byte, FightFriendDataResponse>();
        fight.FightActionList = new List<FightActionResponse>();
        fight.Fight_share_name = targetName;
        fight.ListAward = new List<ResourceResponse>();
        int[] myHp = new int[mine.Count];
        int[] enemyHp = new int[enemies.Count];
        for (int i = 0; i < mine.Count; i++)
        {
            myHp[i] = mine[i].AdvProp.MaxHp;
            fight.Attacker_fighting_capacity += mine[i].General_fighting_capacity;
            fight.AttackerFriend[mine[i].Cell] = Fighter(mine[i], mine[i].General_instance_id);
        }
        for (int i = 0; i < enemies.Count; i++)
        {
            enemyHp[i] = enemies[i].AdvProp.MaxHp;
            fight.Target_fighting_capacity += enemies[i].General_fighting_capacity;
            fight.TargetFriend[enemies[i].Cell] = Fighter(enemies[i], EnemyObjectId(i));
        }
        for (int round = 0; round < MaxRounds && Alive(myHp) >= 0 && Alive(enemyHp) >= 0; round++)
        {
            for (int i = 0; i < mine.Count && Alive(enemyHp) >= 0; i++)
            {
                if (myHp[i] > 0)
                {
                    int t = Alive(enemyHp);
                    fight.TargetLoss += Hit(fight, mine[i], mine[i].General_instance_id, enemies[t], EnemyObjectId(t), enemyHp, t);
                }
            }
            for (int i = 0; i < enemies.Count && Alive(myHp) >= 0; i++)
            {
                if (enemyHp[i] > 0)
                {
                    int t = Alive(myHp);
                    fight.AttackerLoss += Hit(fight, enemies[i], EnemyObjectId(i), mine[t], mine[t].General_instance_id, myHp, t);
                }
            }
        }
        fight.IsSucc = mine.Count > 0 && Alive(enemyHp) < 0;
        // 0 (the best mark) to 4: a fifth of the player's hit points lost each
        int lost = 0, total = 0;
        for (int i = 0; i < mine.Count; i++)
        {
            total += mine[i].AdvProp.MaxHp;
            lost += mine[i].AdvProp.MaxHp - myHp[i];
        }
        fight.Result_type = fight.IsSucc ? Math.Min(4, lost * 5 / Math.Max(1, total)) : 10;
        fight.IsPass = true;
        account.Fights[fight.Id] = fight;
        return fight;
    }

    /// <summary>Sends the fight: the client opens the fight scene and plays it.</summary>
    private static void SendFight(List<KeyValuePair<byte, TBase>> replies, PlayerFightResponse fight)
    {
        Add(replies, Protocol.ResType_PlayerFight, fight);
    }

    private static int EnemyObjectId(int index)
    {
        return 1000000 + index;
    }

    /// <summary>The first living one (index), -1 when all are down.</summary>
    private static int Alive(int[] hp)
    {
        for (int i = 0; i < hp.Length; i++)
        {
            if (hp[i] > 0)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>One blow as a fight action; returns the hit points it took.</summary>
    private static int Hit(PlayerFightResponse fight, GeneralResponse attacker, int attackerId, GeneralResponse target, int targetId, int[] hp, int t)
    {
        int damage = Math.Max(attacker.AdvProp.PhysicsAttack / 10, attacker.AdvProp.PhysicsAttack - target.AdvProp.PhysicsDefense);
        damage = Math.Min(Math.Max(1, damage), hp[t]);
        hp[t] -= damage;
        HarmTargetResponse harm = new HarmTargetResponse();
        harm.TargetObjectID = targetId;
        harm.DamageHp = -damage;
        harm.DamageType = 0;
        harm.BufferList = new List<int>();
        FightActionResponse action = new FightActionResponse();
        action.AttackerObjectID = attackerId;
        action.TargetObjectID = targetId;
        action.SkillName = "";
        action.HarmTargetList = new List<HarmTargetResponse> { harm };
        fight.FightActionList.Add(action);
        return damage;
    }

    private static FightFriendDataResponse Fighter(GeneralResponse general, int objectId)
    {
        FightFriendDataResponse f = new FightFriendDataResponse();
        f.Role_instance_id = objectId;
        f.Role_name = general.Name;
        f.Hp = general.AdvProp.MaxHp;
        f.MaxHp = general.AdvProp.MaxHp;
        f.Icon = general.Icon;
        // the figures of the fight: the soldiers' and the general's, by troop type (json Solider: 1-3)
        f.Category = (short)(general.Soldiers_type >= 1 && general.Soldiers_type <= 3 ? general.Soldiers_type : 1);
        f.Image = f.Category;
        f.Star_lvl = general.Star_lvl;
        f.Category_type = general.General_type;
        f.Ordnance_type = general.Soldiers_type;
        f.Release_skill_dander = 100;
        return f;
    }

    /// <summary>An enemy general of the stand-in's dungeons.</summary>
    private static GeneralResponse Enemy(int generalId, string name, byte cell, short level, int hp, int attack, int defense)
    {
        GeneralAdvPropResponse advProp = new GeneralAdvPropResponse();
        advProp.MaxHp = hp;
        advProp.PhysicsAttack = attack;
        advProp.PhysicsDefense = defense;
        GeneralResponse general = new GeneralResponse();
        general.General_instance_id = generalId;
        general.General_id = generalId;
        general.Name = name;
        general.Level = level;
        general.Star_lvl = 1;
        general.Cell = cell;
        general.Icon = generalId;
        general.Image = generalId;
        general.Soldiers_type = 1;
        general.General_type = 1;
        general.AdvProp = advProp;
        general.General_fighting_capacity = hp / 10 + attack + defense;
        return general;
    }

    // The hero dungeon, its bosses in a row and their drops (a win's money and experience);
    // each fight costs a token, a beaten boss stays down until the reset (gold).

    private const int HeroDungeonId = 10000;
    private const int HeroDungeonMapId = 1;
    private const int HeroResetGold = 10;
    private static readonly GeneralResponse[] heroBosses =
    {
        Enemy(2001, "黄巾力士", 4, 1, 300, 90, 30),
        Enemy(2002, "张宝", 4, 3, 1500, 160, 80),
        Enemy(2003, "张角", 4, 5, 4000, 320, 150),
    };

    private void AnswerHeroDungeon(BossDungeonRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (request.Type)
        {
            case 1:
                BossDungeonGeneralListResponse list = new BossDungeonGeneralListResponse();
                list.DungeonId = HeroDungeonId;
                list.CurrentDungeonMapId = HeroDungeonMapId;
                list.CurrentDungeonMapName = "黄巾之乱";
                list.LastDungeonMapName = "";
                list.NextDungeonMapName = "";
                list.DropContent = string.Join("\n", Array.ConvertAll(heroBosses, g => g.Name + "：铜钱" + 100 * g.Level + "，经验" + 20 * g.Level));
                list.RefeshGold = HeroResetGold;
                list.BossDungeonGeneralResponseList = new List<BossDungeonGeneralResponse>();
                for (int i = 0; i < heroBosses.Length; i++)
                {
                    list.BossDungeonGeneralResponseList.Add(HeroBoss(account, i));
                }
                Add(replies, Protocol.ResType_BossDungeonList, list);
                break;
            case 2:
                int index = Array.FindIndex(heroBosses, g => g.General_id == request.General_id);
                if (index < 0 || !HeroBoss(account, index).DungeonGeneralModelResponse.IsCanFight)
                {
                    Warn(replies, "请先击败前面的英雄");
                    return;
                }
                PlayerResponse p = account.Player;
                if (!PayToken(account, replies, "军令不足，无法进入战斗"))
                {
                    return;
                }
                GeneralResponse boss = heroBosses[index];
                PlayerFightResponse fight = Fight(account, boss.Name, new List<GeneralResponse> { boss });
                fight.General_id = boss.General_id;
                fight.Leader_id = EnemyObjectId(0);
                if (fight.IsSucc)
                {
                    account.BeatenBosses.Add(boss.General_id);
                    fight.Money = 100 * boss.Level;
                    fight.Exp = 20 * boss.Level;
                    if (index == 0 && !account.QuizAnswered)
                    {
                        fight.QuestionResponse = Quiz();
                    }
                    p.Money += fight.Money;
                    Changed(replies, Property.money, p.Money);
                    GainExp(account, replies, fight.Exp);
                }
                SendFight(replies, fight);
                Add(replies, Protocol.ResType_BossDungeon, HeroBoss(account, index));
                if (fight.IsSucc && index + 1 < heroBosses.Length)
                {
                    Add(replies, Protocol.ResType_BossDungeon, HeroBoss(account, index + 1));
                }
                break;
            case 3:
                if (account.BeatenBosses.Count == 0)
                {
                    Warn(replies, "无需重置");
                    return;
                }
                if (!Pay(account, replies, HeroResetGold, 0))
                {
                    return;
                }
                account.BeatenBosses.Clear();
                goto case 1;
        }
    }

    /// <summary>The boss as the hero dungeon shows it: open to a fight while not beaten and the one
    /// before it is.</summary>
    private static BossDungeonGeneralResponse HeroBoss(Account account, int index)
    {
        GeneralResponse g = heroBosses[index];
        bool open = index == 0 || account.BeatenBosses.Contains(heroBosses[index - 1].General_id);
        DungeonGeneralModelResponse model = new DungeonGeneralModelResponse();
        model.General_id = g.General_id;
        model.GeneralName = g.Name;
        model.GeneralDesc = "0";
        model.ImageID = g.Image;
        model.Level = g.Level;
        model.Fighting_capacity = g.General_fighting_capacity;
        model.Exploit = 10 * g.Level;
        model.ItemName = "";
        model.ItemRate = "";
        model.IsCanFight = open && !account.BeatenBosses.Contains(g.General_id);
        model.IsCurrentDungeonGeneral = model.IsCanFight;
        BossDungeonGeneralResponse boss = new BossDungeonGeneralResponse();
        boss.General_id = g.General_id;
        boss.DungeonGeneralModelResponse = model;
        boss.IsLocked = !open;
        return boss;
    }

    // The quiz after a win: the first hero's win carries the question until it is answered
    // (request 71); each answer gives its money.

    private partial class Account
    {
        public bool QuizAnswered;
    }

    private const int QuizId = 1;
    private static readonly string[] quizAnswers = { "桃园结义", "三顾茅庐", "舌战群儒" };
    private static readonly int[] quizAwards = { 300, 100, 100 };

    private static QuestionResponse Quiz()
    {
        QuestionResponse quiz = new QuestionResponse();
        quiz.Question_id = QuizId;
        quiz.Question = "刘备、关羽、张飞结为兄弟，史称？";
        quiz.Question_icon = heroBosses[0].Icon;
        quiz.AnswerList = new List<Answer>();
        for (int i = 0; i < quizAnswers.Length; i++)
        {
            Answer answer = new Answer();
            answer.Answer_id = i + 1;
            answer.Answer_content = quizAnswers[i];
            answer.Answer_icon = i + 1;
            quiz.AnswerList.Add(answer);
        }
        return quiz;
    }

    private void AnswerQuiz(QuestionRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.QuestionType != 1 || request.Question_id != QuizId || account.QuizAnswered)
        {
            Warn(replies, "此题已答过");
            return;
        }
        if (request.Answer_id < 1 || request.Answer_id > quizAnswers.Length)
        {
            Warn(replies, "没有这个答案");
            return;
        }
        account.QuizAnswered = true;
        int award = quizAwards[request.Answer_id - 1];
        account.Player.Money += award;
        Changed(replies, Property.money, account.Player.Money);
        Warn(replies, (award == quizAwards[0] ? "回答正确，" : "回答错误，") + "获得铜钱" + award);
    }

    // The campaign dungeon. The client's GameCache.IsNewDungeon is a constant (true), so
    // request 32's answers go to the new map (60220, DungeonMapViewScript, opened from the conquest
    // map's current region); the old map (50104) and stage (80037) get none. A region's points
    // (DungeonMapID = region * 100 + n) are taken in order, each by beating its generals in
    // order; a fight costs a token and gives money. Taking a point of the player's region moves the
    // conquest map on (map_persent); the last one moves the player to the next region (map_id).
    // Each region's map ends in its chest (DungeonType 3, DungeonMapID = region * 100), opened once
    // (type 7) when all its points are taken.

    private partial class Account
    {
        /// <summary>The campaign's generals beaten (their ids).</summary>
        public HashSet<int> CampaignBeaten = new HashSet<int>();

        /// <summary>The regions whose chest is opened.</summary>
        public HashSet<int> CampaignChests = new HashSet<int>();
    }

    private const int CampaignRegion = 1;
    private static readonly int[] campaignMapIds = { 101, 102, 103, 201 };
    private static readonly string[] campaignPoints = { "陈留", "濮阳", "鄄城", "汜水" };
    private static readonly GeneralResponse[][] campaignGenerals =
    {
        new[] { Enemy(7101, "黄巾兵", 4, 1, 150, 60, 10), Enemy(7102, "黄巾头目", 4, 1, 200, 70, 20), Enemy(7103, "黄巾力士", 4, 1, 200, 80, 20), Enemy(7104, "何仪", 4, 2, 300, 90, 30) },
        new[] { Enemy(7201, "黄巾兵", 4, 2, 250, 80, 20), Enemy(7202, "黄巾力士", 4, 2, 300, 90, 30), Enemy(7203, "黄邵", 4, 3, 400, 110, 40) },
        new[] { Enemy(7301, "青州兵", 4, 3, 400, 110, 40), Enemy(7302, "青州骑", 4, 3, 500, 130, 50), Enemy(7303, "管亥", 4, 4, 700, 140, 50) },
        new[] { Enemy(7401, "胡轸", 4, 4, 500, 120, 40), Enemy(7402, "李肃", 4, 4, 500, 120, 40), Enemy(7403, "华雄", 4, 5, 700, 140, 50) },
    };

    /// <summary>The generals' events, as json pointEvent's pointType has them (0 a fight).</summary>
    private static readonly int[][] campaignEvents = { new[] { 0, 1, 0, 0 }, new[] { 2, 0, 0 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 } };

    /// <summary>Each region's chest: its money and gold.</summary>
    private static readonly int[][] campaignChests = { new[] { 1000, 20 }, new[] { 1500, 30 } };

    private void AnswerCampaign(DungeonRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int point = Array.IndexOf(campaignMapIds, request.DungeonMapID);
        switch (request.Type)
        {
            case 0:
                // 0: the player's region (the main city's campaign buttons); a region of the player's
                // (up to his map id) that has points
                int region = request.DungeonId == 0 ? account.Player.Map_id : request.DungeonId;
                if (region > account.Player.Map_id || !Array.Exists(campaignMapIds, id => id / 100 == region))
                {
                    Warn(replies, "此地区尚未开放");
                    return;
                }
                DungeonMapResponse map = new DungeonMapResponse();
                map.CurrentDungeonId = region;
                map.CurrentDungeoNname = Param.countyIntroduceName[region - 1];
                map.DungeonImageID = region;
                map.DungeonModelResponseList = new List<DungeonModelResponse>();
                for (int i = 0; i < campaignPoints.Length; i++)
                {
                    if (campaignMapIds[i] / 100 == region)
                    {
                        map.DungeonModelResponseList.Add(CampaignPoint(account, i));
                    }
                }
                if (region == CampaignRegion)
                {
                    // beside the points, the team battle, a type-1 dungeon open to all; marked taken,
                    // so that the map does not pick it as the point to fight on entering
                    DungeonModelResponse team = new DungeonModelResponse();
                    team.DungeonId = CampaignRegion;
                    team.DungeonMapID = CampaignRegion * 100 + map.DungeonModelResponseList.Count + 1;
                    team.DungeonMapName = "黄巾余党";
                    team.DungeonType = 1;
                    team.ImageID = map.DungeonModelResponseList.Count + 1;
                    team.IsCanFight = true;
                    team.IsCapture = true;
                    team.StateDesc = "可挑战";
                    map.DungeonModelResponseList.Add(team);
                }
                if (!account.CampaignChests.Contains(region))
                {
                    map.DungeonModelResponseList.Add(CampaignChest(account, region));
                }
                Add(replies, Protocol.ResType_DungeonModelList, map);
                break;
            case 1:
                if (point < 0 || point >= campaignPoints.Length || !CampaignPoint(account, point).IsCanFight)
                {
                    Warn(replies, "当前据点未解锁");
                    return;
                }
                Add(replies, Protocol.ResType_DungeonGeneralList, CampaignGenerals(account, point));
                break;
            case 2:
                if (request.Ischecked)
                {
                    SweepCampaign(request, account, replies, point);
                    return;
                }
                int index = point < 0 || point >= campaignPoints.Length ? -1 : Array.FindIndex(campaignGenerals[point], g => g.General_id == request.General_id);
                int current = index < 0 ? -1 : Array.FindIndex(campaignGenerals[point], g => !account.CampaignBeaten.Contains(g.General_id));
                // the current general, or the last one again once the point is taken
                if (index < 0 || !CampaignPoint(account, point).IsCanFight || index != (current < 0 ? campaignGenerals[point].Length - 1 : current))
                {
                    Warn(replies, "请先击败前面的武将");
                    return;
                }
                PlayerResponse p = account.Player;
                if (!PayToken(account, replies, "军令不足，无法进入战斗"))
                {
                    return;
                }
                GeneralResponse enemy = campaignGenerals[point][index];
                PlayerFightResponse fight = Fight(account, enemy.Name, new List<GeneralResponse> { enemy });
                fight.General_id = enemy.General_id;
                fight.Leader_id = EnemyObjectId(0);
                if (fight.IsSucc)
                {
                    account.CampaignBeaten.Add(enemy.General_id);
                    fight.Money = 50 * enemy.Level;
                    fight.Exp = 10 * enemy.Level;
                    p.Money += fight.Money;
                    Changed(replies, Property.money, p.Money);
                    GainExp(account, replies, fight.Exp);
                }
                SendFight(replies, fight);
                Add(replies, Protocol.ResType_DungeonGeneralList, CampaignGenerals(account, point));
                if (fight.IsSucc && current == campaignGenerals[point].Length - 1)
                {
                    Add(replies, Protocol.ResType_DungeonModel, CampaignPoint(account, point));
                    if (point + 1 < campaignPoints.Length && campaignMapIds[point + 1] / 100 == campaignMapIds[point] / 100)
                    {
                        Add(replies, Protocol.ResType_DungeonModel, CampaignPoint(account, point + 1));
                    }
                    else if (!account.CampaignChests.Contains(campaignMapIds[point] / 100))
                    {
                        Add(replies, Protocol.ResType_DungeonModel, CampaignChest(account, campaignMapIds[point] / 100));
                    }
                    Conquer(account, replies, campaignMapIds[point] / 100);
                }
                break;
            case 9:
                // an event general (json pointEvent: 1 the dice, 2 rock-paper-scissors) taken by
                // its event; Event_award: the event's kind, then the three dice or the prize
                int kind = request.Event_award >> 24;
                int at = point < 0 || point >= campaignPoints.Length ? -1 : Array.FindIndex(campaignGenerals[point], g => g.General_id == request.General_id);
                if (at < 0 || kind < 1 || kind > 2 || campaignEvents[point][at] != kind
                    || at != Array.FindIndex(campaignGenerals[point], g => !account.CampaignBeaten.Contains(g.General_id)))
                {
                    Warn(replies, "此事件已结束");
                    return;
                }
                int a = (request.Event_award >> 16) & 0xFF, b = (request.Event_award >> 8) & 0xFF, c = request.Event_award & 0xFF;
                // the dice: ten a point, twice that for three of a kind; the prize: fifty a step
                int award = kind == 1 ? 10 * (a + b + c) * (a == b && b == c ? 2 : 1) : 50 * a;
                account.CampaignBeaten.Add(request.General_id);
                account.Player.Money += award;
                Changed(replies, Property.money, account.Player.Money);
                UIHintResponse hint = new UIHintResponse();
                hint.UiID = kind == 1 ? 60219 : 60218;
                hint.Icon = "";
                hint.WarningContent = "获得铜钱" + award;
                UIHintListResponse hints = new UIHintListResponse();
                hints.UiID = hint.UiID;
                hints.UiHintList = new List<UIHintResponse> { hint };
                Add(replies, Protocol.ResType_UIHintList, hints);
                Add(replies, Protocol.ResType_DungeonGeneralList, CampaignGenerals(account, point));
                break;
            case 7:
                // 7: the region's chest, once: its money and gold; the map shows them (the hint of
                // Award_id, the chest's) and goes back to the conquest map
                int chestRegion = request.DungeonMapID / 100;
                if (request.DungeonMapID % 100 != 0 || chestRegion < 1 || chestRegion > campaignChests.Length
                    || account.CampaignChests.Contains(chestRegion))
                {
                    Warn(replies, "没有可开启的宝箱");
                    return;
                }
                DungeonModelResponse chest = CampaignChest(account, chestRegion);
                if (!chest.IsCanReceiveAward)
                {
                    Warn(replies, "攻克全部据点后才能开启宝箱");
                    return;
                }
                account.CampaignChests.Add(chestRegion);
                account.Player.Money += campaignChests[chestRegion - 1][0];
                account.Player.Gold += campaignChests[chestRegion - 1][1];
                Changed(replies, Property.money, account.Player.Money);
                Changed(replies, Property.gold, account.Player.Gold);
                chest.IsCanReceiveAward = false;
                chest.StateDesc = "已开启";
                Add(replies, Protocol.ResType_DungeonModel, chest);
                UIHintListResponse opened = new UIHintListResponse();
                opened.UiID = 60220;
                opened.Award_id = chest.DungeonMapID;
                opened.UiHintList = new List<UIHintResponse>();
                Add(replies, Protocol.ResType_UIHintList, opened);
                break;
        }
    }

    /// <summary>The sweep of a taken point's last general (the client's sweep sends the fight
    /// checked): a token for its money and experience, no fight shown.</summary>
    private void SweepCampaign(DungeonRequest request, Account account, List<KeyValuePair<byte, TBase>> replies, int point)
    {
        if (point < 0 || point >= campaignPoints.Length || !account.CampaignBeaten.Contains(request.General_id)
            || Last(point).General_id != request.General_id)
        {
            Warn(replies, "攻克据点后才能扫荡");
            return;
        }
        PlayerResponse p = account.Player;
        if (!PayToken(account, replies, "军令不足，无法扫荡"))
        {
            return;
        }
        GeneralResponse enemy = Last(point);
        DungeonFightResponse swept = new DungeonFightResponse();
        swept.Id = enemy.General_id;
        swept.Money = 50 * enemy.Level;
        swept.Exp = 10 * enemy.Level;
        p.Money += swept.Money;
        Changed(replies, Property.money, p.Money);
        GainExp(account, replies, swept.Exp);
        Add(replies, Protocol.ResType_DungeonFight, swept);
    }

    /// <summary>The conquest map's progress in the player's region: the share of its points taken
    /// (map_persent); all taken, the player moves on to the next region (map_id, from 0 percent).</summary>
    private static void Conquer(Account account, List<KeyValuePair<byte, TBase>> replies, int region)
    {
        PlayerResponse p = account.Player;
        if (region != p.Map_id)
        {
            return;
        }
        int all = 0, taken = 0;
        for (int i = 0; i < campaignMapIds.Length; i++)
        {
            if (campaignMapIds[i] / 100 == region)
            {
                all++;
                taken += account.CampaignBeaten.Contains(Last(i).General_id) ? 1 : 0;
            }
        }
        p.Map_persent = 100 * taken / all;
        if (taken == all)
        {
            p.Map_id++;
            p.Map_persent = 0;
            Changed(replies, Property.map_id, p.Map_id);
        }
        Changed(replies, Property.map_persent, p.Map_persent);
    }

    /// <summary>The point's last general, who takes it.</summary>
    private static GeneralResponse Last(int point)
    {
        return campaignGenerals[point][campaignGenerals[point].Length - 1];
    }

    /// <summary>A point as the map shows it: open when the one before it is taken.</summary>
    private static DungeonModelResponse CampaignPoint(Account account, int point)
    {
        DungeonModelResponse m = new DungeonModelResponse();
        m.DungeonId = campaignMapIds[point] / 100;
        m.DungeonMapID = campaignMapIds[point];
        m.DungeonMapName = campaignPoints[point];
        m.DungeonType = 0;
        m.ImageID = point + 1;
        m.IsCanFight = point == 0 || account.CampaignBeaten.Contains(Last(point - 1).General_id);
        m.IsCapture = account.CampaignBeaten.Contains(Last(point).General_id);
        m.StateDesc = m.IsCapture ? "已攻克" : m.IsCanFight ? "可挑战" : "攻克" + campaignPoints[Math.Max(0, point - 1)] + "后开启";
        return m;
    }

    /// <summary>The region's chest as the map shows it: its money and gold, to open once all the
    /// region's points are taken.</summary>
    private static DungeonModelResponse CampaignChest(Account account, int region)
    {
        DungeonModelResponse m = new DungeonModelResponse();
        m.DungeonId = region;
        m.DungeonMapID = region * 100;
        m.DungeonMapName = "宝箱";
        m.DungeonType = 3;
        m.IsCanReceiveAward = true;
        for (int i = 0; i < campaignMapIds.Length; i++)
        {
            if (campaignMapIds[i] / 100 == region && !account.CampaignBeaten.Contains(Last(i).General_id))
            {
                m.IsCanReceiveAward = false;
            }
        }
        m.StateDesc = m.IsCanReceiveAward ? "可开启" : "攻克全部据点后开启";
        m.Resource = new ResourceListResponse();
        m.Resource.ListResponse = new List<ResourceResponse>();
        for (int i = 0; i < 2; i++)
        {
            m.Resource.ListResponse.Add(Award((byte)(i + 1), campaignChests[region - 1][i]));
        }
        return m;
    }

    /// <summary>A point's generals: the beaten and the current one (the first not beaten) carry their
    /// model, the later ones none yet.</summary>
    private static DungeonGeneralListResponse CampaignGenerals(Account account, int point)
    {
        DungeonGeneralListResponse list = new DungeonGeneralListResponse();
        list.DungeonMapID = campaignMapIds[point];
        list.DungeonName = campaignPoints[point];
        list.DungeonGeneralResponseList = new List<DungeonGeneralResponse>();
        bool before = true;
        foreach (GeneralResponse g in campaignGenerals[point])
        {
            DungeonGeneralResponse dg = new DungeonGeneralResponse();
            dg.General_id = g.General_id;
            if (before)
            {
                DungeonGeneralModelResponse model = new DungeonGeneralModelResponse();
                model.General_id = g.General_id;
                model.GeneralName = g.Name;
                model.GeneralDesc = "0";
                model.ImageID = g.Image;
                model.Level = g.Level;
                model.Fighting_capacity = g.General_fighting_capacity;
                model.ItemName = "";
                model.ItemRate = "";
                model.IsCanFight = true;
                model.IsCurrentDungeonGeneral = !account.CampaignBeaten.Contains(g.General_id);
                before = !model.IsCurrentDungeonGeneral;
                dg.DungeonGeneralModelResponse = model;
            }
            list.DungeonGeneralResponseList.Add(dg);
        }
        return list;
    }

    // A region's goods (the conquest map's regions the player has taken, but the first):
    // each collection costs a token and brings the goods' money; the store of each goods grows.

    private partial class Account
    {
        /// <summary>The goods collected, by item id.</summary>
        public Dictionary<int, int> Goods = new Dictionary<int, int>();
    }

    private static readonly int[] goodsIds = { 4001, 4002 };
    private static readonly int[] goodsRegions = { 2, 2 };
    private static readonly string[] goodsNames = { "丝绸", "茶叶" };
    private static readonly byte[] goodsTraits = { 2, 1 };
    private static readonly int[] goodsMoney = { 100, 60 };
    private const int TokenGold = 10;

    private void AnswerMaterials(WordMapRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Map_id <= CampaignRegion || request.Map_id >= account.Player.Map_id)
        {
            Warn(replies, "尚未占领该地区");
            return;
        }
        if (request.Type == 1)
        {
            MapItemsListResponse list = new MapItemsListResponse();
            list.Image = request.Map_id;
            list.Influence_info = Param.countyIntroduceName[request.Map_id - 1] + "的特产，每次征收消耗军令1";
            list.ListItems = new List<MapItemsResponse>();
            for (int i = 0; i < goodsIds.Length; i++)
            {
                if (goodsRegions[i] == request.Map_id)
                {
                    MapItemsResponse goods = new MapItemsResponse();
                    goods.ItemID = goodsIds[i];
                    goods.Image = goodsIds[i];
                    goods.Name = goodsNames[i];
                    goods.Trait = goodsTraits[i];
                    list.ListItems.Add(goods);
                }
            }
            Add(replies, Protocol.ResType_MapItemList, list);
            return;
        }
        int at = Array.IndexOf(goodsIds, request.ItemID);
        if (request.Type != 2 || at < 0 || goodsRegions[at] != request.Map_id)
        {
            Warn(replies, "该地区没有此特产");
            return;
        }
        PlayerResponse p = account.Player;
        if (!PayToken(account, replies, "军令不足，无法征收"))
        {
            return;
        }
        int stored;
        account.Goods.TryGetValue(request.ItemID, out stored);
        account.Goods[request.ItemID] = ++stored;
        p.Money += goodsMoney[at];
        Changed(replies, Property.money, p.Money);
        PlayerMapItemsResponse collected = new PlayerMapItemsResponse();
        collected.Map_id = request.Map_id;
        collected.Item_id = request.ItemID;
        collected.Item = goodsNames[at] + "库存" + stored;
        collected.ListResource = new List<string> { "铜钱+" + goodsMoney[at] };
        Add(replies, Protocol.ResType_PlayerMapItems, collected);
    }

    /// <summary>Takes one of the player's tokens, or warns with the text when he has none.</summary>
    private static bool PayToken(Account account, List<KeyValuePair<byte, TBase>> replies, string warning)
    {
        if (account.Player.Token <= 0)
        {
            Warn(replies, warning);
            return false;
        }
        account.Player.Token--;
        Changed(replies, Property.token, account.Player.Token);
        return true;
    }

    /// <summary>Tokens bought for gold (type 0; the client asks for none in particular: one), up to the cap.</summary>
    private void BuyTokens(BuyRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerResponse p = account.Player;
        int number = Math.Max(1, request.Number);
        if (request.BuyType != 0 || p.Token + number > p.PlayerAttribute.MaxTokenNum)
        {
            Warn(replies, "军令已满，无需购买");
            return;
        }
        if (!Pay(account, replies, TokenGold * number, 0))
        {
            return;
        }
        p.Token += number;
        Changed(replies, Property.token, p.Token);
    }

    // The tollgate, its generals fought one after the other; a passed one gives money.

    private const int TollgateDungeonId = 20000;
    private const int TollgateMapId = 1;
    private static readonly GeneralResponse[] tollgateGenerals =
    {
        Enemy(3001, "卞喜", 4, 1, 200, 60, 20),
        Enemy(3002, "孔秀", 4, 2, 400, 90, 40),
        Enemy(3003, "韩福", 4, 3, 800, 140, 60),
        Enemy(3004, "王植", 4, 4, 1600, 220, 100),
        Enemy(3005, "秦琪", 4, 5, 3200, 320, 150),
    };

    private void AnswerTollgate(ThroughDungeonRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (request.Type)
        {
            case 1:
                ThroughDungeonGeneralListResponse list = new ThroughDungeonGeneralListResponse();
                list.DungeonId = TollgateDungeonId;
                list.CurrentDungeonMapId = TollgateMapId;
                list.CurrentDungeonMapName = "过五关";
                list.DropItem = "斩将可得铜钱";
                list.ThroughDungeonGeneralResponseList = new List<ThroughDungeonGeneralResponse>();
                for (int i = 0; i < tollgateGenerals.Length; i++)
                {
                    list.ThroughDungeonGeneralResponseList.Add(Tollgate(account, i));
                }
                list.CurrentCheckPointsNum = Math.Min(account.TollgatesPassed, tollgateGenerals.Length - 1) + 1;
                list.NotPassCheckPointsNum = list.CurrentCheckPointsNum;
                Add(replies, Protocol.ResType_ThroughDungeonGeneralList, list);
                break;
            case 2:
                int index = Array.FindIndex(tollgateGenerals, g => g.General_id == request.General_id);
                if (index != account.TollgatesPassed)
                {
                    Warn(replies, index < account.TollgatesPassed ? "此关已过" : "请先通过前面的关卡");
                    return;
                }
                GeneralResponse general = tollgateGenerals[index];
                PlayerFightResponse fight = Fight(account, general.Name, new List<GeneralResponse> { general });
                fight.General_id = general.General_id;
                fight.Leader_id = EnemyObjectId(0);
                if (fight.IsSucc)
                {
                    account.TollgatesPassed++;
                    fight.Money = 50 * general.Level;
                    account.Player.Money += fight.Money;
                    Changed(replies, Property.money, account.Player.Money);
                }
                SendFight(replies, fight);
                if (fight.IsSucc)
                {
                    Add(replies, Protocol.ResType_ThroughDungeonGeneral, Tollgate(account, index));
                }
                break;
        }
    }

    /// <summary>A stage as the tollgate shows it: its general, fought while not passed.</summary>
    private static ThroughDungeonGeneralResponse Tollgate(Account account, int index)
    {
        ThroughDungeonGeneralResponse stage = new ThroughDungeonGeneralResponse();
        stage.General_id = tollgateGenerals[index].General_id;
        stage.GeneralName = tollgateGenerals[index].Name;
        stage.CheckPointsNum = index + 1;
        stage.ImageID = tollgateGenerals[index].Image;
        stage.IsCanFight = index >= account.TollgatesPassed;
        return stage;
    }

    // The bloody battle, stages of three squads fought in order; a stage opens when the one
    // before it is passed.

    private static readonly string[] bloodyStageNames = { "虎牢关", "长坂坡" };
    private static readonly GeneralResponse[][] bloodySquads =
    {
        new[] { Enemy(5101, "华雄", 4, 2, 300, 80, 20), Enemy(5102, "李肃", 1, 2, 300, 80, 20) },
        new[] { Enemy(5103, "胡轸", 4, 3, 600, 120, 40) },
        new[] { Enemy(5104, "吕布", 4, 5, 5000, 400, 200) },
        new[] { Enemy(5201, "夏侯恩", 4, 4, 800, 150, 60) },
        new[] { Enemy(5202, "晏明", 4, 4, 900, 160, 60) },
        new[] { Enemy(5203, "曹洪", 4, 6, 6000, 450, 220) },
    };
    private const int BloodyStageBase = 5001;
    private const int BloodyResetGold = 10;
    private const int BloodyResetsADay = 1;

    private void AnswerBloodyBattle(BloodyBattleRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int stage = request.DungeonId - BloodyStageBase;
        switch (request.ReqType)
        {
            case 1:
                BloodyBattleResponse menu = new BloodyBattleResponse();
                menu.RespType = 1;
                menu.BloodyBattleCheckpointResponse = new List<BloodyBattleCheckpointResponse>();
                for (int i = 0; i < bloodyStageNames.Length; i++)
                {
                    menu.BloodyBattleCheckpointResponse.Add(BloodyStage(account, i));
                }
                menu.ReciveAllAward = false;
                Add(replies, Protocol.ResType_BloodyBattle, menu);
                break;
            case 4:
                if (stage < 0 || stage >= bloodyStageNames.Length || !BloodyStage(account, stage).Canfight)
                {
                    Warn(replies, "该关卡暂不能挑战");
                    return;
                }
                Add(replies, Protocol.ResType_BloodyBattle, BloodyFight(account, stage));
                break;
            case 5:
                int squad = request.Dungeon_general_id - 1;
                if (stage < 0 || stage >= bloodyStageNames.Length || squad != BloodyBeaten(account, stage))
                {
                    Warn(replies, "请先击败前面的敌军");
                    return;
                }
                GeneralResponse[] enemies = bloodySquads[stage * 3 + squad];
                PlayerFightResponse fight = Fight(account, enemies[0].Name, new List<GeneralResponse>(enemies));
                fight.IsLast = squad == 2;
                if (fight.IsSucc)
                {
                    account.BloodySquadsBeaten[stage] = squad + 1;
                    fight.Money = 100 * (squad + 1);
                    account.Player.Money += fight.Money;
                    Changed(replies, Property.money, account.Player.Money);
                }
                SendFight(replies, fight);
                // the menu with the stage's progress, opened when the player comes back from the fight
                goto case 1;
            case 8:
                if (stage < 0 || stage >= bloodyStageNames.Length || BloodyBeaten(account, stage) == 0)
                {
                    Warn(replies, "无需重置");
                    return;
                }
                if (account.BloodyResets >= BloodyResetsADay)
                {
                    Warn(replies, "今日重置次数已用完");
                    return;
                }
                if (!Pay(account, replies, BloodyResetGold, 0))
                {
                    return;
                }
                account.BloodyResets++;
                account.BloodySquadsBeaten[stage] = 0;
                // the squads come back on the fight screen
                BloodyBattleResponse reset = BloodyFight(account, stage);
                reset.RespType = 3;
                Add(replies, Protocol.ResType_BloodyBattle, reset);
                break;
            case 9:
                BloodyEmbattle(request, account, replies);
                break;
        }
    }

    /// <summary>Type 9: a general dragged onto a site of the formation (255: off it, back to the list).
    /// The general on that site takes the dragged one's old place (off the formation when it came
    /// from the list); each move is answered with the general's new site.</summary>
    private static void BloodyEmbattle(BloodyBattleRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse general = account.Generals.Find(g => g.General_instance_id == request.General_id);
        if (general == null || request.Site != 255 && request.Site >= OpenCells)
        {
            Warn(replies, general == null ? "没有这个武将" : "该位置尚未开启");
            return;
        }
        byte from = general.Cell < 9 ? general.Cell : (byte)255;
        GeneralResponse other = request.Site == 255 ? null : account.Generals.Find(g => g.Cell == request.Site && g != general);
        general.Cell = request.Site;
        Add(replies, Protocol.ResType_BloodyBattleEmbattle, BloodyGeneral(general, general.General_instance_id, false));
        if (other != null)
        {
            other.Cell = from;
            Add(replies, Protocol.ResType_BloodyBattleEmbattle, BloodyGeneral(other, other.General_instance_id, false));
        }
    }

    private static int BloodyBeaten(Account account, int stage)
    {
        int beaten;
        account.BloodySquadsBeaten.TryGetValue(stage, out beaten);
        return beaten;
    }

    /// <summary>A stage as the menu shows it: locked (its unlock text) until the one before is passed.</summary>
    private static BloodyBattleCheckpointResponse BloodyStage(Account account, int stage)
    {
        BloodyBattleCheckpointResponse point = new BloodyBattleCheckpointResponse();
        point.DungeonId = BloodyStageBase + stage;
        point.Image = point.DungeonId;
        point.CheckpointName = bloodyStageNames[stage];
        point.Progress_num = BloodyBeaten(account, stage);
        point.Max_num = 3;
        point.StarLevel = point.Progress_num;
        point.HasAward = false;
        bool open = stage == 0 || BloodyBeaten(account, stage - 1) == 3;
        if (!open)
        {
            point.Unlock_desc = "通关" + bloodyStageNames[stage - 1] + "后开启";
        }
        point.Canfight = open && point.Progress_num < point.Max_num;
        return point;
    }

    /// <summary>The stage's fight screen: the player's formation against the three squads (a beaten
    /// one dead).</summary>
    private static BloodyBattleResponse BloodyFight(Account account, int stage)
    {
        BloodyBattleResponse fight = new BloodyBattleResponse();
        fight.RespType = 2;
        fight.CheckPointName = bloodyStageNames[stage];
        fight.PlayerEmbattleList = new List<BloodyBattleEmbattleResponse>();
        foreach (GeneralResponse g in account.Generals)
        {
            if (g.Cell < 9)
            {
                fight.PlayerEmbattleList.Add(BloodyGeneral(g, g.General_instance_id, false));
            }
        }
        fight.MonsterEmbattleList = new List<BloodyBattleEmbattleListResponse>();
        for (int squad = 0; squad < 3; squad++)
        {
            BloodyBattleEmbattleListResponse list = new BloodyBattleEmbattleListResponse();
            GeneralResponse[] enemies = bloodySquads[stage * 3 + squad];
            list.General_name = enemies[0].Name;
            list.GeneralDesc = squad == 2 ? enemies[0].Name + "在此，谁敢一战！" : "";
            list.DungeonId = BloodyStageBase + stage;
            list.DungeonMapID = list.DungeonId;
            list.Dungeon_general_id = squad + 1;
            list.MonsterEmbattleResponseList = new List<BloodyBattleEmbattleResponse>();
            for (int i = 0; i < enemies.Length; i++)
            {
                list.MonsterEmbattleResponseList.Add(BloodyGeneral(enemies[i], EnemyObjectId(i), squad < BloodyBeaten(account, stage)));
            }
            fight.MonsterEmbattleList.Add(list);
        }
        return fight;
    }

    private static BloodyBattleEmbattleResponse BloodyGeneral(GeneralResponse g, int objectId, bool dead)
    {
        BloodyBattleEmbattleResponse e = new BloodyBattleEmbattleResponse();
        e.ObjectID = objectId;
        e.InstanceId = g.General_instance_id;
        e.General_name = g.Name;
        e.Icon = g.Icon;
        e.MaxHp = g.AdvProp.MaxHp;
        e.Hp = dead ? 0 : e.MaxHp;
        e.Dead = dead;
        e.Site_id = g.Cell;
        e.Trait = 0;
        return e;
    }

    // The multiplayer rooms: the player opens a room for a dungeon (a stand-in player joins
    // it) or joins a stand-in's room; the captain recruits a friend into an empty place, kicks a
    // member out and starts the room's fight.

    private static readonly string[] roomDungeons = { "黄巾会战", "司隶会战" };
    /// <summary>The dungeons of the activity: their rooms are listed to all (a stand-in joins the
    /// player's own); the others' rooms are the captain's, filled by recruiting friends.</summary>
    private static readonly bool[] roomActivity = { true, false };
    /// <summary>The friends a captain recruits into an empty place (type 6), first one not in the room.</summary>
    private static readonly int[] roomFriendIds = { 90013 };
    private static readonly string[] roomFriendNames = { "马岱" };
    private static readonly GeneralResponse[][] roomEnemies =
    {
        new[] { Enemy(6101, "程远志", 4, 3, 500, 100, 30), Enemy(6102, "邓茂", 1, 3, 500, 100, 30) },
        new[] { Enemy(6201, "李傕", 4, 6, 2000, 250, 100), Enemy(6202, "郭汜", 1, 6, 2000, 250, 100) },
    };
    private const int RoomTotal = 3;
    private const int RoomHelperId = 90011;
    private const string RoomHelperName = "关平";

    private void AnswerRooms(PersonsDungeonRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        PersonsDungeonResponse room = account.Room;
        int me = account.Player.User_id;
        switch (request.Type)
        {
            case 0:
                DungeonWarListResponse dungeons = new DungeonWarListResponse();
                dungeons.ListDungeonWar = new List<DungeonWarResponse>();
                for (int i = 0; i < roomDungeons.Length; i++)
                {
                    DungeonWarResponse d = new DungeonWarResponse();
                    d.Dungeon_id = i + 1;
                    d.Dungeon_name = roomDungeons[i];
                    dungeons.ListDungeonWar.Add(d);
                }
                Add(replies, Protocol.ResType_DungeonWarList, dungeons);
                break;
            case 1:
                if (room != null)
                {
                    Warn(replies, "你已在队伍中，请先退出");
                    return;
                }
                if (request.Dungeon_id < 1 || request.Dungeon_id > roomDungeons.Length)
                {
                    Warn(replies, "副本不存在");
                    return;
                }
                account.RoomPlayers = new List<PersonsDungeonPlayersResponse> { RoomPlayer(me, account.Player.UserName, account.Player.PlayerLevel) };
                if (roomActivity[request.Dungeon_id - 1])
                {
                    // a listed room: a stand-in player joins it
                    account.RoomPlayers.Add(RoomPlayer(RoomHelperId, RoomHelperName, 10));
                }
                account.Room = NewRoom(me, request.Dungeon_id, account.Player.UserName, account.RoomPlayers.Count);
                account.Room.Is_contain_oneself = true;
                PersonsDungeonListResponse rooms = new PersonsDungeonListResponse();
                rooms.Is_activity = roomActivity[request.Dungeon_id - 1];
                rooms.ListPersonsDungeon = new List<PersonsDungeonResponse> { OthersRoom(), account.Room };
                Add(replies, Protocol.ResType_PersonsDungeonListResponse, rooms);
                Add(replies, Protocol.ResType_PersonsDungeonPlayersListResponse, RoomTeam(account, me));
                break;
            case 2:
                if (room != null)
                {
                    Warn(replies, "你已在队伍中，请先退出");
                    return;
                }
                PersonsDungeonResponse others = OthersRoom();
                if (request.Instance_id != others.Dungeon_instance_id)
                {
                    Warn(replies, "队伍已解散");
                    return;
                }
                others.Number++;
                others.Is_contain_oneself = true;
                account.Room = others;
                account.RoomPlayers = new List<PersonsDungeonPlayersResponse> { RoomPlayer(90012, "张飞", 20), RoomPlayer(me, account.Player.UserName, account.Player.PlayerLevel) };
                Add(replies, Protocol.ResType_PersonsDungeonPlayersListResponse, RoomTeam(account, 90012));
                Add(replies, Protocol.ResType_PersonsDungeonResponse, others);
                break;
            case 3:
            case 4:
            case 7:
            case 8:
                if (room == null || room.Dungeon_instance_id != request.Instance_id)
                {
                    return;
                }
                if ((request.Type == 4 || request.Type == 7) && request.User_id != me)
                {
                    // the captain sends a member away (his row's 踢出 sends type 7)
                    if (room.Dungeon_instance_id != me)
                    {
                        Warn(replies, "只有队长才能踢出队员");
                        return;
                    }
                    account.RoomPlayers.RemoveAll(m => m.User_id == request.User_id);
                    room.Number = account.RoomPlayers.Count;
                    Add(replies, Protocol.ResType_PersonsDungeonPlayersResponse, RoomPlayer(request.User_id, "", 0));
                    Add(replies, Protocol.ResType_PersonsDungeonUpdateNumberResponse, RoomNumber(room));
                    return;
                }
                account.Room = null;
                if (room.Dungeon_instance_id == me)
                {
                    PersonsDungeonDeleteResponse deleted = new PersonsDungeonDeleteResponse();
                    deleted.Dungeon_instance_id = me;
                    Add(replies, Protocol.ResType_PersonsDungeonDeleteResponse, deleted);
                }
                else
                {
                    room.Number--;
                    room.Is_contain_oneself = false;
                    Add(replies, Protocol.ResType_PersonsDungeonResponse, room);
                }
                break;
            case 6:
                // the captain recruits a friend into an empty place
                if (room == null || room.Dungeon_instance_id != me || room.Dungeon_instance_id != request.Instance_id)
                {
                    Warn(replies, "只有队长才能招募");
                    return;
                }
                if (account.RoomPlayers.Count >= RoomTotal)
                {
                    Warn(replies, "队伍已满");
                    return;
                }
                int friend = Array.FindIndex(roomFriendIds, id => !account.RoomPlayers.Exists(m => m.User_id == id));
                if (friend < 0)
                {
                    Warn(replies, "没有可招募的好友");
                    return;
                }
                PersonsDungeonPlayersResponse recruit = RoomPlayer(roomFriendIds[friend], roomFriendNames[friend], 12);
                account.RoomPlayers.Add(recruit);
                room.Number = account.RoomPlayers.Count;
                Add(replies, Protocol.ResType_PersonsDungeonPlayersResponse, recruit);
                Add(replies, Protocol.ResType_PersonsDungeonUpdateNumberResponse, RoomNumber(room));
                break;
            case 5:
                if (room == null || room.Dungeon_instance_id != me)
                {
                    Warn(replies, "只有队长才能开战");
                    return;
                }
                if (account.RoomPlayers.Count < 2)
                {
                    Warn(replies, "队伍人数不足");
                    return;
                }
                PlayerFightResponse fight = Fight(account, room.Dungeon_name, new List<GeneralResponse>(roomEnemies[room.Dungeon_id - 1]));
                if (fight.IsSucc)
                {
                    fight.Money = room.Money;
                    account.Player.Money += fight.Money;
                    Changed(replies, Property.money, account.Player.Money);
                }
                SendFight(replies, fight);
                break;
        }
    }

    private static PersonsDungeonResponse NewRoom(int captainId, int dungeonId, string captain, int number)
    {
        PersonsDungeonResponse room = new PersonsDungeonResponse();
        room.Dungeon_instance_id = captainId;
        room.Dungeon_id = dungeonId;
        room.Dungeon_name = roomDungeons[dungeonId - 1];
        room.User_name = captain;
        room.Money = 200 * dungeonId;
        room.Total_number = RoomTotal;
        room.Number = number;
        room.Is_contain_oneself = false;
        return room;
    }

    /// <summary>The stand-in's open room (its captain and one member).</summary>
    private static PersonsDungeonResponse OthersRoom()
    {
        return NewRoom(90012, 1, "张飞", 2);
    }

    private static PersonsDungeonPlayersResponse RoomPlayer(int userId, string name, int level)
    {
        PersonsDungeonPlayersResponse player = new PersonsDungeonPlayersResponse();
        player.User_id = userId;
        player.User_name = name;
        player.Level = level;
        return player;
    }

    private static PersonsDungeonPlayersListResponse RoomTeam(Account account, int captainId)
    {
        PersonsDungeonPlayersListResponse team = new PersonsDungeonPlayersListResponse();
        team.User_id = captainId;
        team.Dungeon_instance_id = account.Room.Dungeon_instance_id;
        team.Dungeon_id = account.Room.Dungeon_id;
        team.ListPlayer = account.RoomPlayers;
        return team;
    }

    private static PersonsDungeonUpdateNumberResponse RoomNumber(PersonsDungeonResponse room)
    {
        PersonsDungeonUpdateNumberResponse number = new PersonsDungeonUpdateNumberResponse();
        number.Dungeon_instance_id = room.Dungeon_instance_id;
        number.Number = room.Number;
        return number;
    }

    private partial class Account
    {
        /// <summary>The team battle's team the player is in (its own or a stand-in's), null when none.</summary>
        public Player_GVE_InfoResponse Team;
    }

    // The team battle (opened from a type-1 dungeon of the campaign map): the player opens a
    // team or joins a stand-in's, invites a stand-in player; the captain starts the fight, which the
    // client replays as a legion fight.

    private const int TeamMin = 2;
    private const int TeamMax = 3;
    private const int TeamExploit = 50;
    private static readonly string[] teamEnemies = { "黄巾贼", "黄巾贼", "裴元绍" };

    private void AnswerTeamBattle(GVE_FightCreateRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        Player_GVE_InfoResponse team = account.Team;
        PlayerResponse p = account.Player;
        switch (request.Type)
        {
            case 0:
                Player_GVE_InfoListResponse battle = new Player_GVE_InfoListResponse();
                battle.Id = request.Id;
                battle.Name = "黄巾余党";
                battle.Lvl = 5;
                battle.Min_people = TeamMin;
                battle.Max_people = TeamMax;
                battle.Target_people = teamEnemies.Length;
                battle.Max_winningStreak = 3;
                battle.Exploit = TeamExploit;
                battle.ItemName = "黄巾头巾";
                battle.Probability = 1;
                battle.Player_GVE_InfoList = new List<Player_GVE_InfoResponse> { OthersTeam(90021, "张飞", 0), OthersTeam(90022, "赵云", 30) };
                if (team != null)
                {
                    // the player's team in place of the stand-in's (or beside them), then its panel
                    battle.Player_GVE_InfoList.RemoveAll(t => t.Instance_id == team.Instance_id);
                    battle.Player_GVE_InfoList.Add(team);
                }
                Add(replies, Protocol.ResType_GVE, battle);
                if (team != null)
                {
                    Add(replies, Protocol.ResType_GVEListInfo, team);
                }
                break;
            case 1:
            case 2:
                if (team != null)
                {
                    Warn(replies, "你已在队伍中，请先退出");
                    return;
                }
                if (request.Type == 1)
                {
                    team = OthersTeam(p.User_id, p.UserName, request.Lvl_limit);
                    team.PlayerInfo.Clear();
                }
                else
                {
                    team = OthersTeam(request.Instance_id, request.Instance_id == 90021 ? "张飞" : "赵云", request.Lvl_limit);
                    if (p.PlayerLevel < request.Lvl_limit)
                    {
                        Warn(replies, "等级不足" + request.Lvl_limit + "级，无法加入");
                        return;
                    }
                }
                team.Clan_limit = request.Clan_limit;
                team.Gang_limit = request.Gang_limit;
                team.PlayerInfo.Add(TeamMember(p.User_id, p.UserName, p.PlayerLevel));
                account.Team = team;
                Add(replies, Protocol.ResType_GVEListInfo, team);
                break;
            case 3:
            case 5:
                if (team == null || team.Instance_id != request.Instance_id)
                {
                    return;
                }
                account.Team = null;
                GVE_DissolutionResponse gone = new GVE_DissolutionResponse();
                gone.Instance_id = team.Instance_id;
                // 1: only the player's panel closes (it left); 0: the team is gone from the list too
                gone.Type = request.Type == 3 && team.Instance_id != p.User_id ? 1 : 0;
                Add(replies, Protocol.ResType_DissolutionGVE, gone);
                if (gone.Type == 1)
                {
                    team.PlayerInfo.RemoveAll(m => m.User_id == p.User_id);
                    Add(replies, Protocol.ResType_GVEListInfo, team);
                }
                break;
            case 4:
            case 6:
                if (team == null || team.Instance_id != p.User_id)
                {
                    return;
                }
                team.PlayerInfo.RemoveAll(m => m.User_id == (request.Type == 4 ? request.User_id : 90023));
                if (request.Type == 6)
                {
                    // the invited stand-in player accepts
                    team.PlayerInfo.Add(TeamMember(90023, "关羽", 25));
                }
                Add(replies, Protocol.ResType_GVEListInfo, team);
                break;
            case 7:
                if (team == null || team.Instance_id != p.User_id)
                {
                    Warn(replies, "只有队长才能开战");
                    return;
                }
                if (team.PlayerInfo.Count < TeamMin)
                {
                    Warn(replies, "队伍人数不足" + TeamMin + "人");
                    return;
                }
                LegionFightResponse fight = TeamFight(account, team);
                if (fight.IsWin)
                {
                    p.Money += fight.Award.Money;
                    p.PlayerResources.Exploit += fight.Award.Exploit;
                    Changed(replies, Property.money, p.Money);
                    Changed(replies, Property.exploit, p.PlayerResources.Exploit);
                }
                Add(replies, Protocol.ResType_LegionFight, fight);
                break;
        }
    }

    /// <summary>A stand-in's team (its captain alone), the id its captain's.</summary>
    private static Player_GVE_InfoResponse OthersTeam(int captainId, string captain, short levelLimit)
    {
        Player_GVE_InfoResponse team = new Player_GVE_InfoResponse();
        team.Instance_id = captainId;
        team.Name = captain + "的队伍";
        team.Lvl_limit = levelLimit;
        team.PlayerInfo = new List<PlayerInfoResponse> { TeamMember(captainId, captain, 30) };
        return team;
    }

    private static PlayerInfoResponse TeamMember(int userId, string name, int level)
    {
        PlayerInfoResponse member = new PlayerInfoResponse();
        member.User_id = userId;
        member.Name = name;
        member.Lvl = level;
        member.Official = "";
        return member;
    }

    private static LegionFightPlayerResponse LegionMember(int id, string name, int level, int hp)
    {
        LegionFightPlayerResponse member = new LegionFightPlayerResponse();
        member.Role_instance_id = id;
        member.Role_name = name;
        member.Role_lvl = level;
        member.MaxHp = hp;
        member.Category = 1;
        return member;
    }

    /// <summary>The team against the enemies, one duel at a time: the side with more hit points left
    /// wins, keeps the rest and meets the next one. The player's hit points are its formation's;
    /// a stand-in member has 100 a level.</summary>
    private static LegionFightResponse TeamFight(Account account, Player_GVE_InfoResponse team)
    {
        LegionFightResponse fight = new LegionFightResponse();
        fight.Attacker = new List<LegionFightPlayerResponse>();
        foreach (PlayerInfoResponse m in team.PlayerInfo)
        {
            int hp = 100 * m.Lvl;
            if (m.User_id == account.Player.User_id)
            {
                hp = 0;
                foreach (GeneralResponse g in account.Generals)
                {
                    hp += g.Cell < 9 ? g.AdvProp.MaxHp : 0;
                }
            }
            fight.Attacker.Add(LegionMember(m.User_id, m.Name, m.Lvl, hp));
        }
        fight.Target = new List<LegionFightPlayerResponse>();
        for (int i = 0; i < teamEnemies.Length; i++)
        {
            fight.Target.Add(LegionMember(7001 + i, teamEnemies[i], 5 + 3 * (i / 2), 900 + 600 * (i / 2)));
        }
        fight.Actions = new List<LegionFightAction>();
        fight.WinningStreakMap = new Dictionary<int, int>();
        int a = 0, t = 0;
        int aHp = fight.Attacker[0].MaxHp, tHp = fight.Target[0].MaxHp;
        while (a < fight.Attacker.Count && t < fight.Target.Count)
        {
            // each duel on a line of its own (the client's pool ListIndex): the two step onto it (1),
            // then the winner strikes (2)
            LegionFightAction enter = LegionAction(1, fight.Attacker[a], fight.Target[t], fight.Actions.Count / 2 + 1);
            LegionFightAction action = LegionAction(2, fight.Attacker[a], fight.Target[t], enter.ListIndex);
            action.IsAttackerWin = aHp > tHp;
            int loss = Math.Min(aHp, tHp);
            // the loser's blow (the client hides the loser at the end of the list)
            action.HarmList.Add(LegionLoss(action.IsAttackerWin ? action.TargetInstanceId : action.AttackerInstanceId, loss));
            fight.Actions.Add(enter);
            fight.Actions.Add(action);
            LegionFightPlayerResponse winner = action.IsAttackerWin ? fight.Attacker[a] : fight.Target[t];
            winner.WinningStreak++;
            fight.WinningStreakMap[winner.Role_instance_id] = winner.WinningStreak;
            aHp -= loss;
            tHp -= loss;
            if (aHp <= 0 && ++a < fight.Attacker.Count)
            {
                aHp = fight.Attacker[a].MaxHp;
            }
            if (tHp <= 0 && ++t < fight.Target.Count)
            {
                tHp = fight.Target[t].MaxHp;
            }
        }
        fight.IsWin = t == fight.Target.Count;
        fight.Award = new LegionAwardResponse();
        fight.Award.ItemName = "";
        if (fight.IsWin)
        {
            fight.Award.Exploit = TeamExploit;
            fight.Award.Money = 300;
        }
        return fight;
    }

    private static LegionFightAction LegionAction(int type, LegionFightPlayerResponse attacker, LegionFightPlayerResponse target, int line)
    {
        LegionFightAction action = new LegionFightAction();
        action.Type = type;
        action.AttackerInstanceId = attacker.Role_instance_id;
        action.TargetInstanceId = target.Role_instance_id;
        action.ListIndex = (byte)line;
        action.HarmList = new List<LegionHarm>();
        return action;
    }

    private static LegionHarm LegionLoss(int roleId, int damage)
    {
        LegionHarm harm = new LegionHarm();
        harm.RoleInstanceId = roleId;
        harm.DamageHp = -damage;
        return harm;
    }
}
