// Stand-in for the game's server, tasks: the part of GameServer (see GameServer.cs) that answers
// the requests of quests, activities and awards.
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private const int QUEST_SIGN = 101;
    /// <summary>The main quest the city's 官府 at level 2 does (GameServer.City.cs).</summary>
    private const int QUEST_GUANFU = 1;
    private const int RAPID_QUEST_GOLD = 500;

    private partial class Account
    {
        /// <summary>The player's quests not yet claimed (QuestState 2: done, its reward waits).</summary>
        public List<QuestResponse> Quests;
        /// <summary>The days of this month signed in on; the sign-in boxes (8, 9) by key.</summary>
        public List<byte> SignedDays = new List<byte>();
        public Dictionary<byte, QianDaoAwardResponse> SignBoxes;
        /// <summary>The day's activeness boxes (Had_got: claimed).</summary>
        public List<ActiveAwardResponse> ActiveBoxes;
        /// <summary>The rewards waiting in the award centre.</summary>
        public List<AwardMenuResponse> Awards;
        /// <summary>The activation codes this player has redeemed.</summary>
        public List<string> Codes = new List<string>();
        /// <summary>Hua Rong Dao: the level, the guards left to pass, Cao Cao's invited generals.</summary>
        public int PeachLevel = 1, PeachLeft = 5, PeachInvited;
        /// <summary>Lucky wheel: the spins of the day.</summary>
        public int WheelSpins;
        /// <summary>Dice: the rolls left today, the points of the roll not yet collected, the merit won.</summary>
        public int DiceRolls = 3, Feat;
        public List<int> DicePoints = new List<int>();
        /// <summary>Prize wheel: the money spins left today, and what the player won on it.</summary>
        public int PlateMoneySpins = 1;
        public List<TurnplateRankingResponse> PlateWins = new List<TurnplateRankingResponse>();
    }

    private void AnswerTasks(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Quests == null)
        {
            account.Quests = new List<QuestResponse> {
                NewQuest(QUEST_GUANFU, 0, 1, "升级官府到2级", "官府升到2级", "0", 2000, 0),
                NewQuest(QUEST_SIGN, 0, 1, "每日签到", "签到一次", "80044", 0, 10),
                NewQuest(102, 0, 1, "招贤纳士", "招募一名武将", "0", 1000, 0),
                NewQuest(801, 8, 2, "登录有礼", "活动期间登录游戏即可领取", "0", 0, 30),
                NewQuest(802, 8, 1, "冲级达人", "主公等级达到10级", "0", 5000, 0) };
            account.Awards = new List<AwardMenuResponse> { NewAward(1, "每日奖励"), NewAward(2, "新手礼包") };
        }
        switch (type)
        {
            case 6:
                // the dice's and the prize wheel's numbers are among the player's extra attributes on entering
                if (account.Player.AttributeList == null)
                {
                    account.Player.AttributeList = new List<UpdatePlayerAttributeResponse>();
                }
                account.Player.AttributeList.RemoveAll(a => a.Attribute_id >= (byte)Property.feat && a.Attribute_id <= (byte)Property.gold_turnplate_num);
                account.Player.AttributeList.Add(Attribute(Property.roll_num, account.DiceRolls));
                account.Player.AttributeList.Add(Attribute(Property.roll_refresh_num, 0));
                account.Player.AttributeList.Add(Attribute(Property.feat, account.Feat));
                account.Player.AttributeList.Add(Attribute(Property.moeny_turnplate_num, account.PlateMoneySpins));
                account.Player.AttributeList.Add(Attribute(Property.gold_turnplate_num, 0));
                NotifyQuest(account, replies);
                AwardMenuListResponse awards = new AwardMenuListResponse();
                awards.AwardMenuList = account.Awards;
                Add(replies, Protocol.ResType_AwardMenuList, awards);
                break;
            case 85:
                Redeem(((ActivationCodesRequest)request).ActivationCodes, account, replies);
                break;
            case 76:
                PickPeach(((PickPeachRequest)request).Type, account, replies);
                break;
            case 75:
                RollDice(((RollDiceRequest)request).Type, account, replies);
                break;
            case 78:
                Turnplate(((TurnplateRequest)request).Type, account, replies);
                break;
            case 91:
                SpinWheel(((TurntableRequest)request).ReqType, account, replies);
                break;
            case 52:
                ClaimAward(((AwardMenuRequest)request).Award_type, account, replies);
                break;
            case 38:
                AnswerQuest((QuestRequest)request, account, replies);
                break;
            case 45:
                AnswerActivity(((ActivityRequest)request).Type, account, replies);
                break;
            case 90:
                if (((ActiveDegreeRequest)request).ReqType == 1)
                {
                    OpenActiveBox(account, replies);
                    break;
                }
                Add(replies, Protocol.ResType_ActiveDegreeRes, ActiveDegree(account));
                break;
            case 60:
                AnswerSignIn((QianDaoRequest)request, account, replies);
                break;
        }
    }

    private static QuestResponse NewQuest(int id, byte questType, byte state, string name, string desc, string target, int money, int gold)
    {
        QuestResponse quest = new QuestResponse();
        quest.QuestID = id;
        quest.QuestType = questType;
        quest.QuestState = state;
        quest.QuestName = name;
        quest.QuestDesc = desc;
        quest.QuestTarget = target;
        quest.QuestTargetProgressDesc = state == 2 ? "(1/1)" : "(0/1)";
        quest.QuestTrait = 1;
        quest.Money = money;
        quest.Gold = gold;
        return quest;
    }

    private static QuestResponse FindQuest(Account account, int id)
    {
        return account.Quests.Find(q => q.QuestID == id);
    }

    /// <summary>The HUD's quest tracker: the first main quest left, done ones first.</summary>
    private static void NotifyQuest(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        QuestResponse first = null;
        foreach (QuestResponse q in account.Quests)
        {
            if (q.QuestType == 0 && (first == null || q.QuestState > first.QuestState))
            {
                first = q;
            }
        }
        if (first == null)
        {
            return;
        }
        QuestNotifyResponse notify = new QuestNotifyResponse();
        notify.QuestID = first.QuestID;
        notify.QuestType = first.QuestType;
        notify.QuestState = first.QuestState;
        notify.QuestName = first.QuestName;
        Add(replies, Protocol.ResType_QuestNotify, notify);
    }

    /// <summary>Another job's action done: the quest is done, its reward waits.</summary>
    private static void QuestDone(Account account, int id, List<KeyValuePair<byte, TBase>> replies)
    {
        QuestResponse quest = FindQuest(account, id);
        if (quest == null || quest.QuestState == 2)
        {
            return;
        }
        quest.QuestState = 2;
        quest.QuestTargetProgressDesc = "(1/1)";
        QuestProgressResponse progress = new QuestProgressResponse();
        progress.Type = 0;
        progress.QuestID = id;
        progress.QuestType = quest.QuestType;
        progress.QuestState = 2;
        progress.QuestTargetProgressDesc = quest.QuestTargetProgressDesc;
        Add(replies, Protocol.ResType_QuestProgress, progress);
        NotifyQuest(account, replies);
    }

    // QuestRequest.Type: 0 the list of a quest type, 1 hand a done quest in, 2 refresh the daily ones,
    // 3 complete one at once for gold
    private void AnswerQuest(QuestRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        QuestResponse quest = FindQuest(account, request.QuestID);
        switch (request.Type)
        {
            case 0:
                QuestListResponse quests = new QuestListResponse();
                quests.Type = request.QuestType;
                quests.QuestResponseList = account.Quests.FindAll(q => q.QuestType == request.QuestType);
                Add(replies, Protocol.ResType_QuestsResponse, quests);
                return;
            case 1:
                if (quest == null || quest.QuestState != 2)
                {
                    Warn(replies, "任务尚未完成");
                    return;
                }
                break;
            case 3:
                if (quest == null || !Pay(account, replies, RAPID_QUEST_GOLD, 0))
                {
                    return;
                }
                break;
            default:
                Warn(replies, "没有可刷新的任务");
                return;
        }
        account.Quests.Remove(quest);
        PlayerResponse p = account.Player;
        p.Money += quest.Money;
        p.Gold += quest.Gold;
        Changed(replies, Property.money, p.Money);
        Changed(replies, Property.gold, p.Gold);
        QuestProgressResponse progress = new QuestProgressResponse();
        progress.Type = 1;
        progress.QuestID = quest.QuestID;
        progress.QuestType = quest.QuestType;
        progress.QuestState = 3;
        Add(replies, Protocol.ResType_QuestProgress, progress);
        NotifyQuest(account, replies);
    }

    // QianDaoRequest.Type: 0 the month, 1 sign today, 2 sign a missed day (gold), 3 open a box
    private void AnswerSignIn(QianDaoRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.SignBoxes == null)
        {
            account.SignBoxes = new Dictionary<byte, QianDaoAwardResponse> { { 8, SignBox(8, 500, 0) }, { 9, SignBox(9, 0, 20) } };
        }
        byte today = (byte)System.DateTime.Today.Day;
        QianDaoResponse answer = new QianDaoResponse();
        answer.Type = request.Type;
        answer.Number = request.Number;
        switch (request.Type)
        {
            case 0:
                answer.CurrentDay = today;
                answer.DayStateMap = new Dictionary<byte, byte>();
                for (byte d = 1; d <= today; d++)
                {
                    answer.DayStateMap[d] = (byte)(account.SignedDays.Contains(d) ? 1 : d == today ? 0 : 2);
                }
                answer.QianDaoAwardMap = account.SignBoxes;
                break;
            case 1:
            case 2:
                if (request.Number < 1 || request.Number > today || account.SignedDays.Contains(request.Number))
                {
                    Warn(replies, "已经签到过了");
                    return;
                }
                if (request.Number != today && !Pay(account, replies, 20, 0))
                {
                    return;
                }
                account.SignedDays.Add(request.Number);
                Changed(replies, Property.qiao_dao_num, account.SignedDays.Count);
                QuestDone(account, QUEST_SIGN, replies);
                break;
            case 3:
                QianDaoAwardResponse box;
                if (!account.SignBoxes.TryGetValue(request.Number, out box) || box.State != 1)
                {
                    Warn(replies, "签到次数不足");
                    return;
                }
                box.State = 2;
                PlayerResponse p = account.Player;
                p.Money += box.Money;
                p.Gold += box.Gold;
                Changed(replies, Property.money, p.Money);
                Changed(replies, Property.gold, p.Gold);
                break;
        }
        answer.Times = account.SignedDays.Count;
        Add(replies, Protocol.ResType_QianDaoView, answer);
        foreach (QianDaoAwardResponse box in account.SignBoxes.Values)
        {
            // box 8 opens after one sign-in, box 9 after three
            if (box.State == 0 && account.SignedDays.Count >= (box.Type == 8 ? 1 : 3))
            {
                box.State = 1;
                QianDaoResponse open = new QianDaoResponse();
                open.Type = 4;
                open.Number = box.Type;
                open.Times = answer.Times;
                Add(replies, Protocol.ResType_QianDaoView, open);
            }
        }
    }

    private static QianDaoAwardResponse SignBox(byte key, int money, int gold)
    {
        QianDaoAwardResponse box = new QianDaoAwardResponse();
        box.Type = key;
        box.Money = money;
        box.Gold = gold;
        box.ItemName = "";
        return box;
    }

    // ActivityRequest.Type: 0 the list, else joining the activity of that id
    private void AnswerActivity(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (type)
        {
            case 0:
                ListActivityResponse list = new ListActivityResponse();
                list.ListActivity = new List<ActivityResponse> {
                    NewActivity(7, "跨服争霸", "全天", "各服玩家报名后分组对战, 胜者晋级下一轮", 1),
                    NewActivity(2, "世界BOSS", "20:00-21:00", "全服玩家共同挑战世界BOSS", 1),
                    NewActivity(1, "每日活跃", "全天", "完成每日任务获得活跃度, 领取活跃宝箱", 1) };
                Add(replies, Protocol.ResType_ActivityList, list);
                break;
            case 1:
                Add(replies, Protocol.ResType_ActiveDegreeRes, ActiveDegree(account));
                break;
            case 2:
                // the boss fight: the boss's part (GameServer.Boss.cs)
                break;
            case 6:
                // the country war: the country's part
                break;
            case 7:
                // the cross-server tournament: the PvP part
                break;
            default:
                Warn(replies, "活动尚未开始");
                break;
        }
    }

    private static ActivityResponse NewActivity(byte id, string name, string time, string details, int state)
    {
        ActivityResponse activity = new ActivityResponse();
        activity.ActivityId = id;
        activity.ActivityName = name;
        activity.DateTime = time;
        activity.Details = details;
        activity.Icon = id;
        activity.State = state;
        return activity;
    }

    /// <summary>The day's activeness: 20 points a sign-in, its row, and the boxes the points open.</summary>
    private static ActiveDegreeResponse ActiveDegree(Account account)
    {
        bool signed = account.SignedDays.Contains((byte)System.DateTime.Today.Day);
        ActiveMsgResponse sign = new ActiveMsgResponse();
        sign.Active_name = "每日签到";
        sign.ProgressDesc = signed ? "1/1" : "0/1";
        sign.ActiveDegree = 20;
        sign.State = signed ? 1 : 0;
        sign.Icon = 1;
        sign.QuestTarget = "80044";
        ActiveDegreeResponse degree = new ActiveDegreeResponse();
        degree.RespType = 0;
        degree.Active_degree = signed ? 20 : 0;
        degree.ActiveMsgResponseList = new List<ActiveMsgResponse> { sign };
        degree.ActiveAwardList = ActiveBoxes(account);
        return degree;
    }

    private static List<ActiveAwardResponse> ActiveBoxes(Account account)
    {
        if (account.ActiveBoxes == null)
        {
            account.ActiveBoxes = new List<ActiveAwardResponse> { ActiveBox(1, 20, "铜钱", 300), ActiveBox(2, 60, "元宝", 10) };
        }
        return account.ActiveBoxes;
    }

    private static ActiveAwardResponse ActiveBox(int id, int points, string resource, int num)
    {
        ResourceResponse award = new ResourceResponse();
        award.Type = (byte)(resource == "元宝" ? 2 : 1);
        award.Resource = resource;
        award.Num = num;
        ActiveAwardResponse box = new ActiveAwardResponse();
        box.Id = id;
        box.Required_active = points;
        box.ListAward = new List<ResourceResponse> { award };
        return box;
    }

    /// <summary>Opens the first box the day's points allow: its money or gold.</summary>
    private static void OpenActiveBox(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ActiveDegreeResponse degree = ActiveDegree(account);
        ActiveAwardResponse box = ActiveBoxes(account).Find(b => !b.Had_got && b.Required_active <= degree.Active_degree);
        if (box == null)
        {
            Warn(replies, "活跃度不足");
            return;
        }
        box.Had_got = true;
        PlayerResponse p = account.Player;
        if (box.ListAward[0].Resource == "元宝")
        {
            p.Gold += box.ListAward[0].Num;
            Changed(replies, Property.gold, p.Gold);
        }
        else
        {
            p.Money += box.ListAward[0].Num;
            Changed(replies, Property.money, p.Money);
        }
        ActiveDegreeResponse opened = new ActiveDegreeResponse();
        opened.RespType = 1;
        opened.Active_degree = degree.Active_degree;
        opened.ActiveAwardResponse = box;
        Add(replies, Protocol.ResType_ActiveDegreeRes, opened);
    }

    private static AwardMenuResponse NewAward(int type, string name)
    {
        AwardMenuResponse award = new AwardMenuResponse();
        award.Award_type = type;
        award.Icon = type;
        award.Award_name = name;
        return award;
    }

    /// <summary>An award of the centre claimed: 1000 money (type 1) or 20 gold, then it leaves the list.</summary>
    private static void ClaimAward(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        AwardMenuResponse award = account.Awards.Find(a => a.Award_type == type);
        if (award == null)
        {
            Warn(replies, "奖励已领取");
            return;
        }
        account.Awards.Remove(award);
        PlayerResponse p = account.Player;
        if (type == 1)
        {
            p.Money += 1000;
            Changed(replies, Property.money, p.Money);
        }
        else
        {
            p.Gold += 20;
            Changed(replies, Property.gold, p.Gold);
        }
        AwardDeleteResponse deleted = new AwardDeleteResponse();
        deleted.Award_type = type;
        Add(replies, Protocol.ResType_AwardDelete, deleted);
    }

    // the activation codes the stand-in holds, and the gold each gives
    private static readonly Dictionary<string, int> activationCodes = new Dictionary<string, int> { { "XINSHOU2026", 50 } };

    /// <summary>A code the stand-in holds gives its gold once to each player.</summary>
    private static void Redeem(string code, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int gold;
        code = (code ?? "").Trim().ToUpperInvariant();
        if (!activationCodes.TryGetValue(code, out gold))
        {
            Warn(replies, "激活码无效");
            return;
        }
        if (account.Codes.Contains(code))
        {
            Warn(replies, "该激活码已使用");
            return;
        }
        account.Codes.Add(code);
        account.Player.Gold += gold;
        Changed(replies, Property.gold, account.Player.Gold);
        Warn(replies, "兑换成功, 获得元宝" + gold);
    }

    private const int PEACH_INVITE_GOLD = 300;

    // PickPeachRequest.Type: 0 the state, 1 fight the next guard, 2 invite a general for gold
    private void PickPeach(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        PickPeachResponse peach = new PickPeachResponse();
        if (type == 1)
        {
            // the generals' fighting capacity against the guard's, 200 a level
            int power = 0;
            foreach (GeneralResponse g in account.Generals)
            {
                power += g.General_fighting_capacity;
            }
            if (power < 200 * account.PeachLevel)
            {
                Warn(replies, "守将太强, 闯关失败");
                return;
            }
            GainExp(account, replies, 50 * account.PeachLevel);
            if (--account.PeachLeft == 0)
            {
                account.PeachLevel++;
                account.PeachLeft = 5;
                account.PeachInvited = 0;
                peach.Is_upgrade = 1;
            }
        }
        else if (type == 2)
        {
            if (account.PeachLeft + account.PeachInvited >= 5 || !Pay(account, replies, PEACH_INVITE_GOLD, 0))
            {
                return;
            }
            account.PeachInvited++;
        }
        peach.RequiredLevel = account.PeachLevel;
        peach.Surplus_num = account.PeachLeft;
        peach.Invite_num = account.PeachInvited;
        peach.Invite_consume = PEACH_INVITE_GOLD;
        peach.Award_exp = 50 * account.PeachLevel;
        peach.Next_award_exp = 50 * (account.PeachLevel + 1);
        Add(replies, Protocol.ResType_PickPeach, peach);
    }

    private const int WHEEL_SPINS = 1;
    private static readonly System.Random luck = new System.Random();

    // TurntableRequest.ReqType: 0 the wheel, 1 a spin: one of the 8 sectors, sector k gives 100k money
    private static void SpinWheel(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        TurntableResponse answer = new TurntableResponse();
        answer.RespType = type;
        if (type == 1)
        {
            if (account.WheelSpins >= WHEEL_SPINS)
            {
                Warn(replies, "次数已用完!");
                return;
            }
            account.WheelSpins++;
            answer.Resualt = luck.Next(1, 9);
            account.Player.Money += 100 * answer.Resualt;
            Changed(replies, Property.money, account.Player.Money);
        }
        else
        {
            answer.AwardList = new List<string>();
            for (int k = 1; k <= 8; k++)
            {
                answer.AwardList.Add("铜钱" + 100 * k);
            }
        }
        answer.Times = account.WheelSpins;
        answer.MaxTimes = WHEEL_SPINS;
        Add(replies, Protocol.ResType_TurntableAward, answer);
    }

    private const int DICE_REROLL_GOLD = 500;

    // RollDiceRequest.Type: 0 the state, 1 roll six dice, 2 collect the roll's award, 3 roll again
    // those below six for gold. A die's point is 0-5 (5: a six); the award is 100 money and 10 merit a point.
    private static void RollDice(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<int> points = account.DicePoints;
        switch (type)
        {
            case 1:
                if (account.DiceRolls == 0 || points.Count > 0)
                {
                    Warn(replies, "今日掷骰次数已用完");
                    return;
                }
                account.DiceRolls--;
                for (int i = 0; i < 6; i++)
                {
                    points.Add(luck.Next(0, 6));
                }
                break;
            case 2:
                if (points.Count == 0)
                {
                    Warn(replies, "请先掷骰子");
                    return;
                }
                int sum = points.Sum() + points.Count;
                account.Player.Money += 100 * sum;
                account.Feat += 10 * sum;
                Changed(replies, Property.money, account.Player.Money);
                Changed(replies, Property.feat, account.Feat);
                points.Clear();
                break;
            case 3:
                if (points.Count == 0 || !Pay(account, replies, DICE_REROLL_GOLD, 0))
                {
                    return;
                }
                for (int i = 0; i < points.Count; i++)
                {
                    points[i] = points[i] == 5 ? 5 : luck.Next(0, 6);
                }
                break;
        }
        Changed(replies, Property.roll_num, account.DiceRolls);
        Changed(replies, Property.roll_refresh_num, 0);
        Changed(replies, Property.feat, account.Feat);
        RollDiceResponse dice = new RollDiceResponse();
        dice.RollPoints = new List<int>(points);
        dice.Consume_gold = DICE_REROLL_GOLD;
        if (points.Count > 0)
        {
            int sum = points.Sum() + points.Count;
            dice.Award = new List<ResourceResponse> { Award(1, 100 * sum), Award(12, 10 * sum) };
        }
        Add(replies, Protocol.ResType_RollDice, dice);
    }

    private static UpdatePlayerAttributeResponse Attribute(Property property, int value)
    {
        UpdatePlayerAttributeResponse attribute = new UpdatePlayerAttributeResponse();
        attribute.Attribute_id = (byte)property;
        attribute.Attribute_value = value;
        return attribute;
    }

    /// <summary>An award of a resource type and number (the dice's, the world boss's).</summary>
    private static ResourceResponse Award(byte type, int num)
    {
        ResourceResponse award = new ResourceResponse();
        award.Type = type;
        award.Num = num;
        award.Resource = "";
        return award;
    }

    private const int PLATE_MONEY = 1000, PLATE_GOLD = 300;
    private int plateMoneyPond = 100000;

    // TurnplateRequest.Type: 0 the wheel, 1 and 2 its two rankings, 3 a spin (money while the day's
    // money spins last, else gold): sector k (0-7) gives 500(k+1) money
    private void Turnplate(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 1 || type == 2)
        {
            Add(replies, Protocol.ResType_Turnplate_Ranking, PlateRanking(type, account));
            return;
        }
        TurnplateResponse plate = new TurnplateResponse();
        if (type == 3)
        {
            bool byMoney = account.PlateMoneySpins > 0;
            if (!Pay(account, replies, byMoney ? 0 : PLATE_GOLD, byMoney ? PLATE_MONEY : 0))
            {
                return;
            }
            if (byMoney)
            {
                account.PlateMoneySpins--;
                plateMoneyPond += PLATE_MONEY;
                Changed(replies, Property.moeny_turnplate_num, account.PlateMoneySpins);
            }
            plate.Id = luck.Next(0, 8);
            int won = 500 * (plate.Id + 1);
            account.Player.Money += won;
            Changed(replies, Property.money, account.Player.Money);
            TurnplateRankingResponse win = new TurnplateRankingResponse();
            win.Ranking_id = account.PlateWins.Count + 1;
            win.Name = account.Player.UserName;
            win.Num = won;
            win.Award_type = "铜钱";
            account.PlateWins.Add(win);
        }
        else
        {
            plate.Money_consume = PLATE_MONEY;
            plate.Gold_consume = PLATE_GOLD;
            plate.Award = new List<TurnplateResourceResponse>();
            for (int k = 0; k < 8; k++)
            {
                TurnplateResourceResponse sector = new TurnplateResourceResponse();
                sector.Type = 1;
                sector.Icon = k + 1;
                sector.Num = 500 * (k + 1);
                sector.Resource = "";
                plate.Award.Add(sector);
            }
            plate.Turnplate_ranking = PlateRanking(0, account);
        }
        plate.Moeny_pond = plateMoneyPond;
        plate.Gold_pond = 5000;
        Add(replies, Protocol.ResType_Turnplate, plate);
    }

    /// <summary>The wheel's rankings: 0 the latest gold winners, 1 the gold ranking, 2 the player's prizes.</summary>
    private static TurnplateRankingListResponse PlateRanking(byte type, Account account)
    {
        TurnplateRankingListResponse ranking = new TurnplateRankingListResponse();
        ranking.Ranking_type = type;
        ranking.Ranking_list = new List<TurnplateRankingResponse>();
        if (type == 2)
        {
            ranking.Ranking_list.AddRange(account.PlateWins);
            return ranking;
        }
        string[] names = { "赵云", "马超", "黄忠" };
        for (int i = 0; i < names.Length; i++)
        {
            TurnplateRankingResponse r = new TurnplateRankingResponse();
            r.Ranking_id = i + 1;
            r.Name = names[i];
            r.Num = 3000 - 1000 * i;
            r.Award_type = "元宝";
            ranking.Ranking_list.Add(r);
        }
        return ranking;
    }
}
