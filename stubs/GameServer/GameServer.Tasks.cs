// Stand-in for the game's server, tasks: the part of GameServer (see GameServer.cs) that answers
// the requests of quests, activities and awards (jobs 85-95).
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private const int QUEST_SIGN = 101;
    private const int RAPID_QUEST_GOLD = 200;

    private partial class Account
    {
        /// <summary>The player's quests not yet claimed (QuestState 2: done, its reward waits).</summary>
        public List<QuestResponse> Quests;
        /// <summary>The days of this month signed in on; the sign-in boxes (8, 9) by key.</summary>
        public List<byte> SignedDays = new List<byte>();
        public Dictionary<byte, QianDaoAwardResponse> SignBoxes;
    }

    private void AnswerTasks(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Quests == null)
        {
            account.Quests = new List<QuestResponse> {
                NewQuest(QUEST_SIGN, 0, 1, "每日签到", "签到一次", "80044", 0, 10),
                NewQuest(102, 0, 1, "招贤纳士", "招募一名武将", "0", 1000, 0) };
        }
        switch (type)
        {
            case 6:
                NotifyQuest(account, replies);
                break;
            case 38:
                AnswerQuest((QuestRequest)request, account, replies);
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
}
