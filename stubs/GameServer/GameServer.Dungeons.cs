// Stand-in for the game's server, dungeons: the part of GameServer (see GameServer.cs) that answers
// the fight and the requests of the dungeons and other PvE (jobs 42-54).
// Fight (job 52): every area's fight plays through Fight(account, name, enemies), which sets the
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
            case 42:
                AnswerHeroDungeon((BossDungeonRequest)request, account, replies);
                break;
        }
    }

    // Job 52: the fight.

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

    // Job 46: the hero dungeon, its bosses in a row; each fight costs a token, a beaten boss stays
    // down until the reset (gold).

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
                list.DropContent = "击败英雄可得银币与经验";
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
                if (p.Token <= 0)
                {
                    Warn(replies, "军令不足，无法进入战斗");
                    return;
                }
                p.Token--;
                Changed(replies, Property.token, p.Token);
                GeneralResponse boss = heroBosses[index];
                PlayerFightResponse fight = Fight(account, boss.Name, new List<GeneralResponse> { boss });
                fight.General_id = boss.General_id;
                fight.Leader_id = EnemyObjectId(0);
                if (fight.IsSucc)
                {
                    account.BeatenBosses.Add(boss.General_id);
                    fight.Money = 100 * boss.Level;
                    fight.Exp = 20 * boss.Level;
                    p.Money += fight.Money;
                    Changed(replies, Property.money, p.Money);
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
}
