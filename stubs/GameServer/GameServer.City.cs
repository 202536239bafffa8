// Stand-in for the game's server, main city: the part of GameServer (see GameServer.cs) that answers
// the requests of the main city, its buildings and economy.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // the buildings a new city has (their names in Config/Building.txt); 官府 (type 1) caps the others' level
    private static readonly string[] BuildingNames = { "官府", "民居", "兵营", "校场", "医馆", "市场", "仓库" };
    private const int CollectMoney = 500;
    private const int CollectGold = 10;
    private const int ConscriptNumber = 100;

    private partial class Account
    {
        public List<ConstructResponse> Buildings;
        public int ImposeNum = 3;
        public int TradeVolume;
        public int Applanet = 1000;
        public CureWaterResponse CureWater;
    }

    private void AnswerCity(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Buildings == null)
        {
            account.Buildings = new List<ConstructResponse>();
            for (byte t = 1; t <= BuildingNames.Length; t++)
            {
                ConstructResponse building = new ConstructResponse();
                building.ConstructType = t;
                building.Level = 1;
                building.Desc = BuildingNames[t - 1];
                building.NeedMoney = Cost(building);
                account.Buildings.Add(building);
            }
        }
        PlayerResourcesResponse resources = account.Player.PlayerResources;
        switch (type)
        {
            case 6:
                EnterCity(account, replies);
                break;
            case 24:
                PlayerCityRequest city = (PlayerCityRequest)request;
                if (city.Type == 0)
                {
                    PlayerCityResponse list = new PlayerCityResponse();
                    list.ConstructResponseList = account.Buildings;
                    Add(replies, Protocol.ResType_PlayerCityList, list);
                }
                else
                {
                    Upgrade(account, city.ConstructType, replies);
                }
                break;
            case 34:
                Collect(account, ((CollectRequest)request).Type, replies);
                break;
            case 36:
                byte conscript = ((ConscriptRequest)request).Type;
                if (conscript != 0)
                {
                    // 1 a hundred men, 2 all the barracks hold; a man costs a unit of food
                    int number = conscript == 1 ? ConscriptNumber : resources.MaxForces - resources.Forces;
                    if (number <= 0 || resources.Forces + number > resources.MaxForces)
                    {
                        Warn(replies, "兵力已满");
                        return;
                    }
                    if (resources.Food < number)
                    {
                        Warn(replies, "粮草不足");
                        return;
                    }
                    resources.Food -= number;
                    resources.Forces += number;
                    // both numbers in one list (UpdatePLayerAttributeListResponse)
                    List<KeyValuePair<byte, TBase>> changes = new List<KeyValuePair<byte, TBase>>();
                    Changed(changes, Property.food, resources.Food);
                    Changed(changes, Property.forces, resources.Forces);
                    UpdatePLayerAttributeListResponse both = new UpdatePLayerAttributeListResponse();
                    both.AttrList = changes.ConvertAll(c => (UpdatePlayerAttributeResponse)c.Value);
                    Add(replies, Protocol.ResType_UpdatePlayerAttributeList, both);
                }
                ConscriptResponse conscription = new ConscriptResponse();
                conscription.Need_food_str = "征兵" + ConscriptNumber + "需粮草" + ConscriptNumber;
                Add(replies, Protocol.ResType_Conscript, conscription);
                break;
            case 37:
                Trade(account, (FoodRequest)request, replies);
                break;
            case 53:
                CureWater(account, ((CureWaterReqeust)request).Type, replies);
                break;
        }
    }

    // the money the next level costs: the 官府's 5000 a level, the others' 500
    private static long Cost(ConstructResponse building)
    {
        return building.Level * (building.ConstructType == 1 ? 5000 : 500);
    }

    private static ConstructResponse Building(Account account, byte type)
    {
        return account.Buildings.Find(b => b.ConstructType == type);
    }

    private void Upgrade(Account account, byte type, List<KeyValuePair<byte, TBase>> replies)
    {
        ConstructResponse building = Building(account, type);
        if (building == null)
        {
            Warn(replies, "没有这个建筑");
            return;
        }
        if (type != 1 && building.Level >= Building(account, 1).Level)
        {
            Warn(replies, "官府等级不足");
            return;
        }
        if (CoolingDown(account, Param.CD_TYPE_BUILD_5, replies) || !Pay(account, replies, 0, building.NeedMoney))
        {
            return;
        }
        building.Level++;
        building.NeedMoney = Cost(building);
        Add(replies, Protocol.ResType_Construct, building);
        Add(replies, Protocol.ResType_CdTime, StartCooldown(account, Param.CD_TYPE_BUILD_5));
        if (type == 1)
        {
            QuestDone(account, QUEST_GUANFU, replies);
        }
    }

    // 0 the state, 1 a collection (one of the day's), 2 a forced one for gold
    private void Collect(Account account, int type, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerResponse p = account.Player;
        if (type == 1 && account.ImposeNum == 0)
        {
            Warn(replies, "今日征收次数已完");
            return;
        }
        if (type == 2 && !Pay(account, replies, CollectGold, 0))
        {
            return;
        }
        if (type != 0)
        {
            account.ImposeNum -= type == 1 ? 1 : 0;
            p.Money += CollectMoney;
            Changed(replies, Property.money, p.Money);
        }
        CollectResponse collect = new CollectResponse();
        collect.Type = type;
        collect.ImposeNum = account.ImposeNum;
        collect.MaxImposeNum = 3;
        collect.Money = CollectMoney;
        collect.PopularSupport = p.PlayerResources.Loyalty;
        collect.NeedGold = CollectGold;
        collect.Desc = "每次征收" + CollectMoney + "铜钱";
        collect.CdTimeResponse = Cooldown(account, Param.CD_TYPE_COLLECTION_2);
        Add(replies, Protocol.ResType_Collect, collect);
    }

    // 0 the market, 1 buy food, 2 sell food (both within the day's volume), 3 buy food at twice the price
    private void Trade(Account account, FoodRequest request, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerResponse p = account.Player;
        PlayerResourcesResponse r = p.PlayerResources;
        const int multiple = 100, maxTradeVolume = 1000;
        int n = request.Number;
        long money = (long)n * multiple / 100 * (request.Type == 3 ? 2 : 1);
        if (request.Type != 0 && n <= 0)
        {
            Warn(replies, "数量不对");
            return;
        }
        if ((request.Type == 1 || request.Type == 2) && account.TradeVolume + n > maxTradeVolume)
        {
            Warn(replies, "当前交易量已满");
            return;
        }
        if ((request.Type == 1 || request.Type == 3) && r.Food + n > r.MaxFood)
        {
            Warn(replies, "粮仓已满，无法购买");
            return;
        }
        if (request.Type == 3 && n > account.Applanet)
        {
            Warn(replies, "可购粮草不足");
            return;
        }
        if (request.Type == 2 && r.Food < n)
        {
            Warn(replies, "粮草不足");
            return;
        }
        if ((request.Type == 1 || request.Type == 3) && !Pay(account, replies, 0, money))
        {
            return;
        }
        if (request.Type == 2)
        {
            p.Money += money;
            Changed(replies, Property.money, p.Money);
        }
        if (request.Type != 0)
        {
            r.Food += request.Type == 2 ? -n : n;
            account.TradeVolume += request.Type == 3 ? 0 : n;
            account.Applanet -= request.Type == 3 ? n : 0;
            Changed(replies, Property.food, r.Food);
        }
        FoodResponse food = new FoodResponse();
        food.Multiple = multiple;
        food.TradeVolume = account.TradeVolume;
        food.MaxTradeVolume = maxTradeVolume;
        food.Applanet = account.Applanet;
        food.Market = 2;
        Add(replies, Protocol.ResType_Food, food);
    }

    // 0 the state, 1 one speed-up for gold, 2 all speed-ups left, 3 the experience taken
    private void CureWater(Account account, byte type, List<KeyValuePair<byte, TBase>> replies)
    {
        CureWaterResponse w = account.CureWater;
        if (w == null)
        {
            account.CureWater = w = new CureWaterResponse();
            w.MaxTimes = 5;
            w.Efficiency = 2;
            w.SpeedExp = 100;
            w.NeedGold = 5;
            w.SurplusTime = 3600;
            w.Exp = 120;
            w.MaxExp = 1000;
        }
        if (type == 1 || type == 2)
        {
            int times = type == 1 ? 1 : w.MaxTimes - w.Times;
            if (times <= 0 || w.Times + times > w.MaxTimes)
            {
                Warn(replies, "今日加速次数已用完");
                return;
            }
            if (!Pay(account, replies, w.NeedGold * times, 0))
            {
                return;
            }
            w.Times += times;
            w.Exp = System.Math.Min(w.MaxExp, w.Exp + w.SpeedExp * times);
        }
        else if (type == 3)
        {
            if (w.Exp == 0)
            {
                Warn(replies, "没有可领取的经验");
                return;
            }
            GainExp(account, replies, w.Exp);
            w.Exp = 0;
        }
        Add(replies, Protocol.ResType_CureWater, w);
    }

    // what the main city's HUD shows after entering the game (its quest tracker and award list come from the tasks area, its activity entry from the social area)
    private void EnterCity(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        // the buildings come first: the client opens the main city before its own city request
        // (sent once the generals list is read) would be answered behind the entering's other answers
        PlayerCityResponse city = new PlayerCityResponse();
        city.ConstructResponseList = account.Buildings;
        Add(replies, Protocol.ResType_PlayerCityList, city);
        CDTimeListResponse cds = new CDTimeListResponse();
        cds.CdTimeList = CooldownList(account);
        Add(replies, Protocol.ResType_CdTime_List, cds);
        // the function opened last: the challenge hub (the top bar's last button)
        OprationNotifyResponse opration = new OprationNotifyResponse();
        opration.Opration_id = 60090;
        opration.State = 1;
        opration.Sequence = 1;
        OprationNotifyListResponse oprations = new OprationNotifyListResponse();
        oprations.OprationNotifyList = new List<OprationNotifyResponse> { opration };
        Add(replies, Protocol.ResType_OprationNotifyList, oprations);
        ChatResponse chat = new ChatResponse();
        chat.ChatType = 1;
        chat.Content = "欢迎来到" + account.Player.ServerName;
        Add(replies, Protocol.ResType_Chat, chat);
    }
}
