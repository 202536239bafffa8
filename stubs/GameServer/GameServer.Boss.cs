// Stand-in for the game's server, the boss fight: the part of GameServer (see GameServer.cs)
// that answers request 46 (BossFightRequest) and the activity list's boss row (request 45 with the
// boss's activity id), which opens the boss screen with the boss's menu. The boss's hit points are
// kept per account; an attack takes the formation's attack (raised by the inspiration) off them and
// starts a cooldown; one of the other players (a few rows kept here) attacks beside it.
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
        /// <summary>The boss's hit points left, the player's harm done, its attack bonus (percent) and
        /// when its cooldown ends.</summary>
        public int BossHp = BossMaxHp;
        public int BossHarm;
        public int BossInspire;
        public DateTime BossCooldownEnd;
        /// <summary>The other players' harm done, and how many attacks the player made.</summary>
        public int[] BossOthersHarm = (int[])BossFighterHarms.Clone();
        public int BossAttacks;
    }

    private const byte BossActivity = 2;
    private const int BossMaxHp = 1000000;
    private const int BossCooldown = 30;
    // Inspiration (BossFightRequest.Type 1 with money, 2 with gold): its price and bonus.
    private const int InspireMoney = 2000, InspireGold = 50, InspireStep = 10;
    // The other players fighting the boss: their names and harm done; with each of the player's
    // attacks one of them (in turn) attacks too, for BossOtherHarm.
    private static readonly string[] BossFighters = { "张角", "袁绍", "曹操" };
    private static readonly int[] BossFighterHarms = { 52000, 31000, 18000 };
    private const int BossOtherHarm = 3000;

    // BossFightRequest.Type: 1, 2 inspire; 3 clear the cooldown; 4 attack; 5 the attacker reaches the
    // field; 6 the ranking; 7 leave.
    private void AnswerBoss(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 45 && ((ActivityRequest)request).Type == BossActivity)
        {
            Add(replies, Protocol.ResType_BossFightMenu, BossMenu(account));
            BossFightPeopleNumberResponse people = new BossFightPeopleNumberResponse();
            people.Number_of_people = BossFighters.Length + 1;
            people.AddRate = "奖励加成 " + account.BossInspire + "%";
            Add(replies, Protocol.ResType_BossFightPeopleNumber, people);
            return;
        }
        if (type != 46)
        {
            return;
        }
        BossFightRequest boss = (BossFightRequest)request;
        int cooldown = BossCooldownLeft(account);
        switch (boss.Type)
        {
            case 1:
            case 2:
                if (account.BossInspire >= 100)
                {
                    Warn(replies, "攻击加成已满");
                }
                else if (boss.Type == 1 ? Pay(account, replies, 0, InspireMoney) : Pay(account, replies, InspireGold, 0))
                {
                    account.BossInspire += InspireStep;
                    Add(replies, Protocol.ResType_BossFightMenu, BossMenu(account));
                }
                break;
            case 3:
                if (cooldown == 0)
                {
                    Warn(replies, "没有冷却时间");
                }
                else if (Pay(account, replies, 2, 0))
                {
                    account.BossCooldownEnd = DateTime.Now;
                    BossFightResultResponse cleared = new BossFightResultResponse();
                    cleared.Type = 1;
                    Add(replies, Protocol.ResType_PlayerBossFightResult, cleared);
                }
                break;
            case 4:
                if (account.BossHp <= 0)
                {
                    Warn(replies, "BOSS已被击败");
                }
                else if (cooldown > 0)
                {
                    Warn(replies, "部队休整中, " + cooldown + "秒后可出战");
                }
                else
                {
                    BossAttack(account, replies);
                }
                break;
            case 5:
                BossFightPeopleNumberResponse joined = new BossFightPeopleNumberResponse();
                joined.Number_of_people = BossFighters.Length + 1;
                joined.Name = account.Player.UserName;
                joined.AddRate = "奖励加成 " + account.BossInspire + "%";
                Add(replies, Protocol.ResType_BossFightPeopleNumber, joined);
                break;
            case 6:
                Add(replies, Protocol.ResType_BossFight, BossRanking(account));
                break;
        }
    }

    private static int BossCooldownLeft(Account account)
    {
        return Math.Max(0, (int)Math.Ceiling((account.BossCooldownEnd - DateTime.Now).TotalSeconds));
    }

    private static BossFightMenuResponse BossMenu(Account account)
    {
        BossFightMenuResponse menu = new BossFightMenuResponse();
        menu.BossName = "董卓";
        menu.Icon = 10190;
        menu.MaxHp = BossMaxHp;
        menu.Hp = account.BossHp;
        menu.Effect = 0;
        menu.Player_hp = 0;
        foreach (GeneralResponse g in account.Generals)
        {
            if (g.Cell < 9)
            {
                menu.Player_hp += g.AdvProp.MaxHp;
            }
        }
        menu.ActivityId = BossActivity;
        menu.DateTime = 0;
        menu.Inspire = account.BossInspire;
        menu.ForcesTime = BossCooldownLeft(account);
        return menu;
    }

    /// <summary>The formation's physical attack, ten blows of it, raised by the inspiration: off the
    /// boss's hit points; a tenth of it in money, a hundredth in jade (玉石).</summary>
    private static void BossAttack(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int attack = 0;
        foreach (GeneralResponse g in account.Generals)
        {
            if (g.Cell < 9)
            {
                attack += g.AdvProp.PhysicsAttack;
            }
        }
        int harm = Math.Min(account.BossHp, Math.Max(1, attack * 10 * (100 + account.BossInspire) / 100));
        account.BossHp -= harm;
        account.BossHarm += harm;
        account.BossCooldownEnd = DateTime.Now.AddSeconds(BossCooldown);
        BossFightResultResponse result = new BossFightResultResponse();
        result.Type = 0;
        result.Harm = harm;
        result.Money = harm / 10;
        result.Prestige = harm / 100;
        result.ForcesTime = BossCooldown;
        account.Player.Money += result.Money;
        account.Jade += result.Prestige;
        Changed(replies, Property.money, account.Player.Money);
        Changed(replies, Property.recruit_money, account.Jade);
        Add(replies, Protocol.ResType_PlayerBossFightResult, result);
        int other = account.BossAttacks++ % BossFighters.Length;
        if (account.BossHp > 0)
        {
            // the other player's soldiers join the queue, then their harm sends them in
            PlayerBossFightResponse fighter = new PlayerBossFightResponse();
            fighter.User_id = 9001 + other;
            fighter.Signals = BossFighters[other];
            fighter.Effect = 0;
            Add(replies, Protocol.ResType_getPlayerBossFight, fighter);
            PlayerBossFightHarmResponse blow = new PlayerBossFightHarmResponse();
            blow.User_id = fighter.User_id;
            blow.Harm = Math.Min(account.BossHp, BossOtherHarm);
            blow.Hp = BossOtherHarm;
            account.BossHp -= blow.Harm;
            account.BossOthersHarm[other] += blow.Harm;
            Add(replies, Protocol.ResType_PlayerBossFightHarm, blow);
        }
        Add(replies, Protocol.ResType_BossFight, BossRanking(account));
        if (account.BossHp == 0)
        {
            BossFightTheEndResponse end = new BossFightTheEndResponse();
            end.Result = "恭喜主公打败董卓";
            Add(replies, Protocol.ResType_addBossFightTips, end);
        }
    }

    /// <summary>The boss's hit points and the harm ranking: the player among the rows kept here.</summary>
    private static BossFightResponse BossRanking(Account account)
    {
        List<BossFightRankingResponse> ranking = new List<BossFightRankingResponse>();
        for (int i = 0; i < BossFighters.Length; i++)
        {
            ranking.Add(BossRank(BossFighters[i], account.BossOthersHarm[i]));
        }
        ranking.Add(BossRank(account.Player.UserName, account.BossHarm));
        ranking.Sort((a, b) => b.Harm.CompareTo(a.Harm));
        BossFightResponse fight = new BossFightResponse();
        fight.Boss_hp = account.BossHp;
        fight.PlayerNum = ranking.Count;
        fight.Harm = account.BossHarm;
        fight.Harm_percent = BossPercent(account.BossHarm);
        fight.Ranking = ranking;
        return fight;
    }

    private static BossFightRankingResponse BossRank(string name, int harm)
    {
        BossFightRankingResponse rank = new BossFightRankingResponse();
        rank.Name = name;
        rank.Harm = harm;
        rank.Harm_percent = BossPercent(harm);
        return rank;
    }

    private static double BossPercent(int harm)
    {
        return Math.Round(harm * 100.0 / BossMaxHp, 2);
    }
}
