// Stand-in for the game's server, country: the part of GameServer (see GameServer.cs) that answers
// the requests of the country and clan. It keeps the three countries (their treasury,
// proclamation and officers, a few rows each) and the player's place in one.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // ClanRequest.ReqType: 0 the country screen, 1 join, 2 worship, 3 proclamation, 4/5 appoint the
    // queen/chancellor, 6 donate, 7 change country, 8 the election, 9 vote, 10 stand for election.
    // 11/12 the contribution rankings (TopTypeResponse.Type 13: the country's, 14: the player's).
    private const byte CLAN_SHOW = 0, CLAN_JOIN = 1, CLAN_WORSHIP = 2, CLAN_NOTICE = 3, CLAN_DONATE = 6, CLAN_CHANGE = 7;
    private const byte CLAN_RANKING = 11, CLAN_MY_RANKING = 12, CLAN_ELECTION = 8, CLAN_VOTE = 9;

    /// <summary>What changing country costs (gold).</summary>
    private const int CHANGE_GOLD = 500;

    private static readonly string[] CountryNames = { "魏国", "蜀国", "吴国" };

    private sealed class Country
    {
        public ClanResponse Clan;
        /// <summary>The candidates of its election (ClanOfficerResponse rows with their votes).</summary>
        public List<ClanOfficerResponse> Candidates;
        /// <summary>Its officer seats (ClanRankingDetailResponse rows, Ranking 1 the highest; User_id 0 vacant).</summary>
        public List<ClanRankingDetailResponse> Seats;
        /// <summary>Its technologies (ClanKnowledgeResponse.Type 1 to 4).</summary>
        public List<ClanKnowledgeResponse> Technologies;
        /// <summary>The members' contributions: name and contribution (the player joins them).</summary>
        public List<KeyValuePair<string, int>> Members;
    }

    /// <summary>The country store's goods (StoreRequest list type 9, paid with contribution, Consume_type 3):
    /// instance id, item id, name, price.</summary>
    private static readonly object[][] CountryGoods =
    {
        new object[] { 901, 2101, "国家令牌", 10 },
        new object[] { 902, 2102, "虎符", 5000 },
    };

    /// <summary>Today's country war: attacker, defender, and its three battles (time, ClanFightTableResponse.State:
    /// 0 on now, 1 the attacker won, 2 the defender, 3 a draw).</summary>
    private const int WarAttacker = 1, WarDefender = 2;
    private static readonly object[][] WarBattles =
    {
        new object[] { "19:00-19:30", (byte)1 },
        new object[] { "19:30-20:00", (byte)2 },
        new object[] { "20:00-20:30", (byte)0 },
    };

    /// <summary>The war map: its 34 strongholds (the first nine on the attacker's road, the rest the
    /// defender's), the roads between the first nine and on from the ninth to the defender's city
    /// (id, point A, point B), and a road's time (s).</summary>
    private const int WarPoints = 34, WarRoadTime = 1;
    private static readonly int[][] WarRoads =
    {
        new[] { 1, 1, 2 }, new[] { 2, 2, 3 }, new[] { 3, 3, 4 }, new[] { 4, 4, 5 },
        new[] { 5, 5, 6 }, new[] { 6, 6, 7 }, new[] { 7, 7, 8 }, new[] { 8, 8, 9 }, new[] { 9, 9, 19 },
    };

    /// <summary>The defender's city (ClanFightPointResponse.FunctionTypte 4) and its hit points: each time the
    /// player reaches it, it strikes the city with its formation's attack; the city fallen, the war ends,
    /// the attacker wins WarWinMoney, and the player's war starts over from its camp.</summary>
    private const short WarCity = 19;
    private const int WarCityHp = 100, WarWinMoney = 5000;

    /// <summary>The enemy's garrison in stronghold WarFront of the attacker's road, fought one by one; the
    /// last is its keeper, who fights as the stronghold's boss once the others are beaten.</summary>
    private const short WarFront = 2, WarReviveTime = 30;
    private const int WarReviveGold = 10;
    private static readonly GeneralResponse[] WarGarrison =
    {
        Enemy(3101, "蜀军斥候", 4, 5, 300, 60, 10),
        Enemy(3102, "蜀军校尉", 4, 30, 20000, 900, 300),
    };

    /// <summary>The war's inspire (request 96 type 2): its price in gold, and the attack each adds (%).</summary>
    private const int WarInspireGold = 50, WarInspireStep = 10;

    private List<Country> countries;

    private partial class Account
    {
        /// <summary>The player's country (0: none yet), its contribution, and whether it worshipped today.</summary>
        public int Clan;
        public int Contribute;
        public bool Worshipped;
        /// <summary>Whether it voted in this election.</summary>
        public bool Voted;
        /// <summary>Its stronghold on the war map (0: not on the map yet), its hit points there (0: not
        /// counted yet), and whether it took the stronghold the enemy holds.</summary>
        public short WarPoint;
        public int WarHp;
        public bool WarTaken;
        /// <summary>The garrison it beat in this war, and who beat it last (null: alive).</summary>
        public int WarKills;
        public GeneralResponse WarKiller;
        /// <summary>How often each of the garrison (by id) beat it.</summary>
        public Dictionary<int, int> WarBeaten = new Dictionary<int, int>();
        /// <summary>The hit points the defender's city lost to the player.</summary>
        public int WarCityHurt;
        /// <summary>The attack its inspires in this war add (%).</summary>
        public int WarInspire;
    }

    private void AnswerCountry(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (countries == null)
        {
            countries = new List<Country>();
            for (int i = 0; i < CountryNames.Length; i++)
            {
                countries.Add(NewCountry(i + 1));
            }
        }
        switch (type)
        {
            case 92:
                Clan((ClanRequest)request, account, replies);
                break;
            case 59:
                CountryStore((StoreRequest)request, account, replies);
                break;
            case 45:
                if (((ActivityRequest)request).Type == 6)
                {
                    WarNotice(account, replies);
                }
                break;
            case 96:
                War((ClanFightRequest)request, account, replies);
                break;
            case 93:
                Arena((ClanRankingRequest)request, account, replies);
                break;
            case 94:
                Research((ClanKnowledgeRequest)request, account, replies);
                break;
        }
    }

    private Country NewCountry(int id)
    {
        ClanResponse clan = new ClanResponse();
        clan.Clan_id = id;
        clan.Clan_name = CountryNames[id - 1];
        clan.Treasury_money = 50000 * id;
        clan.Worship_num = 10 * id;
        clan.Notice = CountryNames[id - 1] + "子民，同心协力，共图大业！";
        clan.Icon = id;
        clan.Rule_days = 3 + id;
        clan.OfficerList = new List<ClanOfficerResponse>
        {
            Officer(0, "国王", (int)Others[id - 1][0], (string)Others[id - 1][1], (int)Others[id - 1][3]),
            Officer(1, "王后", 0, "", 0),
            Officer(2, "丞相", (int)Others[id % Others.Length][0], (string)Others[id % Others.Length][1], 1),
            Officer(3, "大将军", 0, "", 0),
            Officer(3, "骠骑将军", 0, "", 0),
        };
        Country country = new Country();
        country.Clan = clan;
        country.Candidates = new List<ClanOfficerResponse>
        {
            Candidate((int)Others[id - 1][0], (string)Others[id - 1][1], 12 * id, 20, "愿与诸位共图霸业！"),
            Candidate((int)Others[id % Others.Length][0], (string)Others[id % Others.Length][1], 7 * id, 30, "选我，国库充盈！"),
        };
        country.Seats = new List<ClanRankingDetailResponse>
        {
            Seat(id, 1, "大司马", "每日俸禄：银币3000", (int)Others[id - 1][0], (string)Others[id - 1][1]),
            Seat(id, 2, "卫将军", "每日俸禄：银币2000", (int)Others[id % Others.Length][0], (string)Others[id % Others.Length][1]),
            Seat(id, 3, "偏将军", "每日俸禄：银币1000", 0, "虚位以待"),
        };
        country.Technologies = new List<ClanKnowledgeResponse>
        {
            Technology(1, "农业", "粮食产量+5%", 2, 1, 10000),
            Technology(2, "兵法", "武将攻击+3%", 5, 1, 20000),
            Technology(3, "城防", "城防+10%", 0, 1, 500000),
            Technology(4, "商业", "银币产量+5%", 0, 0, 30000),
        };
        country.Members = new List<KeyValuePair<string, int>>
        {
            new KeyValuePair<string, int>((string)Others[id - 1][1], 800 * id),
            new KeyValuePair<string, int>((string)Others[id % Others.Length][1], 300 * id),
        };
        return country;
    }

    private static ClanOfficerResponse Officer(byte place, string office, int userId, string name, int sex)
    {
        ClanOfficerResponse officer = new ClanOfficerResponse();
        officer.ReqType = place;
        officer.Officer_name = office;
        officer.Officer_name2 = "";
        officer.User_id = userId;
        officer.User_name = userId == 0 ? "虚位以待" : name;
        officer.Sex = sex;
        officer.Manifesto = "";
        return officer;
    }

    private void Clan(ClanRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        Country chosen = request.Clan_id >= 1 && request.Clan_id <= countries.Count ? countries[request.Clan_id - 1] : null;
        switch (request.ReqType)
        {
            case CLAN_SHOW:
                if (account.Clan == 0)
                {
                    ClanInviteListResponse invite = new ClanInviteListResponse();
                    invite.ListClan = new List<ClanInviteResponse>();
                    foreach (Country c in countries)
                    {
                        ClanInviteResponse row = new ClanInviteResponse();
                        row.Clan_id = c.Clan.Clan_id;
                        row.Award = "加入" + c.Clan.Clan_name + "奖励：银币" + 1000 * c.Clan.Clan_id;
                        row.Recommend = c.Clan.Clan_id == countries.Count ? 1 : 0;
                        invite.ListClan.Add(row);
                    }
                    Add(replies, Protocol.ResType_ClanInviteList, invite);
                    return;
                }
                break;
            case CLAN_JOIN:
            case CLAN_CHANGE:
                if (chosen == null || chosen.Clan.Clan_id == account.Clan)
                {
                    Warn(replies, chosen == null ? "该国家不存在" : "你已是该国子民");
                    return;
                }
                if (request.ReqType == CLAN_JOIN && account.Clan != 0)
                {
                    Warn(replies, "你已加入国家");
                    return;
                }
                if (request.ReqType == CLAN_CHANGE && !Pay(account, replies, CHANGE_GOLD, 0))
                {
                    return;
                }
                if (request.ReqType == CLAN_JOIN)
                {
                    account.Player.Money += 1000 * chosen.Clan.Clan_id;
                    Changed(replies, Property.money, account.Player.Money);
                }
                account.Clan = chosen.Clan.Clan_id;
                account.Player.Clan = account.Clan;
                account.Contribute = 0;
                Changed(replies, Property.clan, account.Clan);
                Changed(replies, Property.contribute, 0);
                break;
            case CLAN_WORSHIP:
                if (account.Clan == 0 || account.Worshipped)
                {
                    Warn(replies, account.Clan == 0 ? "请先加入国家" : "今日已膜拜");
                    return;
                }
                account.Worshipped = true;
                Country mine = countries[account.Clan - 1];
                mine.Clan.Worship_num++;
                Add(replies, Protocol.ResType_ClanRes, mine.Clan);
                return;
            case CLAN_NOTICE:
            case CLAN_NOTICE + 1:
            case CLAN_NOTICE + 2:
                Warn(replies, "国王才能进行此操作!");
                return;
            case CLAN_DONATE:
                Donate(request, account, replies);
                return;
            case CLAN_ELECTION:
            case CLAN_VOTE:
                Vote(request, account, replies);
                return;
            case CLAN_RANKING:
            case CLAN_MY_RANKING:
                Ranking(request.ReqType, account, replies);
                return;
            default:
                return;
        }
        ClanListResponse list = new ClanListResponse();
        list.ClanList = countries.ConvertAll(c => c.Clan);
        list.VoteMsg = "官员选举：每周日20点";
        list.IsWorship = account.Worshipped;
        list.IsNotice = false;
        Add(replies, Protocol.ResType_ClanList, list);
    }

    /// <summary>A donation to the treasury: 100 money or a tenth of a gold make one contribution.</summary>
    private void Donate(ClanRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Clan == 0 || request.Donate_money < 0 || request.Donate_gold < 0 || request.Donate_money + request.Donate_gold == 0)
        {
            Warn(replies, account.Clan == 0 ? "请先加入国家" : "请选择捐献数额");
            return;
        }
        if (!Pay(account, replies, request.Donate_gold, request.Donate_money))
        {
            return;
        }
        Country mine = countries[account.Clan - 1];
        mine.Clan.Treasury_money += request.Donate_money + request.Donate_gold * 100;
        account.Contribute += request.Donate_money / 100 + request.Donate_gold * 10;
        Changed(replies, Property.contribute, account.Contribute);
        Add(replies, Protocol.ResType_ClanRes, mine.Clan);
        Warn(replies, "捐献成功，贡献+" + (request.Donate_money / 100 + request.Donate_gold * 10));
    }

    /// <summary>The contribution rankings of the player's country: all of it, or where the player stands.</summary>
    private void Ranking(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Clan == 0)
        {
            Warn(replies, "请先加入国家");
            return;
        }
        List<KeyValuePair<string, int>> members = new List<KeyValuePair<string, int>>(countries[account.Clan - 1].Members);
        members.Add(new KeyValuePair<string, int>(account.Player.UserName, account.Contribute));
        members.Sort((a, b) => b.Value.CompareTo(a.Value));
        TopTypeResponse top = new TopTypeResponse();
        top.Type = (byte)(type + 2);
        top.Type_name = type == CLAN_RANKING ? "贡献榜排名" : "个人贡献榜";
        top.Type_value = "贡献";
        top.Top = new List<TopPlayerResponse>();
        for (int i = 0; i < members.Count; i++)
        {
            if (type == CLAN_MY_RANKING && members[i].Key != account.Player.UserName)
            {
                continue;
            }
            TopPlayerResponse row = new TopPlayerResponse();
            row.Top_id = i + 1;
            row.User_name = members[i].Key;
            row.Top_name = members[i].Value.ToString();
            top.Top.Add(row);
        }
        Add(replies, Protocol.ResType_TopType, top);
    }

    private static ClanKnowledgeResponse Technology(int type, string name, string intro, int level, int open, int consume)
    {
        ClanKnowledgeResponse t = new ClanKnowledgeResponse();
        t.Id = type;
        t.Type = type;
        t.Name = name;
        t.PropertyIntro = intro;
        t.Lvl = level;
        t.NextLvl = level + 1;
        t.MaxLvl = 5;
        t.OptOpen = open;
        t.Consume = consume;
        t.Icon = type;
        t.SysUpgradeTime = 30;
        t.CurUpgradeTime = -1;
        t.Treasury_money_speed = 0;
        t.Gold_speed = 10;
        return t;
    }

    /// <summary>Request 94 by its ReqType: 0 the list, 1 invest (a level, from the treasury), 2 develop
    /// (a level past the top, 30 minutes), 3 speed the development up (gold).</summary>
    private void Research(ClanKnowledgeRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Clan == 0)
        {
            Warn(replies, "请先加入国家");
            return;
        }
        Country mine = countries[account.Clan - 1];
        ClanKnowledgeResponse t = mine.Technologies.Find(k => k.Type == request.KnowLedgeType);
        if (request.ReqType == 0)
        {
            PlayerClanKnowledgeResponse list = new PlayerClanKnowledgeResponse();
            list.ClanKnowledgeResponseList = mine.Technologies;
            list.SpeedUseTime = 30 * 60;
            Add(replies, Protocol.ResType_PlayerClanKnowledgeList, list);
            return;
        }
        if (t == null || t.OptOpen == 0)
        {
            Warn(replies, "该科技尚未开放");
            return;
        }
        if (request.ReqType == 1 || request.ReqType == 2)
        {
            if (request.ReqType == 1 ? t.Lvl >= t.MaxLvl : t.Lvl < t.MaxLvl || t.CurUpgradeTime != -1)
            {
                Warn(replies, request.ReqType == 1 ? "该科技已满级" : "该科技不能研发");
                return;
            }
            if (mine.Clan.Treasury_money < t.Consume)
            {
                Warn(replies, "国库资源不足");
                return;
            }
            mine.Clan.Treasury_money -= t.Consume;
            if (request.ReqType == 1)
            {
                t.Lvl++;
                t.NextLvl = t.Lvl + 1;
                ClanKnowledgeUpgradeResponse upgrade = new ClanKnowledgeUpgradeResponse();
                upgrade.ClanKnowledge = t;
                Add(replies, Protocol.ResType_PlayerClanKnowledgeUpgrade, upgrade);
            }
            else
            {
                t.CurUpgradeTime = t.SysUpgradeTime * 60;
                ClanKnowledgeRDResponse develop = new ClanKnowledgeRDResponse();
                develop.ClanKnowledge = t;
                Add(replies, Protocol.ResType_PlayerClanKnowledgeRandomDevelop, develop);
            }
            Add(replies, Protocol.ResType_ClanRes, mine.Clan);
            return;
        }
        if (request.ReqType == 3)
        {
            if (t.CurUpgradeTime <= 0)
            {
                Warn(replies, "该科技不在研发中");
                return;
            }
            if (!Pay(account, replies, t.Gold_speed, 0))
            {
                return;
            }
            t.CurUpgradeTime = System.Math.Max(0, t.CurUpgradeTime - 30 * 60);
            ClanKnowledgeSpeedResponse speed = new ClanKnowledgeSpeedResponse();
            speed.ClanKnowledgeResponseList = mine.Technologies;
            speed.ClanKnowledge = t;
            Add(replies, Protocol.ResType_PlayerClanKnowledgeDevelopSpeed, speed);
        }
    }

    /// <summary>Request 59 of the country store (the shop's part answers the other stores): the list
    /// (type 9) and a purchase (type 2) of its goods.</summary>
    private void CountryStore(StoreRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        object[] row = System.Array.Find(CountryGoods, g => (int)g[0] == request.InstanceID);
        if (request.Type != 9 && (request.Type != 2 || row == null))
        {
            return;
        }
        if (request.Type == 9)
        {
            StoreListResponse list = new StoreListResponse();
            list.List_type = 9;
            list.ListStore = new List<StoreResponse>(System.Array.ConvertAll(CountryGoods, CountryGood));
            Add(replies, Protocol.ResType_StoreListResponse, list);
            return;
        }
        StoreResponse good = CountryGood(row);
        if (request.Num < 1 || account.Clan == 0 || account.Contribute < good.Consume * request.Num)
        {
            Warn(replies, request.Num < 1 ? "请选择购买数量" : account.Clan == 0 ? "请先加入国家" : "贡献不足");
            return;
        }
        account.Contribute -= good.Consume * request.Num;
        Changed(replies, Property.contribute, account.Contribute);
        PutInBag(account, replies, good.ItemDetail, request.Num);
        Add(replies, Protocol.ResType_StoreUsingResponse, good);
    }

    private static StoreResponse CountryGood(object[] row)
    {
        ItemDetailResponse item = new ItemDetailResponse();
        item.ItemId = (int)row[1];
        item.InstanceID = (int)row[1];
        item.GoodsName = (string)row[2];
        item.IconID = (int)row[1];
        item.Type = 2;
        item.Description = (string)row[2] + "，国家商店出售的物品。";
        item.Price = (int)row[3];
        StoreResponse good = new StoreResponse();
        good.InstanceID = (int)row[0];
        good.ItemDetail = item;
        good.Consume_type = 3;
        good.Consume = (int)row[3];
        return good;
    }

    private static ClanOfficerResponse Candidate(int userId, string name, int votes, int award, string manifesto)
    {
        ClanOfficerResponse c = Officer(0, "国王", userId, name, 1);
        c.Vote_num = votes;
        c.Vote_contribute = award;
        c.Contribute = votes * 100;
        c.Manifesto = manifesto;
        c.Image = 1;
        return c;
    }

    /// <summary>The election of the player's country (8), and a vote (9, Clan_id the candidate's user id),
    /// which earns the voter the candidate's contribution award.</summary>
    private void Vote(ClanRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Clan == 0)
        {
            Warn(replies, "请先加入国家");
            return;
        }
        Country mine = countries[account.Clan - 1];
        if (request.ReqType == CLAN_VOTE)
        {
            ClanOfficerResponse c = mine.Candidates.Find(o => o.User_id == request.Clan_id);
            if (c == null || account.Voted)
            {
                Warn(replies, c == null ? "该候选人不存在" : "你已投过票");
                return;
            }
            account.Voted = true;
            c.Vote_num++;
            account.Contribute += c.Vote_contribute;
            Changed(replies, Property.contribute, account.Contribute);
        }
        ClanVoteListResponse list = new ClanVoteListResponse();
        list.OfficerList = new List<ClanOfficerResponse>(mine.Candidates);
        list.IsVote = account.Voted;
        Add(replies, Protocol.ResType_ClanVoteList, list);
    }

    private static ClanRankingDetailResponse Seat(int clanId, int ranking, string office, string salary, int userId, string name)
    {
        ClanRankingDetailResponse seat = new ClanRankingDetailResponse();
        seat.Clan_id = clanId;
        seat.Ranking = ranking;
        seat.Clan_ranking_id = clanId * 100 + ranking;
        seat.Clan_ranking_name = office;
        seat.Salary = salary;
        seat.User_id = userId;
        seat.Name = name;
        seat.Image = 1;
        return seat;
    }

    /// <summary>Request 93 by its Type: 0 a country's officer seats, 2 one seat, 1 take it: a vacant seat is
    /// the player's at once, a held one through a fight with its holder (the player's old seat is left vacant).</summary>
    private void Arena(ClanRankingRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        Country country = request.Clan_id >= 1 && request.Clan_id <= countries.Count ? countries[request.Clan_id - 1] : null;
        ClanRankingDetailResponse seat = country == null ? null : country.Seats.Find(r => r.Clan_ranking_id == request.Clan_ranking_id);
        if (country == null || (request.Type != 0 && seat == null))
        {
            Warn(replies, "该官职不存在");
            return;
        }
        ClanRankingListResponse list = new ClanRankingListResponse();
        list.Clan_id = country.Clan.Clan_id;
        if (request.Type == 2)
        {
            Add(replies, Protocol.ResType_ClanRankingDetail, seat);
            return;
        }
        if (request.Type == 1)
        {
            if (account.Clan != country.Clan.Clan_id || seat.User_id == account.Player.User_id)
            {
                Warn(replies, account.Clan != country.Clan.Clan_id ? "只能挑战本国官职" : "你已担任该官职");
                return;
            }
            if (seat.User_id != 0)
            {
                GeneralResponse holder = Enemy(3000 + seat.Ranking, seat.Name, 4, (short)(40 - 10 * seat.Ranking), 6000 / seat.Ranking, 400 / seat.Ranking, 150 / seat.Ranking);
                PlayerFightResponse fight = Fight(account, seat.Name, new List<GeneralResponse> { holder });
                SendFight(replies, fight);
                if (!fight.IsSucc)
                {
                    return;
                }
            }
            foreach (ClanRankingDetailResponse old in country.Seats)
            {
                if (old.User_id == account.Player.User_id)
                {
                    old.User_id = 0;
                    old.Name = "虚位以待";
                }
            }
            seat.User_id = account.Player.User_id;
            seat.Name = account.Player.UserName;
            Changed(replies, Property.clan_ranking_id, seat.Clan_ranking_id);
        }
        ClanRankingDetailResponse mine = country.Seats.Find(r => r.User_id == account.Player.User_id);
        list.Award_msg = mine == null ? "你当前没有官职" : "你当前的官职：" + mine.Clan_ranking_name + "，" + mine.Salary;
        list.ListRanking = country.Seats;
        Add(replies, Protocol.ResType_ClanRankingList, list);
    }

    /// <summary>Request 45 (6): the notice of today's war, its battles and their outcome.</summary>
    private void WarNotice(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Clan == 0)
        {
            Warn(replies, "请先加入国家");
            return;
        }
        ClanFightEnterInterfaceResponse notice = new ClanFightEnterInterfaceResponse();
        notice.AttackClan = WarAttacker;
        notice.DefendClan = WarDefender;
        notice.ClanFightDesc = CountryNames[WarAttacker - 1] + "进攻" + CountryNames[WarDefender - 1] + "，每晚三场战役";
        notice.ButtonDesc = "进入国战";
        notice.ClanFightTableResponseList = new List<ClanFightTableResponse>();
        for (int i = 0; i < WarBattles.Length; i++)
        {
            ClanFightTableResponse battle = new ClanFightTableResponse();
            battle.FightIndex = i + 1;
            battle.FightTime = (string)WarBattles[i][0];
            battle.State = (byte)WarBattles[i][1];
            notice.ClanFightTableResponseList.Add(battle);
        }
        Add(replies, Protocol.ResType_ClanFightEnterInterface, notice);
    }

    /// <summary>Request 96 by its ReqType: 0 entering the war (a battle on now, a country at war): the map;
    /// 1 a move along a road to the next stronghold; 2 an inspire, for gold (the player's bonus); 9 leaving the map.</summary>
    private void War(ClanFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.ReqType == 0)
        {
            if (account.Clan != WarAttacker && account.Clan != WarDefender)
            {
                Warn(replies, "你的国家今日没有国战");
                return;
            }
            if (System.Array.Find(WarBattles, b => (byte)b[1] == 0) == null)
            {
                Warn(replies, "今日国战已结束");
                return;
            }
            account.WarKiller = null;
            if (account.WarPoint == 0)
            {
                account.WarPoint = (short)(account.Clan == WarAttacker ? 1 : WarPoints);
            }
            Add(replies, Protocol.ResType_ClanfightMap, WarMap(account));
            return;
        }
        if (request.ReqType == 1)
        {
            int[] road = System.Array.Find(WarRoads, r => (r[1] == account.WarPoint && r[2] == request.TargetPointId) || (r[2] == account.WarPoint && r[1] == request.TargetPointId));
            if (road == null)
            {
                Warn(replies, "不能到达!");
                return;
            }
            Add(replies, Protocol.ResType_ClanfightResponse, WarMove(account, Seat(account.WarPoint, true), Seat((short)road[0], false), 0));
            account.WarPoint = request.TargetPointId;
            Add(replies, Protocol.ResType_ClanfightResponse, WarMove(account, Seat((short)road[0], false), Seat(account.WarPoint, true), WarRoadTime));
            if (account.WarPoint == WarFront && !account.WarTaken)
            {
                // the player's own stronghold first (the client applies moves a few frames late), so
                // that the battle shown is known as the one it stands in
                Add(replies, Protocol.Res_ClanFightPlayerSelfResponse, WarSelf(account, 0));
                Add(replies, Protocol.ResType_ClanfightPoint, WarStronghold(account, WarFront));
            }
            if (account.WarPoint == WarCity)
            {
                account.Generals.FindAll(g => g.Cell < 9).ForEach(g => account.WarCityHurt += g.AdvProp.PhysicsAttack);
            }
            Add(replies, Protocol.ResType_ClanfightResponse, WarScore(account));
            if (account.WarCityHurt >= WarCityHp)
            {
                WarEnd(account, replies);
            }
            return;
        }
        if (request.ReqType == 2 && Pay(account, replies, WarInspireGold, 0))
        {
            account.WarInspire += WarInspireStep;
            ClanFightPlayerSelfResponse inspired = new ClanFightPlayerSelfResponse();
            inspired.Player_inspire = "鼓舞：攻击+" + account.WarInspire + "%";
            Add(replies, Protocol.Res_ClanFightPlayerSelfResponse, inspired);
        }
        if (request.ReqType == 6)
        {
            WarRanking(request.Ranking_type, account, replies);
        }
        if (request.ReqType == 12)
        {
            WarBattle(request, account, replies);
        }
        if (request.ReqType == 4)
        {
            WarSkills(request, account, replies);
        }
        if (request.ReqType == 13 && account.WarKiller != null)
        {
            Add(replies, Protocol.Res_ClanFightPlayerSelfResponse, WarDead(account));
        }
        if (request.ReqType == 11 && account.WarKiller != null && Pay(account, replies, WarReviveGold, 0))
        {
            account.WarKiller = null;
            Add(replies, Protocol.Res_ClanFightPlayerSelfResponse, WarSelf(account, 0));
        }
    }

    /// <summary>The war's skills, bought in the camp with morale: id, name, morale, what it does.</summary>
    private static readonly object[][] WarSkillRows =
    {
        new object[] { 1, "火攻", 20, "对据点内敌军造成伤害" },
        new object[] { 2, "鼓舞", 10, "己方攻击+10%，持续60秒" },
    };

    /// <summary>Request 4, the camp's skills (ClanFightResponse.Type 7), for a player that stands in its camp.</summary>
    private void WarSkills(ClanFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.TargetPointId != account.WarPoint || request.TargetPointId != (account.Clan == WarAttacker ? 1 : WarPoints))
        {
            Warn(replies, "只能在本方大营使用技能");
            return;
        }
        ClanFightPlayerBuffListResponse list = new ClanFightPlayerBuffListResponse();
        list.BuffList = new List<ClanFightPlayerBuffResponse>();
        foreach (object[] row in WarSkillRows)
        {
            ClanFightPlayerBuffResponse skill = new ClanFightPlayerBuffResponse();
            skill.Id = (int)row[0];
            skill.Icon = (int)row[0];
            skill.BuffName = (string)row[1];
            skill.Energy = (int)row[2];
            skill.Detail = (string)row[3];
            skill.MaxTime = 60;
            skill.RemainingTime = 0;
            list.BuffList.Add(skill);
        }
        ClanFightResponse skills = new ClanFightResponse();
        skills.Type = 7;
        skills.ClanFightPlayerBuffListResponse = list;
        Add(replies, Protocol.ResType_ClanfightResponse, skills);
    }

    private static ClanFightPlayerResponse WarPlayer(int uid, string name, int group)
    {
        ClanFightPlayerResponse player = new ClanFightPlayerResponse();
        player.Uid = uid;
        player.PlayerName = name;
        player.Group = group;
        return player;
    }

    /// <summary>Request 12, the battle in the player's stronghold: the two lines (ClanFightResponse2.Type 2),
    /// then a duel with each of the garrison (Type 1; the keeper's, the boss's, Type 3) until the player
    /// falls; its hit points are its formation's, a duel fought through Fight. All beaten, the stronghold
    /// is the attacker's.</summary>
    private void WarBattle(ClanFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.TargetPointId != account.WarPoint || account.WarPoint != WarFront || account.WarTaken)
        {
            Warn(replies, "该据点没有战斗");
            return;
        }
        ClanfightPointInsideResponse inside = new ClanfightPointInsideResponse();
        inside.TargetPointId = WarFront;
        inside.AttackPlayerList = new List<ClanFightPlayerResponse> { WarPlayer(account.Player.User_id, account.Player.UserName, 1) };
        inside.DefendPlayerList = new List<ClanFightPlayerResponse>();
        for (int i = 0; i < WarGarrison.Length - 1; i++)
        {
            inside.DefendPlayerList.Add(WarPlayer(WarGarrison[i].General_id, WarGarrison[i].Name, 2));
        }
        ClanFightResponse2 lines = new ClanFightResponse2();
        lines.Type = 2;
        lines.ClanfightPointInsideResponse = inside;
        Add(replies, Protocol.ResType_ClanfightResponse2, lines);
        int kills = 0;
        foreach (GeneralResponse g in WarGarrison)
        {
            bool won = Fight(account, g.Name, new List<GeneralResponse> { g }).IsSucc;
            ClanFightSimpleFightDataResponse duel = new ClanFightSimpleFightDataResponse();
            duel.FightSeat = Seat(WarFront, true);
            duel.AttackerId = account.Player.User_id;
            duel.DefendId = g.General_id;
            duel.DefendIdName = g.Name;
            duel.Winner = won ? 0 : 1;
            duel.WinnerKillNum = won ? ++kills : 1;
            duel.AttackerMaxHp = duel.AttackerStartHp = account.WarHp;
            account.WarHp = won ? System.Math.Max(1, account.WarHp - g.AdvProp.PhysicsAttack) : 0;
            duel.AttackerEndHp = account.WarHp;
            duel.DefendMaxHp = duel.DefendStartHp = g.AdvProp.MaxHp;
            duel.DefendEndHp = won ? 0 : g.AdvProp.MaxHp;
            ClanFightResponse2 report = new ClanFightResponse2();
            if (g == WarGarrison[WarGarrison.Length - 1])
            {
                report.Type = 3;
                report.MonsterFightResponse = duel;
            }
            else
            {
                report.Type = 1;
                report.FightResponse = duel;
            }
            Add(replies, Protocol.ResType_ClanfightResponse2, report);
            if (!won)
            {
                account.WarKiller = g;
                account.WarBeaten[g.General_id] = WarBeatenBy(account, g) + 1;
                break;
            }
        }
        account.WarKills += kills;
        Add(replies, Protocol.ResType_ClanfightResponse, WarScore(account));
        account.WarTaken = account.WarHp > 0;
        if (!account.WarTaken)
        {
            // fallen: back to the camp, to revive there
            account.WarPoint = 1;
            Add(replies, Protocol.Res_ClanFightPlayerSelfResponse, WarDead(account));
        }
        else
        {
            Add(replies, Protocol.ResType_ClanfightPoint, WarStronghold(account, WarFront));
        }
    }

    private static ClanFightSeatResponse Seat(short id, bool isPoint)
    {
        ClanFightSeatResponse seat = new ClanFightSeatResponse();
        seat.SeatId = id;
        seat.IsPoint = isPoint;
        return seat;
    }

    /// <summary>A step of the player's move (ClanFightResponse.Type 1): onto the road, or off it onto the point.</summary>
    private static ClanFightResponse WarMove(Account account, ClanFightSeatResponse from, ClanFightSeatResponse to, int time)
    {
        ClanFightPlayerResponse player = new ClanFightPlayerResponse();
        player.PlayerName = account.Player.UserName;
        player.Uid = account.Player.User_id;
        player.Icon = account.Player.Icon;
        player.Group = account.Clan == WarAttacker ? 1 : 2;
        player.AlreadyWayTime = time;
        ClanFightPlayerMoveResponse move = new ClanFightPlayerMoveResponse();
        move.PlayerResponse = player;
        move.SourceSeat = from;
        move.TargetSeat = to;
        ClanFightResponse step = new ClanFightResponse();
        step.Type = 1;
        step.Time_diff = time;
        step.PlayerMoveResponse = move;
        return step;
    }

    private ClanFightMapResponse WarMap(Account account)
    {
        ClanFightMapResponse map = new ClanFightMapResponse();
        map.AttackClanId = WarAttacker;
        map.DefendClanId = WarDefender;
        map.AttackRevivePoint = 0;
        map.DefendRevivePoint = WarPoints - 1;
        map.Revive_gold = WarReviveGold;
        map.Re_type = 0;
        map.Count_down = 30 * 60;
        map.ClanFightMapPointList = new List<ClanFightPointResponse>();
        for (short id = 1; id <= WarPoints; id++)
        {
            map.ClanFightMapPointList.Add(WarStronghold(account, id));
        }
        map.ClanFightWayList = new List<ClanFightWaytResponse>();
        foreach (int[] r in WarRoads)
        {
            ClanFightWaytResponse way = new ClanFightWaytResponse();
            way.Id = r[0];
            way.PointA = (short)r[1];
            way.PointB = (short)r[2];
            way.WayTime = WarRoadTime;
            way.TwoWay = true;
            way.WayName = "道路" + r[0];
            map.ClanFightWayList.Add(way);
        }
        map.ClanFightPlayerSelfResponse = WarSelf(account, 0);
        return map;
    }

    /// <summary>How often the garrison's member beat the player.</summary>
    private static int WarBeatenBy(Account account, GeneralResponse g)
    {
        int times;
        return account.WarBeaten.TryGetValue(g.General_id, out times) ? times : 0;
    }

    /// <summary>The war's score (ClanFightResponse.Type 9): ten a minute for each stronghold a side holds
    /// (its camp not counted), five contribution for each of the garrison the player beat; the defenders'
    /// best the one of the garrison that beat the player most often (none before a fight).</summary>
    private static ClanFightResponse WarScore(Account account)
    {
        int attack = 0;
        for (short id = 2; id < WarPoints; id++)
        {
            attack += WarStronghold(account, id).Group == 1 ? 1 : 0;
        }
        ClanfightPartScoreResponse score = new ClanfightPartScoreResponse();
        score.AttackMaxKillNumName = account.Player.UserName;
        score.AttackMaxKillNum = account.WarKills;
        GeneralResponse best = null;
        foreach (GeneralResponse g in WarGarrison)
        {
            if (WarBeatenBy(account, g) > 0 && (best == null || WarBeatenBy(account, g) > WarBeatenBy(account, best)))
            {
                best = g;
            }
        }
        if (best != null)
        {
            score.DefendMaxKillNumName = best.Name;
            score.DefendMaxKillNum = WarBeatenBy(account, best);
        }
        score.AttackScore = attack * 10;
        score.DefendScore = (WarPoints - 2 - attack) * 10;
        score.AttackContribute = score.Contribute = account.WarKills * 5;
        score.Win_money = WarWinMoney;
        score.Draw_money = 2000;
        score.ScoreSource = "每占领一个据点，每分钟积分+10";
        score.DefendMaxHp = WarCityHp;
        score.DefendHp = System.Math.Max(0, WarCityHp - account.WarCityHurt);
        ClanFightResponse step = new ClanFightResponse();
        step.Type = 9;
        step.ClanfightPartScoreResponse = score;
        return step;
    }

    /// <summary>The fallen player (request 12, and 13 on leaving the battle): who beat it, and its revive time.</summary>
    private static ClanFightPlayerSelfResponse WarDead(Account account)
    {
        ClanFightPlayerSelfResponse self = WarSelf(account, WarReviveTime);
        self.Killer_name = account.WarKiller.Name;
        self.Killer_hp = self.Killer_max_hp = account.WarKiller.AdvProp.MaxHp;
        self.Killer_icon = account.WarKiller.Icon;
        return self;
    }

    /// <summary>A stronghold of the war map: whose it is, and whether a battle burns in it.</summary>
    private static ClanFightPointResponse WarStronghold(Account account, short id)
    {
        ClanFightPointResponse point = new ClanFightPointResponse();
        point.Id = id;
        point.PointName = (id == 1 ? "魏营" : id == WarPoints ? "蜀营" : id == WarCity ? "蜀城" : "据点") + id;
        point.Group = id <= 9 && (id != WarFront || account.WarTaken) ? 1 : 2;
        point.FunctionTypte = id == 1 ? 1 : id == WarPoints ? 2 : id == WarCity ? 4 : 0;
        point.Lvl = 1;
        point.MaxExp = 100;
        point.PointScoreRate = "每分钟积分+" + id;
        point.Description = "国战据点";
        point.FireEffect = id == WarFront && !account.WarTaken;
        return point;
    }

    /// <summary>The player on the map: its stronghold and hit points, and the seconds before it revives
    /// (0: alive; a revive now costs WarReviveGold).</summary>
    private static ClanFightPlayerSelfResponse WarSelf(Account account, short reviveTime)
    {
        int maxHp = 0;
        account.Generals.FindAll(g => g.Cell < 9).ForEach(g => maxHp += g.AdvProp.MaxHp);
        account.WarHp = reviveTime > 0 ? 0 : account.WarHp == 0 ? maxHp : account.WarHp;
        ClanFightPlayerSelfResponse self = new ClanFightPlayerSelfResponse();
        self.ClanFightSeatResponse = Seat(account.WarPoint, true);
        self.Group = account.Clan == WarAttacker ? 1 : 2;
        self.Max_hp = maxHp;
        self.Hp = account.WarHp;
        self.ReviveCountdown = reviveTime;
        self.Clan_ranking_id = 1;
        self.Player_inspire = "鼓舞：攻击+" + account.WarInspire + "%";
        self.Dead_inspire = "死亡鼓舞：0";
        return self;
    }

    /// <summary>The defender's city fallen: the war's end and its rewards (ClanFightResponse2.Type 5), paid
    /// to the player; its war starts over from the camp.</summary>
    private void WarEnd(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ClanFightEndAwardResponse award = new ClanFightEndAwardResponse();
        award.Clan_id = WarAttacker;
        award.Max_killer_name = account.Player.UserName;
        award.Max_killer_num = account.WarKills;
        award.Max_killer_icon = account.Player.Icon;
        award.Self_max_killer = award.Self_killer_num = account.WarKills;
        award.ResourceList = new List<ResourceResponse> { WarAward(1, "银币", WarWinMoney), WarAward(0, "贡献", account.WarKills * 5) };
        account.Player.Money += WarWinMoney;
        account.Contribute += account.WarKills * 5;
        Changed(replies, Property.money, account.Player.Money);
        Changed(replies, Property.contribute, account.Contribute);
        ClanFightResponse2 end = new ClanFightResponse2();
        end.Type = 5;
        end.EndAward = award;
        Add(replies, Protocol.ResType_ClanfightResponse2, end);
        account.WarPoint = 0;
        account.WarCityHurt = 0;
        account.WarInspire = 0;
    }

    private static ResourceResponse WarAward(byte type, string name, int num)
    {
        ResourceResponse award = new ResourceResponse();
        award.Type = type;
        award.Resource = name;
        award.Num = num;
        return award;
    }

    /// <summary>Request 6, the war's ranking of a country (ClanFightResponse.Type 2): the player in its own,
    /// the garrison in the defender's (their kills the times each beat the player, as the score has it), by contribution.</summary>
    private void WarRanking(byte clan, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ClanFightRankingListResponse list = new ClanFightRankingListResponse();
        list.Type = clan;
        list.PlayerList = new List<ClanFightRankingResponse>();
        if (clan == account.Clan)
        {
            list.PlayerList.Add(WarRanked(account.Player.User_id, account.Player.UserName, account.Player.Icon, account.WarKills));
        }
        if (clan == WarDefender)
        {
            foreach (GeneralResponse g in WarGarrison)
            {
                list.PlayerList.Add(WarRanked(g.General_id, g.Name, g.Icon, WarBeatenBy(account, g)));
            }
        }
        list.PlayerList.Sort((a, b) => b.Contribute.CompareTo(a.Contribute));
        list.PlayerList.ForEach(r => r.Ranking_id = list.PlayerList.IndexOf(r) + 1);
        ClanFightResponse ranking = new ClanFightResponse();
        ranking.Type = 2;
        ranking.PlayerList = list;
        Add(replies, Protocol.ResType_ClanfightResponse, ranking);
    }

    private static ClanFightRankingResponse WarRanked(int uid, string name, int icon, int kills)
    {
        ClanFightRankingResponse row = new ClanFightRankingResponse();
        row.User_id = uid;
        row.Name = name;
        row.Icon = icon;
        row.Kill_num = kills;
        row.Contribute = kills * 5;
        return row;
    }
}
