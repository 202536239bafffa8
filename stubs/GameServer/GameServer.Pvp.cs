// Stand-in for the game's server, PvP: the part of GameServer (see GameServer.cs) that answers
// the requests of the arena, leaderboards, viewing a player and tournaments. The other
// players are the rows kept in GameServer.Social.cs (Others) and the players of the other accounts.
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    /// <summary>The leaderboards (TopRequest.Type): 1 by level, 2 by fighting power.</summary>
    private static readonly string[] TopNames = { "等级榜", "战力榜" };

    /// <summary>Players of the arena's lower ranks kept here besides Others: id, name, level, icon.</summary>
    private static readonly object[][] ArenaOthers =
    {
        new object[] { 90101, "孟获", 5, 1 },
        new object[] { 90102, "华雄", 1, 1 },
    };

    /// <summary>The arena's ranks: player ids, the first is rank 1; a player joins at the end.</summary>
    private List<int> ladder;

    /// <summary>Challenges a day, and the gold of one more.</summary>
    private const int Challenges = 5;
    private const int ChallengeGold = 10;

    /// <summary>The kings war's past champions (Fight_times: the war's number), and its title.</summary>
    private static readonly object[][] KingsHistory = { new object[] { 1, "关羽" }, new object[] { 2, "赵云" } };
    private const string KingsTitle = "第3届王者争霸";
    private static readonly string[] KingsRounds = { "16强", "8强", "4强", "决赛" };
    /// <summary>The silver a salute to the champion gives; the salutes of every account.</summary>
    private const int KingsSaluteMoney = 100;
    private int kingsSalutes;

    /// <summary>The cross-server tournament: its activity (the activity list's row), its rules, its weed-out
    /// rounds a day and the cheers a player has.</summary>
    private const byte CrossActivity = 7;
    private const string CrossRules = "报名后进入淘汰赛: 每轮挑战三名对手, 按出战顺序胜者得军需8、4、2; 积分前列进入跨服对决。";
    private const int CrossFights = 1;
    private const int CrossCheers = 3;
    /// <summary>Cheers given to each player (by user id), by every account.</summary>
    private readonly Dictionary<int, int> crossSupport = new Dictionary<int, int>();

    private partial class Account
    {
        /// <summary>The cross-server tournament: signed up or not; the players cheered; the weed-out's score,
        /// rounds left, rounds taken, the three foes now and the last round's result.</summary>
        public bool CrossApplied;
        public List<int> CrossCheered = new List<int>();
        public int CrossScore;
        public int CrossFightsLeft = CrossFights;
        public List<NewCrossPlayerFightLogResponse> CrossLog = new List<NewCrossPlayerFightLogResponse>();
        public List<Rival> CrossFoes;
        public NewCrossServerKingsFightWeedOutResultResponse CrossResult;
        /// <summary>The player's fights of the tournament (the weed-out's taken rounds, then the bracket's).</summary>
        public List<NewCrossServerKingsFightLogResponse> CrossFought = new List<NewCrossServerKingsFightLogResponse>();
        /// <summary>The bracket once the weed-out is over: its pairings, the player's fought.</summary>
        public List<NewCrossServerKingsFightTableResponse> CrossBracket;
        /// <summary>The GVG battlefield once entered: its units (the defenders' and the player's soldiers)
        /// and the two sides' points.</summary>
        public List<GVGObjectResponse> GvgUnits;
        public int GvgOwnerPoint, GvgEnemyPoint;
        /// <summary>The arena's fights: the last ones, the newest last.</summary>
        public List<RankingFightLogResponse> ArenaLog;
        /// <summary>The kings war once the player signed up: its players, the strongest first (the
        /// others are signed up already, so the war starts with the round of 8); the bet made on it.</summary>
        public List<Rival> Kings;
        public BetMsgResponse KingsBet;
        /// <summary>The player's fight of the round of 8, fought on signing up; his salute to the champion.</summary>
        public PlayerFightResponse KingsFight;
        public bool KingsSaluted;
    }

    /// <summary>A player as the PvP screens see it: one of Others or an account's player.</summary>
    private class Rival
    {
        public int Id;
        public string Name;
        public int Level;
        public int Icon;
        public List<GeneralResponse> Generals;

        public int Fighting
        {
            get
            {
                int sum = 0;
                Generals.ForEach(g => sum += g.General_fighting_capacity);
                return sum;
            }
        }
    }

    private void AnswerPvp(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (ladder == null)
        {
            ladder = new List<int>();
            System.Array.ForEach(Others, row => ladder.Add((int)row[0]));
            System.Array.ForEach(ArenaOthers, row => ladder.Add((int)row[0]));
        }
        if (!ladder.Contains(account.Player.User_id))
        {
            ladder.Add(account.Player.User_id);
            account.Player.Challenge_num = Challenges;
            account.ArenaLog = new List<RankingFightLogResponse>();
        }
        account.Player.Ranking_id = ladder.IndexOf(account.Player.User_id) + 1;
        switch (type)
        {
            case 40:
                Arena((RankingRequest)request, account, replies);
                break;
            case 80:
                KingsWar((KingsFightRequest)request, account, replies);
                break;
            case 83:
                Top(((TopRequest)request).Type, account, replies);
                break;
            case 72:
                QueryPlayer((QueryPlayerDetailRequest)request, account, replies);
                break;
            case 45:
                if (((ActivityRequest)request).Type == CrossActivity)
                {
                    CrossWar(new NewCrossServerKingsFightRequest { Type = 0 }, account, replies);
                }
                break;
            case 97:
                CrossWar((NewCrossServerKingsFightRequest)request, account, replies);
                break;
            case 82:
                if (request is GVGFightRequest)
                {
                    Gvg((GVGFightRequest)request, account, replies);
                }
                break;
        }
    }

    /// <summary>The players of the account's server and the rows kept here, the strongest first.</summary>
    private List<Rival> Rivals(Account account)
    {
        List<Rival> rivals = new List<Rival>();
        foreach (object[] row in Others)
        {
            rivals.Add(OtherRival(account, (int)row[0], (string)row[1], (int)row[2], (int)row[3], 1003));
        }
        foreach (object[] row in ArenaOthers)
        {
            rivals.Add(OtherRival(account, (int)row[0], (string)row[1], (int)row[2], (int)row[3], 1004));
        }
        foreach (Account a in accounts.Values)
        {
            PlayerResponse p;
            if (a.Roles.TryGetValue(account.ServerId, out p) && a.Generals != null)
            {
                rivals.Add(new Rival { Id = p.User_id, Name = p.UserName, Level = p.PlayerLevel, Icon = p.Icon, Generals = a.Generals });
            }
        }
        return rivals.OrderByDescending(r => r.Fighting).ToList();
    }

    /// <summary>A player kept here: one general of his name in the formation's first cell, its numbers
    /// those of a new general times the player's level.</summary>
    private Rival OtherRival(Account account, int id, string name, int level, int icon, int generalId)
    {
        GeneralResponse g = NewGeneral(account, generalId, name, 0);
        g.Level = (short)level;
        g.AdvProp.MaxHp *= level;
        g.AdvProp.PhysicsAttack *= level;
        g.AdvProp.PhysicsDefense *= level;
        g.General_fighting_capacity = g.AdvProp.MaxHp / 10 + g.AdvProp.PhysicsAttack + g.AdvProp.PhysicsDefense;
        return new Rival { Id = id, Name = name, Level = level, Icon = icon, Generals = new List<GeneralResponse> { g } };
    }

    /// <summary>Request 83: type 0 lists the boards, a board's type its players.</summary>
    private void Top(byte type, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 0)
        {
            TopResponse boards = new TopResponse();
            boards.Top = new List<TopTypeResponse>();
            for (int i = 0; i < TopNames.Length; i++)
            {
                TopTypeResponse board = new TopTypeResponse();
                board.Type = (byte)(i + 1);
                board.Type_name = TopNames[i];
                board.Type_value = i == 0 ? "等级" : "战力";
                boards.Top.Add(board);
            }
            Add(replies, Protocol.ResType_Top, boards);
            return;
        }
        if (type > TopNames.Length)
        {
            Warn(replies, "该排行榜尚未开放");
            return;
        }
        List<Rival> rivals = Rivals(account);
        if (type == 1)
        {
            rivals = rivals.OrderByDescending(r => r.Level).ToList();
        }
        TopTypeResponse top = new TopTypeResponse();
        top.Type = type;
        top.Type_name = TopNames[type - 1];
        top.Type_value = type == 1 ? "等级" : "战力";
        top.Top = new List<TopPlayerResponse>();
        foreach (Rival r in rivals)
        {
            TopPlayerResponse row = new TopPlayerResponse();
            row.Top_id = top.Top.Count + 1;
            row.User_id = r.Id;
            row.User_name = r.Name;
            row.Top_name = type == 1 ? r.Level.ToString() : r.Fighting.ToString();
            top.Top.Add(row);
        }
        Add(replies, Protocol.ResType_TopType, top);
    }

    /// <summary>Request 72: type 0 the player and his generals, 1 a general's equipment, 2 his item bag, 3 his
    /// star (a player kept here wears the one of his level: one more every ten levels), 4 the two players
    /// compared, 5 (ARENA_COMPARE) their generals side by side.</summary>
    private void QueryPlayer(QueryPlayerDetailRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<Rival> rivals = Rivals(account);
        // a player of the cross-server tournament is asked by his long id
        long id = request.__isset.user_id_long ? request.User_id_long : request.User_id;
        Rival rival = rivals.Find(r => r.Id == id);
        if (rival == null)
        {
            Warn(replies, "该玩家不存在");
            return;
        }
        if (request.Type == 0)
        {
            QueryPlayerDetailResponse detail = new QueryPlayerDetailResponse();
            detail.User_id = rival.Id;
            detail.Name = rival.Name;
            detail.Level = rival.Level;
            detail.Guanzhi = "无";
            detail.Ranking = rivals.IndexOf(rival) + 1;
            detail.Fighting = rival.Fighting;
            detail.Friend_size = 0;
            foreach (Account a in accounts.Values)
            {
                detail.Friend_size += a.Friends != null && a.Friends.Contains(rival.Id) ? 1 : 0;
            }
            detail.Icon = rival.Icon;
            detail.GeneralList = rival.Generals.ConvertAll(g =>
            {
                QueryPlayerGeneralDetailResponse one = new QueryPlayerGeneralDetailResponse();
                one.GeneralId = g.General_id;
                one.User_id = rival.Id;
                one.General = g;
                return one;
            });
            Add(replies, Protocol.ResType_QueryPlayerDetail, detail);
            return;
        }
        QueryPlayerGeneralDetailResponse part = new QueryPlayerGeneralDetailResponse();
        part.GeneralId = request.GeneralId;
        part.User_id = rival.Id;
        Rival self = new Rival { Name = account.Player.UserName, Icon = account.Player.Icon, Generals = account.Generals };
        if (request.Type == 4)
        {
            part.PlayerCompareResponse = new PlayerCompareResponse { SourcePlayer = ComparedPlayer(self), TargetPlayer = ComparedPlayer(rival) };
            Add(replies, Protocol.ResType_QueryPlayerGeneralDetail, part);
            return;
        }
        if (request.Type == 5)
        {
            part.PlayerCompare2Response = new PlayerCompare2Response { SourceList = self.Generals, TargetList = rival.Generals };
            Add(replies, Protocol.ResType_QueryPlayerGeneralDetail, part);
            return;
        }
        GeneralResponse general = rival.Generals.Find(g => g.General_id == request.GeneralId);
        if (general == null || request.Type > 3)
        {
            Warn(replies, general == null ? "没有这个武将" : "暂无数据");
            return;
        }
        if (request.Type == 1)
        {
            part.EquipmentOnBody = new List<BagResponse>();
        }
        else if (request.Type == 2)
        {
            part.PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
        }
        else
        {
            bool kept = System.Array.Exists(Others, r => (int)r[0] == rival.Id) || System.Array.Exists(ArenaOthers, r => (int)r[0] == rival.Id);
            if (kept)
            {
                int lvl = System.Math.Min(rival.Level / 10 + 1, StarNames.Length - 1);
                general.GeneralStar = StarDetail(lvl, StarNames[lvl], lvl, general.General_id);
            }
            part.General = general;
        }
        Add(replies, Protocol.ResType_QueryPlayerGeneralDetail, part);
    }

    /// <summary>A player as the comparison shows him: his name, look, fighting power and the initiative
    /// of his generals in the formation.</summary>
    private static PlayerResponse ComparedPlayer(Rival r)
    {
        PlayerResponse player = new PlayerResponse();
        player.Name = r.Name;
        player.Icon = r.Icon;
        player.Fighting_capacity = r.Fighting;
        player.Initiative = r.Generals.FindAll(g => g.Cell < 9).Sum(g => g.AdvProp.Initiative);
        return player;
    }

    /// <summary>Request 40: type 0 the arena around the player's rank, 1 a challenge of a better rank (a fight:
    /// a winner takes the loser's rank), 2 one more challenge for gold, 4 the heroes' list.</summary>
    private void Arena(RankingRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        PlayerResponse p = account.Player;
        List<Rival> rivals = Rivals(account);
        if (request.Type == 1)
        {
            int target = ladder.IndexOf(request.Target_user_id);
            Rival rival = rivals.Find(r => r.Id == request.Target_user_id);
            if (rival == null || target < 0 || target >= ladder.IndexOf(p.User_id) || p.Challenge_num <= 0)
            {
                Warn(replies, rival == null || target < 0 ? "该玩家不存在" : p.Challenge_num <= 0 ? "今日挑战次数已用完" : "只能挑战排名在你之前的玩家");
                return;
            }
            if (CoolingDown(account, Param.CD_TYPE_ARENA_11, replies))
            {
                return;
            }
            StartCooldown(account, Param.CD_TYPE_ARENA_11);
            PlayerFightResponse fight = Fight(account, rival.Name, rival.Generals.FindAll(g => g.Cell < 9));
            bool won = fight.IsSucc;
            if (won)
            {
                ladder[ladder.IndexOf(p.User_id)] = rival.Id;
                ladder[target] = p.User_id;
                p.Ranking_id = target + 1;
            }
            RankingFightLogResponse log = new RankingFightLogResponse();
            log.Fight_id = fight.Id;
            log.Type = 0;
            log.IsSuccess = won;
            log.Target_name = rival.Name;
            account.ArenaLog.Add(log);
            p.Challenge_num--;
            Changed(replies, Property.challenge_num, p.Challenge_num);
            Changed(replies, Property.ranking_id, p.Ranking_id);
        }
        else if (request.Type == 2)
        {
            if (!Pay(account, replies, ChallengeGold, 0))
            {
                return;
            }
            p.Challenge_num++;
            Changed(replies, Property.challenge_num, p.Challenge_num);
        }
        else if (request.Type != 0 && request.Type != 4)
        {
            return;
        }
        List<PlayerInfoResponse> list = new List<PlayerInfoResponse>();
        int from = request.Type == 4 ? 0 : System.Math.Max(0, p.Ranking_id - 5);
        for (int i = from; i < ladder.Count && i < from + (request.Type == 4 ? 10 : 5); i++)
        {
            Rival r = rivals.Find(x => x.Id == ladder[i]);
            PlayerInfoResponse info = new PlayerInfoResponse();
            info.User_id = r.Id;
            info.Name = r.Name;
            info.Lvl = r.Level;
            info.Icon = r.Icon;
            info.Official = r.Level >= 20 ? "将军" : "校尉";
            info.Ranking_id = i + 1;
            info.Award_money = 10000 / (i + 1);
            info.Award_prestige = 1000 / (i + 1);
            list.Add(info);
        }
        if (request.Type == 4)
        {
            HeroRankingResponse heroes = new HeroRankingResponse();
            heroes.PlayerList = list;
            Add(replies, Protocol.ResType_HeroRanking, heroes);
            return;
        }
        RankingResponse arena = new RankingResponse();
        arena.Ranking_id = p.Ranking_id;
        arena.Rewards_time = 3600;
        arena.Award_money = 10000 / p.Ranking_id;
        arena.Award_prestige = 1000 / p.Ranking_id;
        arena.Award_msg = "";
        arena.PlayerList = list;
        arena.RankingFightList = new List<RankingFightLogResponse>(account.ArenaLog);
        arena.CdTime = Cooldown(account, Param.CD_TYPE_ARENA_11);
        Add(replies, Protocol.ResType_RankingResponse, arena);
        if (request.Type == 1)
        {
            SendFight(replies, account.Fights[account.ArenaLog[account.ArenaLog.Count - 1].Fight_id]);
        }
    }

    /// <summary>Request 80, the kings war (KingsFightRequest.ReqType as KingWarTop tells): 0 its state, 1 sign up, 2-5
    /// a round's fights, 6 the bet (money 0: what is bet), 8 a salute to the champion, 9 the champions, 13 the
    /// player's fights. A round's fights pair the strongest with the weakest; the stronger side wins (the player's:
    /// his fight). The war is fought to its end on signing up: the final's fights come with its champion (ResType 8).</summary>
    private void KingsWar(KingsFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        KingsFightResponse war = new KingsFightResponse();
        war.Kings_fight_type = 0;
        war.Title = KingsTitle;
        war.ResType = request.ReqType;
        if (request.ReqType == 9)
        {
            war.KingsList = new List<KingsResponse>();
            foreach (object[] row in KingsHistory)
            {
                KingsResponse king = new KingsResponse();
                king.Fight_times = (int)row[0];
                king.User_name = (string)row[1];
                war.KingsList.Add(king);
            }
            Add(replies, Protocol.ResType_KingsFightResponse, war);
            return;
        }
        if (request.ReqType == 1 && account.Kings != null)
        {
            Warn(replies, "你已报名");
            return;
        }
        if (request.ReqType == 1)
        {
            // the kept players and one kept for the war alone fill its field of 8
            List<Rival> rivals = Rivals(account);
            rivals.Add(OtherRival(account, 90103, "袁术", 10, 1, 1003));
            account.Kings = rivals.FindAll(r => r.Id != account.Player.User_id).Take(7).ToList();
            account.Kings.Add(rivals.Find(r => r.Id == account.Player.User_id));
            account.Kings = account.Kings.OrderByDescending(r => r.Fighting).ToList();
            int me = account.Kings.FindIndex(r => r.Id == account.Player.User_id);
            if (account.Kings.Count - 1 - me != me)
            {
                Rival foe = account.Kings[account.Kings.Count - 1 - me];
                account.KingsFight = Fight(account, foe.Name, foe.Generals.FindAll(g => g.Cell < 9));
            }
        }
        if (request.ReqType <= 1)
        {
            // 0, the war's state: the sign-up open, or signed up and the round under way
            war.Fight_propress = account.Kings == null ? 1 : 2;
            Add(replies, Protocol.ResType_KingsFightResponse, war);
            if (account.Kings == null)
            {
                return;
            }
            // the field is full: the round of 8 begins
            KingsFightResponse round = new KingsFightResponse();
            round.Kings_fight_type = 0;
            round.Title = KingsTitle;
            round.Fight_propress = 4;
            round.KingsList = account.Kings.ConvertAll(r => { KingsResponse k = new KingsResponse(); k.User_name = r.Name; return k; });
            Add(replies, Protocol.ResType_KingsFightResponse, round);
            return;
        }
        if (account.Kings == null)
        {
            Warn(replies, "请先报名王者争霸");
            return;
        }
        List<KingsFightLogResponse> fights = KingsFights(account, request.ReqType == 13 || request.ReqType == 6 ? 3 : request.ReqType);
        if (request.ReqType == 6)
        {
            KingsFightLogResponse first = fights.Find(f => f.User_name != account.Player.UserName && f.Target_name != account.Player.UserName);
            if (account.KingsBet == null)
            {
                account.KingsBet = new BetMsgResponse();
                account.KingsBet.Fight_id = first.Fight_id;
                account.KingsBet.User_id = account.Kings.Find(r => r.Name == first.User_name).Id;
                account.KingsBet.User_name = first.User_name;
                account.KingsBet.Target_id = account.Kings.Find(r => r.Name == first.Target_name).Id;
                account.KingsBet.Target_name = first.Target_name;
            }
            BetMsgResponse bet = account.KingsBet;
            if (request.Bet_money > 0)
            {
                if (bet.Bet_user_id != 0 || request.Against_id != bet.Fight_id || request.Bet_user_id != bet.User_id && request.Bet_user_id != bet.Target_id)
                {
                    Warn(replies, bet.Bet_user_id != 0 ? "本场已押注" : "该场比赛不能押注");
                    return;
                }
                if (!Pay(account, replies, 0, request.Bet_money))
                {
                    return;
                }
                bet.Bet_user_id = request.Bet_user_id;
                bet.Bet_money = request.Bet_money;
            }
            Add(replies, Protocol.ResType_BetKing, bet);
            return;
        }
        if (request.ReqType == 8)
        {
            if (account.KingsSaluted || request.Bet_user_id != KingsChampion(account).User_id)
            {
                Warn(replies, account.KingsSaluted ? "今日已膜拜" : "只能膜拜本届王者");
                return;
            }
            account.KingsSaluted = true;
            kingsSalutes++;
            Changed(replies, Property.money, account.Player.Money += KingsSaluteMoney);
        }
        if (request.ReqType == 8 || request.ReqType == 5)
        {
            KingsFightResponse champion = new KingsFightResponse();
            champion.Kings_fight_type = 0;
            champion.Title = KingsTitle;
            champion.ResType = 8;
            champion.KingsMoBaiResponse = KingsChampion(account);
            if (request.ReqType == 8)
            {
                Add(replies, Protocol.ResType_KingsFightResponse, champion);
                return;
            }
            war.KingsFightLogList = fights;
            Add(replies, Protocol.ResType_KingsFightResponse, war);
            Add(replies, Protocol.ResType_KingsFightResponse, champion);
            return;
        }
        if (request.ReqType == 13)
        {
            fights = fights.FindAll(f => f.User_name == account.Player.UserName || f.Target_name == account.Player.UserName);
        }
        else if (request.ReqType < 2 || request.ReqType > 5)
        {
            return;
        }
        war.KingsFightLogList = fights;
        Add(replies, Protocol.ResType_KingsFightResponse, war);
    }

    /// <summary>The war's champion and runner-up (the final's two), its salutes and whether the player may salute.</summary>
    private KingsMoBaiResponse KingsChampion(Account account)
    {
        List<Rival> last = new List<Rival>();
        KingsFightLogResponse final = KingsFights(account, 5, last)[0];
        Rival second = account.Kings.Find(r => r.Name == (final.User_name == last[0].Name ? final.Target_name : final.User_name));
        KingsMoBaiResponse board = new KingsMoBaiResponse();
        board.User_id = last[0].Id;
        board.User_name = last[0].Name;
        board.Icon = last[0].Icon;
        board.Secend_user_id = second.Id;
        board.Secend_user_name = second.Name;
        board.Secend_icon = second.Icon;
        board.Mobai_times = kingsSalutes;
        board.IsCan = !account.KingsSaluted;
        board.Award_str = "膜拜王者可得银币" + KingsSaluteMoney;
        return board;
    }

    /// <summary>The fights of a round (2-5: of 16, 8, 4, 2) of the war's players, all fought (the round of 8
    /// is where the war starts); the round's winners go into last where given.</summary>
    private static List<KingsFightLogResponse> KingsFights(Account account, int round, List<Rival> last = null)
    {
        List<KingsFightLogResponse> fights = new List<KingsFightLogResponse>();
        List<Rival> field = new List<Rival>(account.Kings);
        if (round > 5)
        {
            return fights;
        }
        for (int r = 3; r <= round && field.Count > 1; r++)
        {
            List<Rival> winners = new List<Rival>();
            fights.Clear();
            for (int i = 0; i < field.Count / 2 + field.Count % 2; i++)
            {
                Rival a = field[i];
                Rival b = field.Count - 1 - i > i ? field[field.Count - 1 - i] : null;
                if (b == null)
                {
                    winners.Add(a);
                    continue;
                }
                KingsFightLogResponse fight = new KingsFightLogResponse();
                fight.Fight_id = r * 100 + i + 1;
                fight.Fight_name = KingsRounds[r - 2] + "第" + (i + 1) + "场";
                fight.User_name = a.Name;
                fight.Target_name = b.Name;
                fight.State = 1;
                fights.Add(fight);
                bool mine = r == 3 && (a.Id == account.Player.User_id || b.Id == account.Player.User_id);
                if (mine)
                {
                    fight.Fight_id = account.KingsFight.Id;
                }
                winners.Add(mine ? (account.KingsFight.IsSucc == (a.Id == account.Player.User_id) ? a : b) : a.Fighting >= b.Fighting ? a : b);
            }
            field = winners;
        }
        if (last != null)
        {
            last.AddRange(field);
        }
        return fights;
    }

    /// <summary>Request 97, the cross-server tournament (NewCrossServerKingsFightRequest.Type; 0: its activity
    /// joined): 0 the tournament (state 1 sign-up until the player signs up, 2 the weed-out while he has fights,
    /// then 3 the bracket), 1 sign up, 4 cheer a player, 8 the weed-out's three foes, 9 fight them in the order
    /// given (each a fight), 11 take the round's result, 12 fight the round again for gold, 10 the
    /// score ranking, 7 (and 5, 6) a fight played again; once the weed-out is over, 2 the bracket (the player and
    /// the best of the others by score, 8 or as many as there are, 4, 2; the first against the last; the player's
    /// pairing fought, the others won by the stronger)
    /// and 3 the player's fights.</summary>
    private void CrossWar(NewCrossServerKingsFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        NewCrossServerKingsResponse answer = new NewCrossServerKingsResponse();
        answer.Type = request.Type == 0 || request.Type == 1 || request.Type == 4 ? 1 : request.Type == 8 ? 5 : request.Type == 9 ? 6 : request.Type == 10 ? 7 : request.Type == 11 ? 8 : request.Type == 12 ? 9 : request.Type;
        string refused = request.Type == 1 && account.CrossApplied ? "你已报名跨服争霸"
            : request.Type == 4 && account.CrossCheered.Contains(request.User_id) ? "今日已为该玩家助威"
            : request.Type == 4 && account.CrossCheered.Count >= CrossCheers ? "今日助威次数已用完"
            : request.Type >= 8 && request.Type <= 12 && !account.CrossApplied ? "请先报名跨服争霸"
            : (request.Type == 8 || request.Type == 9) && account.CrossFightsLeft <= 0 ? "今日挑战次数已用完"
            : (request.Type == 11 || request.Type == 12) && account.CrossResult == null ? "本轮尚未出战"
            : (request.Type == 2 || request.Type == 3) && (account.CrossFightsLeft > 0 || account.CrossResult != null) ? "淘汰赛尚未结束" : null;
        if (refused != null)
        {
            Warn(replies, refused);
            return;
        }
        List<Rival> rivals = Rivals(account).FindAll(r => r.Id != account.Player.User_id);
        switch (request.Type)
        {
            case 5:
            case 6:
            case 7:
                PlayerFightResponse fought;
                if (!account.Fights.TryGetValue(request.Fight_id, out fought))
                {
                    Warn(replies, "没有这场战斗");
                    return;
                }
                SendFight(replies, fought);
                return;
            case 1:
            case 4:
            case 0:
                account.CrossApplied |= request.Type == 1;
                if (request.Type == 4)
                {
                    account.CrossCheered.Add(request.User_id);
                    crossSupport[request.User_id] = CrossSupport(request.User_id) + 1;
                }
                NewCrossServerKingsFightResponse war = new NewCrossServerKingsFightResponse();
                war.Active_state = !account.CrossApplied || request.Type == 1 ? 1 : account.CrossFightsLeft > 0 || account.CrossResult != null ? 2 : 3;
                war.IsApply = account.CrossApplied;
                war.TaoTaiTime = war.Active_state == 1 ? 600 : 0;
                war.ActiveDesc = CrossRules;
                war.SurplusSupportNum = CrossCheers - account.CrossCheered.Count;
                war.HonorPlayerList = rivals.OrderByDescending(r => r.Level).Take(5).Select(r =>
                {
                    NewCrossServerKingsHonorPlayerResponse honor = new NewCrossServerKingsHonorPlayerResponse();
                    honor.User_id = r.Id;
                    honor.UserName = r.Name;
                    honor.PlayerLvl = r.Level;
                    honor.War_zone = account.ServerId;
                    honor.Score = r.Level;
                    honor.IsCanSupport = true;
                    honor.Support_num = CrossSupport(r.Id);
                    return honor;
                }).ToList();
                answer.NewCrossServerKingsFightResponse = war;
                break;
            case 8:
                if (account.CrossFoes == null)
                {
                    // the next three of the others, the weakest first, round by round
                    int from = account.CrossLog.Count * 3;
                    account.CrossFoes = Enumerable.Range(from, 3).Select(i => rivals[rivals.Count - 1 - i % rivals.Count]).ToList();
                }
                NewCrossServerKingsFightWeedOutResponse foes = new NewCrossServerKingsFightWeedOutResponse();
                foes.PlayerList = account.CrossFoes.ConvertAll(CrossPlayer);
                foes.Ranking = CrossRanking(account, rivals, 0);
                foes.Score = account.CrossScore;
                foes.FreeFightNum = account.CrossFightsLeft;
                answer.FightWeedOut = foes;
                break;
            case 9:
                List<Rival> order = account.CrossFoes == null || request.FightPlayerList == null ? null : request.FightPlayerList.ConvertAll(id => account.CrossFoes.Find(r => r.Id == id));
                if (order == null || order.Count != 3 || order.Contains(null))
                {
                    Warn(replies, "请先选择出战顺序");
                    return;
                }
                NewCrossServerKingsFightWeedOutResultResponse result = new NewCrossServerKingsFightWeedOutResultResponse();
                result.ListFightLog = new List<NewCrossServerKingsFightLogResponse>();
                int gained = 0;
                // the foes in the order of the screen's three places, each fought in its turn of the order
                foreach (Rival foe in account.CrossFoes)
                {
                    PlayerFightResponse fight = Fight(account, foe.Name, foe.Generals.FindAll(g => g.Cell < 9));
                    NewCrossServerKingsFightLogResponse log = new NewCrossServerKingsFightLogResponse();
                    log.Fight_id = fight.Id;
                    log.Fight_name = "第" + (account.CrossLog.Count + 1) + "轮";
                    log.User_id = account.Player.User_id;
                    log.User_name = account.Player.UserName;
                    log.User_icon = account.Player.Icon;
                    log.Target_user_id = foe.Id;
                    log.Target_name = foe.Name;
                    log.Target_user_icon = foe.Icon;
                    log.State = (byte)(fight.IsSucc ? 1 : 2);
                    log.Score = fight.IsSucc ? 8 >> order.IndexOf(foe) : 0;
                    gained += log.Score;
                    result.ListFightLog.Add(log);
                }
                account.CrossFightsLeft--;
                result.Ranking = CrossRanking(account, rivals, gained);
                result.Score = account.CrossScore + gained;
                result.FreeFightNum = account.CrossFightsLeft;
                account.CrossResult = result;
                answer.WeeOutResult = result;
                break;
            case 11:
                NewCrossPlayerFightLogResponse round = new NewCrossPlayerFightLogResponse();
                round.WheelNum = account.CrossLog.Count + 1;
                round.Fight_msg = string.Join("|", account.CrossResult.ListFightLog.Select(l => l.Target_name + "," + l.Score));
                account.CrossLog.Add(round);
                account.CrossScore = account.CrossResult.Score;
                account.CrossFought.AddRange(account.CrossResult.ListFightLog);
                account.CrossResult = null;
                account.CrossFoes = null;
                NewCrossFightResultConfirmResponse score = new NewCrossFightResultConfirmResponse();
                score.Score = account.CrossScore;
                score.Ranking = CrossRanking(account, rivals, 0);
                score.FreeFightNum = account.CrossFightsLeft;
                answer.FightResultConfirmResponse = score;
                break;
            case 12:
                if (!Pay(account, replies, CrossAgainGold, 0))
                {
                    return;
                }
                account.CrossResult = null;
                account.CrossFightsLeft++;
                answer.RefreshFoeResponse = new NewCrossRefreshFoeResponse { Flag = true };
                break;
            case 10:
                NewCrossScoreRankResponse rank = new NewCrossScoreRankResponse();
                List<NewCrossWeedOutScoreRankPlayerResponse> players = rivals.ConvertAll(r => CrossRankRow(r.Id, r.Name, r.Level));
                players.Add(CrossRankRow(account.Player.User_id, account.Player.UserName, account.CrossScore));
                players = players.OrderByDescending(r => r.Score).ToList();
                players.ForEach(r => { r.Ranking = players.IndexOf(r) + 1; r.WheelNum = r.User_id == account.Player.User_id ? account.CrossLog.Count : CrossFights; });
                rank.PlayerRankList = players;
                rank.LogList = new List<NewCrossPlayerFightLogResponse>(account.CrossLog);
                answer.ScoreRankResponse = rank;
                break;
            case 2:
                if (account.CrossBracket == null)
                {
                    int size = 2;
                    while (size < 8 && size * 2 <= rivals.Count + 1)
                    {
                        size *= 2;
                    }
                    List<Rival> field = rivals.Take(size - 1).ToList();
                    field.Add(Rivals(account).Find(r => r.Id == account.Player.User_id));
                    field = field.OrderByDescending(r => r.Id == account.Player.User_id ? account.CrossScore : r.Level).ToList();
                    account.CrossBracket = new List<NewCrossServerKingsFightTableResponse>();
                    for (int i = 0; i < field.Count / 2; i++)
                    {
                        Rival a = field[i], b = field[field.Count - 1 - i];
                        NewCrossServerKingsFightTableResponse pair = new NewCrossServerKingsFightTableResponse();
                        pair.User_id = a.Id;
                        pair.User_name = a.Name;
                        pair.User_icon = a.Icon;
                        pair.Target_user_id = b.Id;
                        pair.Target_name = b.Name;
                        pair.Target_user_icon = b.Icon;
                        pair.War_zone = account.ServerId;
                        pair.IsFinish = true;
                        pair.State = a.Fighting >= b.Fighting ? 1 : 2;
                        Rival foe = a.Id == account.Player.User_id ? b : b.Id == account.Player.User_id ? a : null;
                        if (foe != null)
                        {
                            PlayerFightResponse fight = Fight(account, foe.Name, foe.Generals.FindAll(g => g.Cell < 9));
                            pair.Against_id = fight.Id;
                            pair.State = fight.IsSucc == (foe == b) ? 1 : 2;
                            NewCrossServerKingsFightLogResponse log = new NewCrossServerKingsFightLogResponse();
                            log.Fight_id = fight.Id;
                            log.Fight_name = field.Count + "强";
                            log.User_id = a.Id;
                            log.User_name = a.Name;
                            log.Target_user_id = b.Id;
                            log.Target_name = b.Name;
                            log.State = (byte)pair.State;
                            account.CrossFought.Add(log);
                        }
                        account.CrossBracket.Add(pair);
                    }
                }
                NewCrossServerKingsFightTableListResponse table = new NewCrossServerKingsFightTableListResponse();
                table.Title = "跨服争霸";
                table.Fight_times = account.CrossBracket.Count * 2 + "强赛";
                table.NextGameMsg = "距" + account.CrossBracket.Count + "强赛开始";
                table.NextGameTime = 3600;
                table.ListTable = account.CrossBracket;
                answer.NewCrossServerKingsFightTableResponse = table;
                break;
            case 3:
                answer.ListFightLog = account.CrossFought;
                break;
            default:
                return;
        }
        Add(replies, Protocol.ResType_NewCrossServerKings, answer);
    }

    private const int CrossAgainGold = 20;

    private int CrossSupport(int userId)
    {
        int n;
        return crossSupport.TryGetValue(userId, out n) ? n : 0;
    }

    /// <summary>The player's place in the weed-out with this much more: the others' score is their level.</summary>
    private static int CrossRanking(Account account, List<Rival> rivals, int gained)
    {
        return 1 + rivals.Count(r => r.Level > account.CrossScore + gained);
    }

    private static NewCrossWeedOutPlayerResponse CrossPlayer(Rival r)
    {
        NewCrossWeedOutPlayerResponse player = new NewCrossWeedOutPlayerResponse();
        player.User_id = r.Id;
        player.UserName = r.Name;
        player.Icon = r.Icon;
        player.Fighting_capacity = r.Fighting;
        return player;
    }

    private static NewCrossWeedOutScoreRankPlayerResponse CrossRankRow(long id, string name, int score)
    {
        NewCrossWeedOutScoreRankPlayerResponse row = new NewCrossWeedOutScoreRankPlayerResponse();
        row.User_id = id;
        row.UserName = name;
        row.Score = score;
        return row;
    }

    /// <summary>The GVG battlefield (50 columns, 3 rows): the defenders' units at column GvgDefendX, their
    /// hit points and blow; a soldier's hit points; a skill's blow.</summary>
    private const int GvgDefendX = 42, GvgDefendHp = 200, GvgDefendBlow = 60, GvgSoldierHp = 100, GvgSkillBlow = 100;

    /// <summary>Request 82 (GVGFightRequest.ReqType): 0 the battlefield, 1 a soldier sent into a row from column 7:
    /// it marches to the first defender of its row and strikes (a blow of the player's formation's fighting
    /// capacity), the defender strikes back; a fallen defender gives the attackers a point, a fallen soldier the
    /// defenders, a soldier through the row one more. 2 a skill on a cell: a blow to the defenders of its row.</summary>
    private void Gvg(GVGFightRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.GvgUnits == null)
        {
            account.GvgUnits = new List<GVGObjectResponse>();
            for (int y = 0; y < 3; y++)
            {
                account.GvgUnits.Add(GvgUnit(1 + y, GvgDefendX, y, GvgDefendHp, true, 0));
            }
            account.GvgOwnerPoint = account.GvgEnemyPoint = 1;
        }
        GVGFightResponse fight = new GVGFightResponse();
        fight.RespType = request.ReqType == 0 ? 0 : 1;
        fight.ObjectList = new List<GVGObjectResponse>();
        fight.ActionList = new List<GVGActionResponse>();
        List<GVGObjectResponse> fallen = new List<GVGObjectResponse>();
        GVGObjectResponse foe = account.GvgUnits.Where(u => u.IsEnemy && u.Cell_y == request.Cell_y).OrderBy(u => u.Cell_x).FirstOrDefault();
        if (request.ReqType == 0)
        {
            fight.IsEnemy = false;
            fight.ObjectList.AddRange(account.GvgUnits);
        }
        else if (request.ReqType == 1)
        {
            if (request.Cell_x != 7 || request.Cell_y < 0 || request.Cell_y > 2)
            {
                Warn(replies, "只能从本阵出兵");
                return;
            }
            GVGObjectResponse soldier = GvgUnit(account.GvgUnits.Max(u => u.ObjectID) + 1, 7, request.Cell_y, GvgSoldierHp, false, request.SoldierType);
            account.GvgUnits.Add(soldier);
            fight.ObjectList.Add(soldier);
            GVGActionResponse march = new GVGActionResponse();
            march.ActionType = 2;
            march.ObjectID = soldier.ObjectID;
            march.Move_cell_x = foe == null ? 49 : foe.Cell_x - 1;
            march.Move_cell_y = soldier.Cell_y;
            soldier.Cell_x = march.Move_cell_x;
            fight.ActionList.Add(march);
            if (foe == null)
            {
                account.GvgOwnerPoint++;
                fallen.Add(soldier);
            }
            else
            {
                int blow = 0;
                account.Generals.FindAll(g => g.Cell < 9).ForEach(g => blow += g.General_fighting_capacity);
                fight.ActionList.Add(GvgStrike(soldier, foe, blow, account, fallen));
                if (foe.Hp > 0)
                {
                    fight.ActionList.Add(GvgStrike(foe, soldier, GvgDefendBlow, account, fallen));
                }
            }
        }
        else if (request.ReqType == 2)
        {
            if (foe == null)
            {
                Warn(replies, "该处没有敌军");
                return;
            }
            GVGActionResponse skill = new GVGActionResponse();
            skill.ActionType = 4;
            skill.Skill_id = request.Skill_id;
            skill.Cell_x = request.Cell_x;
            skill.Cell_y = request.Cell_y;
            skill.GvgHarmTargetList = account.GvgUnits.FindAll(u => u.IsEnemy && u.Cell_y == request.Cell_y).ConvertAll(u => GvgHarm(u, GvgSkillBlow, account, fallen));
            fight.ActionList.Add(skill);
        }
        else
        {
            return;
        }
        fight.OwnerPoint = account.GvgOwnerPoint;
        fight.EnemyPoint = account.GvgEnemyPoint;
        Add(replies, Protocol.ResType_GVGFightResponse, fight);
        foreach (GVGObjectResponse unit in fallen)
        {
            account.GvgUnits.Remove(unit);
            GVGObjectResponse gone = new GVGObjectResponse();
            gone.ObjectID = unit.ObjectID;
            gone.RespType = 1;
            Add(replies, Protocol.ResType_GVGObjectResponse, gone);
        }
    }

    private static GVGObjectResponse GvgUnit(int id, int x, int y, int hp, bool enemy, int soldierType)
    {
        GVGObjectResponse unit = new GVGObjectResponse();
        unit.ObjectID = id;
        unit.Cell_x = x;
        unit.Cell_y = y;
        unit.Hp = unit.MaxHp = hp;
        unit.IsEnemy = enemy;
        unit.SoldierType = soldierType;
        unit.RespType = 0;
        return unit;
    }

    /// <summary>One unit strikes another (ActionType 5).</summary>
    private static GVGActionResponse GvgStrike(GVGObjectResponse striker, GVGObjectResponse target, int blow, Account account, List<GVGObjectResponse> fallen)
    {
        GVGActionResponse strike = new GVGActionResponse();
        strike.ActionType = 5;
        strike.ObjectID = striker.ObjectID;
        strike.GvgHarmTargetList = new List<GVGHarmTargetResponse> { GvgHarm(target, blow, account, fallen) };
        return strike;
    }

    /// <summary>A blow taken off the unit's hit points; a fallen unit gives the other side a point.</summary>
    private static GVGHarmTargetResponse GvgHarm(GVGObjectResponse target, int blow, Account account, List<GVGObjectResponse> fallen)
    {
        GVGHarmTargetResponse harm = new GVGHarmTargetResponse();
        harm.TargetObjectID = target.ObjectID;
        harm.DamageHp = -System.Math.Min(blow, target.Hp);
        target.Hp += harm.DamageHp;
        if (target.Hp == 0)
        {
            fallen.Add(target);
            account.GvgOwnerPoint += target.IsEnemy ? 1 : 0;
            account.GvgEnemyPoint += target.IsEnemy ? 0 : 1;
        }
        return harm;
    }
}
