// Stand-in for the game's server, shop: the part of GameServer (see GameServer.cs) that answers
// the requests of the shops, recharge and VIP.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // StoreRequest.Type: 0 and 1 the sell/buy-back screen's lists (1 buy-back), 4 the secret-technique
    // shop's list, 5 and up the shop's menus (json ShopMenuConfig); 2 buys goods, 3 buys back.
    // StoreResponse.Consume_type: 0 money, 1 gold, 2 secret-technique fragments.
    private const int STORE_BUY = 2, STORE_BUY_BACK = 3, LIST_BUY_BACK = 1, LIST_CHEATS = 4;
    // the secret skills screen's books (json Rule's miJi), bought there by instance id and listed nowhere
    private const int LIST_SECRET_BOOKS = -1;

    /// <summary>The goods offered: list type, instance id, item id, name, item type (1: bought one at
    /// a time), consume type, price, sale price (0: none), stock (0: no limit).</summary>
    private static readonly object[][] Goods =
    {
        new object[] { 5, 101, 2001, "小喇叭", 1, 1, 10, 0, 0 },
        new object[] { 5, 102, 2002, "经验丹", 2, 1, 20, 15, 20 },
        new object[] { 7, 103, 2003, "强化石", 2, 0, 1000, 0, 0 },
        new object[] { LIST_CHEATS, 401, 3001, "孙子兵法", 1, 2, 5, 0, 1 },
        new object[] { LIST_SECRET_BOOKS, 1, 30101, "武力秘笈上", 2, 2, 100, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 2, 30102, "武力秘笈中", 2, 2, 200, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 3, 30103, "武力秘笈下", 2, 2, 300, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 4, 30201, "绝技秘笈上", 2, 2, 100, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 5, 30202, "绝技秘笈中", 2, 2, 200, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 6, 30203, "绝技秘笈下", 2, 2, 300, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 7, 30301, "智谋秘笈上", 2, 2, 100, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 8, 30302, "智谋秘笈中", 2, 2, 200, 0, 0 },
        new object[] { LIST_SECRET_BOOKS, 9, 30303, "智谋秘笈下", 2, 2, 300, 0, 0 },
    };

    private partial class Account
    {
        /// <summary>Stock left of the limited goods, by instance id.</summary>
        public Dictionary<int, int> Stock = new Dictionary<int, int>();
        /// <summary>What the player sold, to buy back (the bag's sale adds to it).</summary>
        public List<StoreResponse> Sold;
        public int Fragments;
        /// <summary>The recharge history: payments the billing service confirmed (none: it answers unpaid).</summary>
        public List<string> Payments = new List<string>();
        /// <summary>The parting rewards chosen on leaving, given on the next day's login.</summary>
        public List<int> MorrowAwards = new List<int>();
        /// <summary>The problems sent to customer service; the reply stays empty until a GM answers.</summary>
        public List<ServiceProblemResponse> Problems = new List<ServiceProblemResponse>();
    }

    /// <summary>The parting rewards offered on leaving: award id, name, icon, number.</summary>
    private static readonly object[][] PartingAwards =
    {
        new object[] { 1, "铜钱", 11052, 5000 },
        new object[] { 2, "元宝", 11053, 20 },
        new object[] { 3, "军令", 11054, 5 },
    };

    private void AnswerShop(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Sold == null)
        {
            account.Sold = new List<StoreResponse> { Good(account, new object[] { LIST_BUY_BACK, 1001, 2004, "旧木剑", 2, 0, 50, 0, 1 }) };
        }
        switch (type)
        {
            case 6:
                MorrowAwardListResponse awards = new MorrowAwardListResponse();
                awards.CheckedNum = 1;
                awards.ResourceList = new List<MorrowAwardResponse>();
                foreach (object[] row in PartingAwards)
                {
                    ResourceResponse resource = new ResourceResponse();
                    resource.Resource = (string)row[1];
                    resource.Icon = (int)row[2];
                    resource.Num = (int)row[3];
                    MorrowAwardResponse award = new MorrowAwardResponse();
                    award.Award_id = (int)row[0];
                    award.Resource = resource;
                    awards.ResourceList.Add(award);
                }
                Add(replies, Protocol.ResType_MorrowAwardListRes, awards);
                break;
            case 9:
                // leaving: the rewards chosen wait for the next login
                account.MorrowAwards = ((ExitGameRequest)request).AwardList ?? new List<int>();
                break;
            case 38:
                // a VIP level's reward (QuestType 7): given to a player who paid up to that level
                QuestRequest quest = (QuestRequest)request;
                if (quest.Type == 1 && quest.QuestType == 7 && account.Payments.Count == 0)
                {
                    Warn(replies, "充值后才能领取VIP奖励");
                }
                break;
            case 56:
                // ServiceProblemRequest.Type: 0 sends a problem, 1 asks for the list
                ServiceProblemRequest problem = (ServiceProblemRequest)request;
                if (problem.Type == 0)
                {
                    if (string.IsNullOrEmpty(problem.Problem_desc) || problem.Problem_desc.Length > 200)
                    {
                        Warn(replies, "问题描述应在1到200字之间");
                        return;
                    }
                    ServiceProblemResponse sent = new ServiceProblemResponse();
                    sent.NickName = account.Player.UserName;
                    sent.Problem_desc = problem.Problem_desc;
                    sent.Problem_reply = "";
                    account.Problems.Add(sent);
                }
                ServiceProblemListResponse problems = new ServiceProblemListResponse();
                problems.ServiceProblemList = account.Problems;
                Add(replies, Protocol.ResType_ServiceProblemList, problems);
                break;
            case 59:
                Store((StoreRequest)request, account, replies);
                break;
            case 68:
                Recharge((YeePayRequest)request, account, replies);
                break;
        }
    }

    private void Store(StoreRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Type > 8)
        {
            // the country's store (9) is the country's part
            return;
        }
        if (request.Type != STORE_BUY && request.Type != STORE_BUY_BACK)
        {
            StoreListResponse list = new StoreListResponse();
            list.List_type = request.Type;
            list.ListStore = new List<StoreResponse>();
            if (request.Type == LIST_BUY_BACK)
            {
                list.ListStore.AddRange(account.Sold);
            }
            foreach (object[] row in Goods)
            {
                if ((int)row[0] == request.Type)
                {
                    list.ListStore.Add(Good(account, row));
                }
            }
            Add(replies, Protocol.ResType_StoreListResponse, list);
            return;
        }
        StoreResponse good = null;
        if (request.Type == STORE_BUY_BACK)
        {
            good = account.Sold.Find(s => s.InstanceID == request.InstanceID);
        }
        else
        {
            object[] row = System.Array.Find(Goods, g => (int)g[1] == request.InstanceID);
            good = row == null ? null : Good(account, row);
        }
        if (good == null && request.Type == STORE_BUY)
        {
            // goods of another part's store (the country's, secret skills, stars)
            return;
        }
        int num = request.Type == STORE_BUY_BACK && good != null ? good.Nums : request.Num;
        if (good == null || good.Down)
        {
            Warn(replies, "该商品已下架");
            return;
        }
        if (num < 1)
        {
            Warn(replies, "请选择购买数量");
            return;
        }
        if (good.Limit && good.Nums < num)
        {
            Warn(replies, "商品数量不足");
            return;
        }
        if (FreeCell(account) < 0 && account.Items.Find(b => b.ItemId == good.ItemDetail.ItemId && b.GeneralID == 0) == null)
        {
            Warn(replies, "背包已满");
            return;
        }
        int cost = (good.__isset.sale_consume ? good.Sale_consume : good.Consume) * num;
        if (good.Consume_type == 2)
        {
            if (account.Fragments < cost)
            {
                Warn(replies, "秘笈残卷不足");
                return;
            }
            account.Fragments -= cost;
            Changed(replies, Property.fragment, account.Fragments);
        }
        else if (!Pay(account, replies, good.Consume_type == 1 ? cost : 0, good.Consume_type == 0 ? cost : 0))
        {
            return;
        }
        PutInBag(account, replies, good.ItemDetail, num);
        if (request.Type == STORE_BUY_BACK)
        {
            account.Sold.Remove(good);
            StoreUpdateResponse gone = new StoreUpdateResponse();
            gone.Type = LIST_BUY_BACK;
            gone.InstanceID = good.InstanceID;
            Add(replies, Protocol.ResType_Store, gone);
            return;
        }
        if (good.Limit)
        {
            account.Stock[good.InstanceID] = good.Nums - num;
            good = Good(account, System.Array.Find(Goods, g => (int)g[1] == request.InstanceID));
        }
        Add(replies, Protocol.ResType_StoreUsingResponse, good);
    }

    private static StoreResponse Good(Account account, object[] row)
    {
        ItemDetailResponse item = new ItemDetailResponse();
        item.ItemId = (int)row[2];
        item.InstanceID = (int)row[2];
        item.GoodsName = (string)row[3];
        item.IconID = (int)row[2];
        item.Type = (int)row[4];
        item.Description = (string)row[3] + "，商店出售的物品。";
        item.Price = (int)row[6];
        item.IsCanSellNpc = true;
        StoreResponse good = new StoreResponse();
        good.InstanceID = (int)row[1];
        good.ItemDetail = item;
        good.Consume_type = (int)row[5];
        good.Consume = (int)row[6];
        if ((int)row[7] > 0)
        {
            good.Sale_consume = (int)row[7];
            good.Sale = true;
        }
        int stock;
        good.Limit = (int)row[8] > 0 && (int)row[0] >= 5;
        good.Nums = account.Stock.TryGetValue(good.InstanceID, out stock) ? stock : (int)row[8];
        good.Down = good.Limit && good.Nums == 0;
        return good;
    }

    /// <summary>Goods into the bag the items' part keeps: a stack of the same item grows, else a new stack in a free cell.</summary>
    private void PutInBag(Account account, List<KeyValuePair<byte, TBase>> replies, ItemDetailResponse item, int num)
    {
        BagResponse bag = account.Items.Find(b => b.ItemId == item.ItemId && b.GeneralID == 0);
        if (bag == null)
        {
            bag = new BagResponse();
            bag.InstanceID = item.InstanceID = nextItemInstance++;
            bag.ItemId = item.ItemId;
            bag.ItemDetail = item;
            bag.Type = item.Type;
            bag.Index = FreeCell(account);
            account.Items.Add(bag);
        }
        bag.Nums += num;
        Add(replies, Protocol.ResType_BagUpdate, bag);
    }

    // YeePayRequest.PayType: 0 pays with a card, 2 asks for the history.
    private void Recharge(YeePayRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.PayType == 2)
        {
            PayRecordListResponse history = new PayRecordListResponse();
            history.PayRecordList = new List<string>(account.Payments);
            Add(replies, Protocol.ResType_PayRecordList, history);
            return;
        }
        // the card goes to the billing service, which the stand-in does not reach: nothing is paid
        YeePayResponse answer = new YeePayResponse();
        answer.Content = "充值卡" + request.CardFee + "元未到账，请稍后查看充值记录";
        Add(replies, Protocol.ResType_YeePay, answer);
    }
}
