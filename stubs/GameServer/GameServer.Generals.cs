// Stand-in for the game's server, generals: the part of GameServer (see GameServer.cs) that answers
// the requests of the generals and of their skills, stars and advisers.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    private partial class Account
    {
        /// <summary>The player's generals; a new player starts with one in the formation's first cell and one
        /// out of the formation.</summary>
        public List<GeneralResponse> Generals;
        /// <summary>Retrains so far, and the last retrain's new points (power, skill, magic) not yet kept.</summary>
        public int Retrains;
        public int[] Retrained;
        /// <summary>The recruit screen's candidates, the one turned up (0: none), how many were drawn, the
        /// player's jade and general souls.</summary>
        public List<GeneralResponse> Candidates;
        public int Picked, Draws, Jade, Souls;
        /// <summary>The training sites (request 35).</summary>
        public List<PlayerTrainResponse> TrainSites;
    }

    private void AnswerGenerals(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Generals == null)
        {
            account.Generals = new List<GeneralResponse> { NewGeneral(account, 1001, "刘备", 0), NewGeneral(account, 1002, "关羽", 255) };
        }
        switch (type)
        {
            case 6:
                // a better training manual's price, among the numbers the client keeps from entering
                account.Player.PlayerAttribute.Train_book_gold = TrainBookGold;
                GeneralListResponse generals = new GeneralListResponse();
                generals.GeneralList = account.Generals;
                Add(replies, Protocol.ResType_GeneralList, generals);
                // the recruit screen's numbers, among the player's own (the client keeps only those it had on entering)
                if (account.Player.AttributeList == null)
                {
                    account.Player.AttributeList = new List<UpdatePlayerAttributeResponse>();
                }
                if (!account.Player.AttributeList.Exists(a => a.Attribute_id == (byte)Property.recruitGeneralSize))
                {
                    foreach (Property property in new[] { Property.recruitGeneralSize, Property.recruit_money, Property.general_soul })
                    {
                        UpdatePlayerAttributeResponse number = new UpdatePlayerAttributeResponse();
                        number.Attribute_id = (byte)property;
                        number.Attribute_value = property == Property.recruitGeneralSize ? RecruitTeam : property == Property.recruit_money ? account.Jade : account.Souls;
                        account.Player.AttributeList.Add(number);
                    }
                }
                break;
            case 26:
                RecruitGeneralRequest recruit = (RecruitGeneralRequest)request;
                if (recruit.IsRecruit)
                {
                    Exchange(recruit.General_id, account, replies);
                    break;
                }
                GeneralResponse dismissed = FindGeneral(account, recruit.General_id);
                if (dismissed == null || dismissed.Cell < 9 || account.Generals.Count == 1)
                {
                    Warn(replies, dismissed == null ? "没有这个武将" : "上阵的武将不能解雇");
                    break;
                }
                account.Generals.Remove(dismissed);
                RecruitGeneralResponse recruited = new RecruitGeneralResponse();
                recruited.General_id = recruit.General_id;
                recruited.IsRecruit = false;
                recruited.IsSuccess = true;
                Add(replies, Protocol.ResType_RecruitGeneral, recruited);
                break;
            case 29:
                Embattle((PlayerEmbattleRequest)request, account, replies);
                break;
            case 30:
                Retrain((PlayerWashPointRequest)request, account, replies);
                break;
            case 35:
                if (((PlayerTrainRequest)request).Type == 6)
                {
                    Spurt((PlayerTrainRequest)request, account, replies);
                    break;
                }
                Train((PlayerTrainRequest)request, account, replies);
                break;
            case 70:
                if (((PlayerRecruitGeneralRequest)request).Type == 8)
                {
                    FirstPick((PlayerRecruitGeneralRequest)request, account, replies);
                    break;
                }
                Recruit((PlayerRecruitGeneralRequest)request, account, replies);
                break;
            case 81:
                Inherit((InheritRequest)request, account, replies);
                break;
            case 84:
                Investiture((InvestitureRequest)request, account, replies);
                break;
        }
    }

    /// <summary>Inheritance: the share of the giver's points a normal inheritance passes on (a perfect one
    /// passes all of them for gold).</summary>
    private const int InheritRatio = 40, InheritGold = 20;

    /// <summary>A general's level, points and trial, and after receiving the given share of the giver's
    /// (the giver itself goes back to level 1).</summary>
    private static GeneralInheritAttributeResponse Inherited(GeneralResponse general, GeneralResponse giver, int ratio)
    {
        GeneralInheritAttributeResponse a = new GeneralInheritAttributeResponse();
        a.Level = giver == null ? general.Level : giver == general ? 1 : System.Math.Max(general.Level, giver.Level);
        int share = giver == null || giver == general ? 0 : ratio;
        a.Power = general.BaseProp.Power + (giver == null ? 0 : giver.BaseProp.Power) * share / 100;
        a.Skill = general.BaseProp.Skill + (giver == null ? 0 : giver.BaseProp.Skill) * share / 100;
        a.Magic = general.BaseProp.Magic + (giver == null ? 0 : giver.BaseProp.Magic) * share / 100;
        a.Peirasmos = general.GeneralPeirasmos.Peirasmos_name;
        return a;
    }

    private static GeneralInheritResponse InheritRow(GeneralResponse general, GeneralResponse giver)
    {
        GeneralInheritResponse row = new GeneralInheritResponse();
        row.General_id = general.General_id;
        row.BeforeInherit = Inherited(general, null, 0);
        row.LatteInherit = Inherited(general, giver, InheritRatio);
        row.PerfectLatteInherit = Inherited(general, giver, 100);
        return row;
    }

    /// <summary>Request 81: type 1 shows the giver (and the receiver) before and after; type 2 carries the
    /// inheritance out (mode 1: perfect, for gold).</summary>
    private void Inherit(InheritRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse giver = FindGeneral(account, request.General_id);
        GeneralResponse taker = request.Be_general_id == request.General_id ? null : FindGeneral(account, request.Be_general_id);
        if (giver == null || request.Type == 2 && taker == null)
        {
            Warn(replies, giver == null ? "没有这个武将" : "请先选择被传承武将");
            return;
        }
        if (request.Type == 2 && request.Inherit_type == 1 && !Pay(account, replies, InheritGold, 0))
        {
            return;
        }
        InheritResponse answer = new InheritResponse();
        answer.Type = request.Type;
        answer.Ratio = InheritRatio;
        answer.InheritGeneral = InheritRow(giver, giver);
        if (taker != null)
        {
            answer.BeInheritGeneral = InheritRow(taker, giver);
        }
        if (request.Type == 2)
        {
            GeneralInheritAttributeResponse after = request.Inherit_type == 1 ? answer.BeInheritGeneral.PerfectLatteInherit : answer.BeInheritGeneral.LatteInherit;
            taker.Level = (short)after.Level;
            taker.BaseProp.Power = after.Power;
            taker.BaseProp.Skill = after.Skill;
            taker.BaseProp.Magic = after.Magic;
            giver.Level = 1;
            Add(replies, Protocol.ResType_General, giver);
            Add(replies, Protocol.ResType_General, taker);
        }
        Add(replies, Protocol.ResType_InheritResponse, answer);
    }

    /// <summary>The generals the recruit screen draws from; a recruit's price in silver; a new list's
    /// price in jade or gold; how many generals a player may have.</summary>
    private static readonly string[] Recruits = { "张飞", "赵云", "马超", "黄忠", "诸葛亮", "庞统", "魏延" };
    private const int RecruitPrice = 1000, RecruitJade = 10, RecruitGold = 5, RecruitTeam = 5;

    /// <summary>The generals offered for general souls (the exchange screen), and their price.</summary>
    private static readonly string[] Exchanges = { "吕布", "貂蝉", "典韦" };
    private const int ExchangeSouls = 10, DismissSouls = 10;

    /// <summary>The exchange screen's generals, each with its price among its attributes.</summary>
    private List<GeneralResponse> ExchangeList(Account account)
    {
        List<GeneralResponse> list = new List<GeneralResponse>();
        for (int i = 0; i < Exchanges.Length; i++)
        {
            GeneralResponse offer = NewGeneral(account, 3001 + i, Exchanges[i], 255);
            UpdateGeneralAttributeResponse price = new UpdateGeneralAttributeResponse();
            price.General_id = offer.General_id;
            price.Attribute_id = (byte)com.think.data.cache.general.GeneralAttributeType.exchangePrice;
            price.Attribute_value = ExchangeSouls;
            offer.AttributeList.Add(price);
            list.Add(offer);
        }
        return list;
    }

    /// <summary>A general of the exchange screen joins the player for its general souls.</summary>
    private void Exchange(int generalId, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse offer = ExchangeList(account).Find(g => g.General_id == generalId);
        if (offer == null || FindGeneral(account, generalId) != null || account.Generals.Count >= RecruitTeam || account.Souls < ExchangeSouls)
        {
            Warn(replies, offer == null ? "没有这个武将" : FindGeneral(account, generalId) != null ? "已有这个武将" : account.Generals.Count >= RecruitTeam ? "武将数量已满" : "将魂不足");
            return;
        }
        account.Souls -= ExchangeSouls;
        Changed(replies, Property.general_soul, account.Souls);
        account.Generals.Add(offer);
        RecruitGeneralResponse joined = new RecruitGeneralResponse();
        joined.General_id = offer.General_id;
        joined.IsRecruit = true;
        joined.IsSuccess = true;
        joined.General = offer;
        Add(replies, Protocol.ResType_RecruitGeneral, joined);
    }

    /// <summary>Request 70: type 0 the candidates, 1 new candidates (use type 1 jade, 2 gold), 2 the
    /// card turned up, 3 it joins the player for its price, 4 it is sent away (for general souls), 5 the exchange
    /// screen's generals, 6 one of them joins for general souls.</summary>
    private void Recruit(PlayerRecruitGeneralRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Type >= 5)
        {
            if (request.Type == 6)
            {
                Exchange(request.General_id, account, replies);
                return;
            }
            PlayerRecruitGeneralResponse offers = new PlayerRecruitGeneralResponse();
            offers.Type = request.Type;
            offers.GeneralList = ExchangeList(account);
            Add(replies, Protocol.ResType_PlayerRecruitGeneral, offers);
            return;
        }
        if (account.Candidates == null || request.Type == 1)
        {
            if (request.Type == 1 && request.Use_type == 1 && account.Jade < RecruitJade)
            {
                Warn(replies, "玉石不足");
                return;
            }
            if (request.Type == 1 && request.Use_type != 1 && !Pay(account, replies, RecruitGold, 0))
            {
                return;
            }
            account.Jade -= request.Type == 1 && request.Use_type == 1 ? RecruitJade : 0;
            account.Candidates = new List<GeneralResponse>();
            for (int i = 0; i < 5; i++)
            {
                int kind = (account.Draws++ % Recruits.Length);
                GeneralResponse candidate = NewGeneral(account, 2001 + kind, Recruits[kind], 255);
                candidate.Recruit_price = RecruitPrice;
                account.Candidates.Add(candidate);
            }
            account.Picked = 0;
        }
        GeneralResponse picked = account.Candidates.Find(g => g.General_id == account.Picked);
        if (request.Type == 2 && picked == null)
        {
            picked = account.Candidates[account.Draws % account.Candidates.Count];
            account.Picked = picked.General_id;
        }
        else if (request.Type == 3 || request.Type == 4)
        {
            if (picked == null || picked.General_id != request.General_id)
            {
                Warn(replies, "请先点将");
                return;
            }
            if (request.Type == 3 && (account.Generals.Count >= RecruitTeam || !Pay(account, replies, 0, picked.Recruit_price)))
            {
                if (account.Generals.Count >= RecruitTeam)
                {
                    Warn(replies, "武将数量已满");
                }
                return;
            }
            account.Candidates.Remove(picked);
            if (request.Type == 4)
            {
                account.Souls += DismissSouls;
                Changed(replies, Property.general_soul, account.Souls);
            }
            if (request.Type == 3)
            {
                account.Generals.Add(picked);
                RecruitGeneralResponse joined = new RecruitGeneralResponse();
                joined.General_id = picked.General_id;
                joined.IsRecruit = true;
                joined.IsSuccess = true;
                joined.General = picked;
                Add(replies, Protocol.ResType_RecruitGeneral, joined);
            }
        }
        PlayerRecruitGeneralResponse answer = new PlayerRecruitGeneralResponse();
        answer.Type = request.Type;
        answer.GeneralList = account.Candidates;
        answer.Recruit_state = request.Type >= 3 ? 2 : account.Picked != 0 ? 1 : 0;
        answer.GeneralId = account.Picked;
        answer.Refresh_consume = RecruitJade;
        answer.Refresh_gold = RecruitGold;
        Changed(replies, Property.recruit_money, account.Jade);
        Add(replies, Protocol.ResType_PlayerRecruitGeneral, answer);
    }

    /// <summary>The investiture ranks; the next one asks for 25 plus 10 a rank of the general's
    /// specialty attribute.</summary>
    private static readonly string[] Ranks = { "白身", "偏将", "裨将", "中郎将", "将军" };

    /// <summary>Request 84: type 0 the general's next rank and what it asks for, 1 the general takes it.</summary>
    private void Investiture(InvestitureRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse general = FindGeneral(account, request.General_id);
        if (general == null)
        {
            Warn(replies, "没有这个武将");
            return;
        }
        UpdateGeneralAttributeResponse rank = general.AttributeList.Find(a => a.Attribute_id == (byte)com.think.data.cache.general.GeneralAttributeType.investitureName);
        int next = rank == null ? 1 : System.Array.IndexOf(Ranks, rank.Attribute_str) + 1;
        int target = 15 + next * 10;
        if (request.Type == 1)
        {
            int[] specialty = { general.BaseProp.Power, general.BaseProp.Skill, general.BaseProp.Magic };
            if (next >= Ranks.Length || specialty[general.Specialty_type] < target)
            {
                Warn(replies, next >= Ranks.Length ? "已是最高爵位" : "属性未达到要求");
                return;
            }
            if (rank == null)
            {
                rank = new UpdateGeneralAttributeResponse();
                rank.General_id = general.General_id;
                rank.Attribute_id = (byte)com.think.data.cache.general.GeneralAttributeType.investitureName;
                general.AttributeList.Add(rank);
            }
            rank.Attribute_str = Ranks[next];
            Add(replies, Protocol.ResType_General, general);
            next++;
            target += 10;
        }
        InvestitureResponse answer = new InvestitureResponse();
        answer.Type = request.Type;
        answer.General_id = general.General_id;
        answer.Next_icon = general.Icon;
        answer.Next_name = next < Ranks.Length ? Ranks[next] : "";
        answer.Target_value = next < Ranks.Length ? target : 0;
        Add(replies, Protocol.ResType_Investiture, answer);
    }

    /// <summary>Training: the sites open to a new player, a training's time, what a speed-up costs and
    /// what a training gives.</summary>
    private const int TrainSites = 6, OpenTrainSites = 2, TrainSeconds = 3600, TrainSpeedUpGold = 5, TrainExp = 60, TrainSurgeExploit = 10;

    /// <summary>The training manuals, better one after the other (a training gives the lit one's experience:
    /// TrainExp, 20 more a manual, 10 more a level of the site); a better manual's price in gold (the
    /// player's train_book_gold); a locked site's price in gold (for each site past the free ones); a
    /// site's next level's price in silver (for each level it has), up to its highest level.</summary>
    private static readonly string[] TrainBooks = { "初级", "中级", "高级", "特级", "神级" };
    private const int TrainBookGold = 5, TrainOpenGold = 20, TrainUpgradeMoney = 2000, TrainMaxLvl = 9;

    /// <summary>The site's manuals, the given one lit, their experience at the site's level.</summary>
    private static void TrainBooksAt(PlayerTrainResponse site, int lit)
    {
        site.CaoDianList = new List<PlayerTrainCaoDianResponse>();
        for (byte i = 0; i < TrainBooks.Length; i++)
        {
            PlayerTrainCaoDianResponse book = new PlayerTrainCaoDianResponse();
            book.Site = i;
            book.Name = TrainBooks[i];
            book.Number = TrainExp + 20 * i + 10 * System.Math.Max(0, site.Lvl - 1);
            book.Is_light = i == lit;
            site.CaoDianList.Add(book);
        }
    }

    /// <summary>The manual lit at the site.</summary>
    private static PlayerTrainCaoDianResponse TrainBook(PlayerTrainResponse site)
    {
        return site.CaoDianList.Find(b => b.Is_light);
    }

    /// <summary>Request 35: type 0 the sites, 2 a general starts training in a site, 4 the site's
    /// training ends at once for gold (the general gets its experience), 3 the general leaves the site
    /// with the experience of the time he trained, 9 the speed-up screen's price; 1, 5, 7 and 8: see TrainSite.</summary>
    private void Train(PlayerTrainRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.TrainSites == null)
        {
            account.TrainSites = new List<PlayerTrainResponse>();
            for (byte site = 0; site < TrainSites; site++)
            {
                PlayerTrainResponse train = new PlayerTrainResponse();
                train.Site = site;
                train.Lvl = site < OpenTrainSites ? 1 : 0;
                TrainBooksAt(train, 0);
                account.TrainSites.Add(train);
            }
        }
        if (request.Type == 0 || request.Type == 9)
        {
            PlayerTrainListResponse list = new PlayerTrainListResponse();
            list.Type = request.Type;
            list.Consume_exploit = TrainSurgeExploit;
            list.PlayerTrainList = account.TrainSites;
            Add(replies, Protocol.ResType_TrainList, list);
            return;
        }
        PlayerTrainResponse at = request.Site < TrainSites ? account.TrainSites[request.Site] : null;
        if (request.Type == 2)
        {
            GeneralResponse general = FindGeneral(account, request.General_id);
            if (at == null || at.Lvl == 0 || at.General_id != 0 || general == null || account.TrainSites.Exists(t => t.General_id == request.General_id))
            {
                Warn(replies, at == null || at.Lvl == 0 ? "该训练位尚未开启" : "该武将或训练位正在训练");
                return;
            }
            at.General_id = general.General_id;
            at.Cd_time = TrainSeconds;
        }
        else if (request.Type == 3 || request.Type == 4)
        {
            GeneralResponse general = at == null ? null : FindGeneral(account, at.General_id);
            if (general == null || request.Type == 3 && general.General_id != request.General_id)
            {
                Warn(replies, "该训练位没有武将在训练");
                return;
            }
            if (request.Type == 4 && !Pay(account, replies, TrainSpeedUpGold, 0))
            {
                return;
            }
            GeneralExp(general, TrainBook(at).Number * (request.Type == 4 ? TrainSeconds : TrainSeconds - at.Cd_time) / TrainSeconds);
            at.General_id = 0;
            at.Cd_time = 0;
            Add(replies, Protocol.ResType_General, general);
        }
        else if (at == null || !TrainSite(request, at, account, replies))
        {
            return;
        }
        Add(replies, Protocol.ResType_Train, at);
    }

    /// <summary>Request 35 on a site: type 1 the next manual lit for train_book_gold, 7 the best one for that
    /// price a manual skipped; 5 the site's next level for silver; 8 the first locked site opens for gold.
    /// False where the player can't (the warning sent).</summary>
    private bool TrainSite(PlayerTrainRequest request, PlayerTrainResponse at, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (request.Type)
        {
            case 1:
            case 7:
                int lit = TrainBook(at).Site, best = TrainBooks.Length - 1;
                if (lit == best)
                {
                    Warn(replies, "已是最好的操典");
                    return false;
                }
                int to = request.Type == 1 ? lit + 1 : best;
                if (!Pay(account, replies, TrainBookGold * (to - lit), 0))
                {
                    return false;
                }
                TrainBooksAt(at, to);
                return true;
            case 5:
                if (at.Lvl == 0 || at.Lvl >= TrainMaxLvl)
                {
                    Warn(replies, at.Lvl == 0 ? "该训练位尚未开启" : "训练位已达最高等级");
                    return false;
                }
                if (!Pay(account, replies, 0, TrainUpgradeMoney * at.Lvl))
                {
                    return false;
                }
                at.Lvl++;
                TrainBooksAt(at, TrainBook(at).Site);
                return true;
            case 8:
                if (at.Lvl != 0 || account.TrainSites.Find(t => t.Lvl == 0) != at)
                {
                    Warn(replies, at.Lvl != 0 ? "该训练位已开启" : "请先开启前一个训练位");
                    return false;
                }
                if (!Pay(account, replies, TrainOpenGold * (at.Site - OpenTrainSites + 1), 0))
                {
                    return false;
                }
                at.Lvl = 1;
                return true;
        }
        return false;
    }

    /// <summary>The general's experience grows; reaching UpgradeNeedExp is a level up.</summary>
    private static void GeneralExp(GeneralResponse general, int exp)
    {
        general.Exp += exp;
        if (general.Exp >= general.UpgradeNeedExp)
        {
            general.Exp -= general.UpgradeNeedExp;
            general.Level++;
        }
    }

    /// <summary>The experience a spurt gives.</summary>
    private const int SpurtExp = 30;

    /// <summary>Request 35 type 6, the spurt: the general gains experience for the exploit the training list
    /// asks (Consume_exploit), up to the player's level, and the spurt's cooldown starts.</summary>
    private void Spurt(PlayerTrainRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse general = FindGeneral(account, request.General_id);
        PlayerResourcesResponse resources = account.Player.PlayerResources;
        if (general == null)
        {
            Warn(replies, "没有这个武将");
            return;
        }
        if (CoolingDown(account, Param.CD_TYPE_RAPID_3, replies))
        {
            return;
        }
        if (resources.Exploit < TrainSurgeExploit)
        {
            Warn(replies, "军功不足");
            return;
        }
        if (general.Level >= account.Player.PlayerLevel && general.Exp + SpurtExp >= general.UpgradeNeedExp)
        {
            Warn(replies, "该武将已达等级上限");
            return;
        }
        resources.Exploit -= TrainSurgeExploit;
        Changed(replies, Property.exploit, resources.Exploit);
        GeneralExp(general, SpurtExp);
        Add(replies, Protocol.ResType_General, general);
        Add(replies, Protocol.ResType_CdTime, StartCooldown(account, Param.CD_TYPE_RAPID_3));
    }

    /// <summary>The price of a retrain: exploit (wash type 0) or gold (1).</summary>
    private const int RetrainExploit = 20, RetrainGold = 2;

    /// <summary>Request 30: type 0 asks for the general's points, 1 retrains (new points to keep or
    /// drop), 2 keeps the last new points.</summary>
    private void Retrain(PlayerWashPointRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        GeneralResponse general = FindGeneral(account, request.General_id);
        if (general == null)
        {
            Warn(replies, "没有这个武将");
            return;
        }
        PlayerWashPointResponse wash = new PlayerWashPointResponse();
        if (request.Type == 1)
        {
            PlayerResourcesResponse resources = account.Player.PlayerResources;
            if (request.WashType == 0 && resources.Exploit < RetrainExploit)
            {
                Warn(replies, "军功不足");
                return;
            }
            if (request.WashType == 0)
            {
                resources.Exploit -= RetrainExploit;
                Changed(replies, Property.exploit, resources.Exploit);
            }
            else if (!Pay(account, replies, RetrainGold, 0))
            {
                return;
            }
            int turn = ++account.Retrains;
            account.Retrained = new[] { turn % 3 + 1, turn % 2 == 0 ? 2 : -1, 1 };
            wash.IsSave = true;
        }
        else if (request.Type == 2 && account.Retrained != null)
        {
            general.BaseProp.Power += account.Retrained[0];
            general.BaseProp.Skill += account.Retrained[1];
            general.BaseProp.Magic += account.Retrained[2];
            account.Retrained = null;
            Add(replies, Protocol.ResType_General, general);
        }
        int[] change = request.Type == 1 ? account.Retrained : new int[3];
        wash.ChangePower = change[0];
        wash.ChangeSkill = change[1];
        wash.ChangeMagic = change[2];
        wash.Power = general.BaseProp.Power;
        wash.MaxPower = general.BaseProp.PowerPotential * 2;
        wash.Skill = general.BaseProp.Skill;
        wash.MaxSkill = general.BaseProp.SkillPotential * 2;
        wash.Magic = general.BaseProp.Magic;
        wash.MaxMagic = general.BaseProp.MagicPotential * 2;
        wash.NeedExploit = RetrainExploit;
        wash.NeedGold1 = RetrainGold;
        Add(replies, Protocol.ResType_PlayerWashPoint, wash);
    }

    /// <summary>The formation's cells open to a player (the others open at a higher level).</summary>
    private const int OpenCells = 5;

    private static GeneralResponse FindGeneral(Account account, int generalId)
    {
        return account.Generals.Find(g => g.General_id == generalId);
    }

    /// <summary>The trials a general passes one after the other, and the feats each asks for.</summary>
    private static readonly string[] Trials = { "未试炼", "初级试炼", "中级试炼", "高级试炼" };
    private const int TrialFeats = 10;

    /// <summary>A general's trial: the one passed and the next (none after the last).</summary>
    private static GeneralPeirasmosResponse Trial(int generalId, int passed)
    {
        GeneralPeirasmosResponse trial = new GeneralPeirasmosResponse();
        trial.General_id = generalId;
        trial.Peirasmos_id = passed;
        trial.Peirasmos_name = Trials[passed];
        trial.Add_hp = passed * 100;
        trial.IsUpgrade = passed + 1 < Trials.Length;
        trial.Next_peirasmos_name = trial.IsUpgrade ? Trials[passed + 1] : "";
        trial.Next_add_hp = trial.IsUpgrade ? (passed + 1) * 100 : 0;
        trial.Consume_feat = TrialFeats;
        return trial;
    }

    /// <summary>Request 29: type 0 asks for the formation, type 1 puts a general in a cell (255: out of
    /// it), type 2 the general passes its next trial for feats.</summary>
    private void Embattle(PlayerEmbattleRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Type == 2)
        {
            GeneralResponse tried = FindGeneral(account, request.General_id);
            if (tried == null || !tried.GeneralPeirasmos.IsUpgrade || account.Feat < TrialFeats)
            {
                Warn(replies, tried == null ? "没有这个武将" : !tried.GeneralPeirasmos.IsUpgrade ? "已完成全部试炼" : "功勋不足");
                return;
            }
            account.Feat -= TrialFeats;
            Changed(replies, Property.feat, account.Feat);
            tried.GeneralPeirasmos = Trial(tried.General_id, tried.GeneralPeirasmos.Peirasmos_id + 1);
            tried.AdvProp.MaxHp += 100;
            Add(replies, Protocol.ResType_General, tried);
            return;
        }
        if (request.Type == 1)
        {
            GeneralResponse general = FindGeneral(account, request.General_id);
            if (general == null || request.Site != 255 && request.Site >= OpenCells)
            {
                Warn(replies, general == null ? "没有这个武将" : "该位置尚未开启");
                return;
            }
            general.Cell = request.Site;
        }
        EmbattleListResponse list = new EmbattleListResponse();
        list.Embattle = new List<EmbattleResponse>();
        for (int site = 0; site < 9; site++)
        {
            EmbattleResponse cell = new EmbattleResponse();
            cell.Site = site;
            cell.Approve = site < OpenCells;
            list.Embattle.Add(cell);
        }
        list.Next_site = OpenCells;
        list.Next_require = "主公等级10级开启";
        Add(replies, Protocol.ResType_EmbattleList, list);
    }

    private int nextGeneralInstance = 1;

    /// <summary>A level-1 general of the given kind; cell is its place in the formation (9 and above: none).</summary>
    private GeneralResponse NewGeneral(Account account, int generalId, string name, byte cell)
    {
        GeneralBasePropResponse baseProp = new GeneralBasePropResponse();
        baseProp.Power = 30;
        baseProp.PowerPotential = 30;
        baseProp.Magic = 20;
        baseProp.MagicPotential = 20;
        baseProp.Skill = 20;
        baseProp.SkillPotential = 20;
        GeneralAdvPropResponse advProp = new GeneralAdvPropResponse();
        advProp.MaxHp = 1000;
        advProp.PhysicsAttack = 120;
        advProp.PhysicsDefense = 60;
        advProp.MagicAttack = 80;
        advProp.MagicDefense = 40;
        advProp.SkillAttack = 80;
        advProp.SkillDefense = 40;
        advProp.Initiative = 100;
        GeneralResponse general = new GeneralResponse();
        general.General_instance_id = nextGeneralInstance++;
        general.General_id = generalId;
        general.Name = name;
        general.Level = 1;
        general.Exp = 0;
        general.UpgradeNeedExp = 100;
        general.Star_lvl = 1;
        general.Cell = cell;
        general.Icon = generalId;
        general.Image = generalId;
        general.Soldiers_type = 1;
        general.Attack_type = 1;
        general.General_type = 1;
        general.BaseProp = baseProp;
        general.AdvProp = advProp;
        general.General_fighting_capacity = advProp.MaxHp / 10 + advProp.PhysicsAttack + advProp.PhysicsDefense;
        general.Category = "";
        general.General_intro = "";
        general.Short_desc = "";
        general.Specialty = "";
        general.TacticsName = "";
        general.Tactics_intro = "";
        general.AttributeList = new List<UpdateGeneralAttributeResponse>();
        general.GeneralPeirasmos = Trial(generalId, 0);
        return general;
    }

    // Secret skills, stars, unique skills, strategies, knowledge, advisers, harem.

    private void AnswerGeneralSkills(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        // a new player's knowledge value (knowledge), knowledge points (strategies) and dragon souls
        // (unique skills), set before entering sends the player
        if (!account.Player.__isset.knowledge_value)
        {
            account.Player.Knowledge_value = 100;
            account.Player.Technique = 50;
            account.Player.Adam_war = 100;
        }
        switch (type)
        {
            case 6:
                // a new player's secret-book fragments and his sign-ins, among the numbers
                // the client keeps from entering
                if (!account.Player.AttributeList.Exists(a => a.Attribute_id == (byte)Property.fragment))
                {
                    account.Fragments = 150;
                    foreach (Property property in new[] { Property.fragment, Property.qiao_dao_num })
                    {
                        UpdatePlayerAttributeResponse number = new UpdatePlayerAttributeResponse();
                        number.Attribute_id = (byte)property;
                        number.Attribute_value = property == Property.fragment ? account.Fragments : account.SignedDays.Count;
                        account.Player.AttributeList.Add(number);
                    }
                }
                break;
            case 14:
            case 15:
                Knowledge(request as PlayerKnowledgeUpgradeRequest, account, replies);
                break;
            case 51:
                Harem((HaremRequest)request, account, replies);
                break;
            case 55:
                UniqueSkill((UniqueSkillRequest)request, account, replies);
                break;
            case 62:
                Strategy((PlayerStrategyRequest)request, account, replies);
                break;
            case 86:
                Adviser((ArmyAdviserRequest)request, account, replies);
                break;
            case 87:
                if (request is QianDaoArmyAdviserRequest)
                {
                    SignInAdviser((QianDaoArmyAdviserRequest)request, account, replies);
                }
                break;
            case 89:
                StarBag((PlayerStarBagRequest)request, account, replies);
                break;
            case 59:
                BuyCharm((StoreRequest)request, account, replies);
                break;
        }
    }

    /// <summary>The star charms (json StarSynthesis's Charm): instance id, unit price in gold,
    /// discount percent of its bundle; a lucky charm is an item of single goods type 4.</summary>
    private static readonly int[][] Charms = { new[] { 611, 10, 100 }, new[] { 612, 10, 90 } };

    /// <summary>A bundle of lucky charms (StoreRequest type 2 with a charm's instance id) into the bag for its gold.</summary>
    private void BuyCharm(StoreRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int[] charm = System.Array.Find(Charms, c => c[0] == request.InstanceID);
        if (request.Type != 2 || charm == null || !Pay(account, replies, request.Num * charm[1] * charm[2] / 100, 0))
        {
            return;
        }
        ItemDetailResponse item = new ItemDetailResponse();
        item.ItemId = 4001;
        item.IconID = 4001;
        item.GoodsName = "幸运符";
        item.Type = 2;
        item.SingleGoodsType = 4;
        item.Wish_probability = 10;
        item.Description = "合成时提高成功率";
        PutInBag(account, replies, item, request.Num);
        SendBag(account, 0, replies);
    }

    /// <summary>The secret books (Rule's miJi: item 301xx power, 302xx skill, 303xx magic; xx 1 to 3
    /// the part) and the general's potential attribute each raises, by five a part, up to his cap.</summary>
    private static readonly com.think.data.cache.general.GeneralAttributeType[] BookPotentials =
    {
        com.think.data.cache.general.GeneralAttributeType.powerPotential,
        com.think.data.cache.general.GeneralAttributeType.skillPotential,
        com.think.data.cache.general.GeneralAttributeType.magicPotential,
    };

    /// <summary>A secret book used on a general (request 12 type 6, the items' part hands it here): one
    /// leaves the bag and the general's potential grows; false for any other item.</summary>
    private bool SecretBook(PlayerBagRequest request, BagResponse item, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int kind = item.ItemId / 100 - 301;
        if (kind < 0 || kind > 2)
        {
            return false;
        }
        GeneralResponse general = account.Generals.Find(g => g.General_id == request.General_id);
        if (general == null)
        {
            Warn(replies, "没有这个武将");
            return true;
        }
        int[] caps = { general.BaseProp.PowerPotential, general.BaseProp.SkillPotential, general.BaseProp.MagicPotential };
        UpdateGeneralAttributeResponse potential = general.AttributeList.Find(a => a.Attribute_id == (byte)BookPotentials[kind]);
        if (potential == null)
        {
            potential = new UpdateGeneralAttributeResponse();
            potential.General_id = general.General_id;
            potential.Attribute_id = (byte)BookPotentials[kind];
            general.AttributeList.Add(potential);
        }
        if (potential.Attribute_value >= caps[kind])
        {
            Warn(replies, "潜力已满，无法使用");
            return true;
        }
        potential.Attribute_value = System.Math.Min(caps[kind], potential.Attribute_value + 5 * (item.ItemId % 100));
        item.Nums--;
        if (item.Nums == 0)
        {
            account.Items.Remove(item);
        }
        ItemsChanged(replies, new List<BagResponse> { item }, item.Nums == 0 ? ITEM_DELETED : ITEM_CHANGED);
        Add(replies, Protocol.ResType_General, general);
        return true;
    }

    private partial class Account
    {
        /// <summary>The star bag: one row a kind of star (Star_id), Nums of them.</summary>
        public List<StarBagResponse> Stars;
    }

    private static StarDetailResponse StarDetail(int id, string name, int lvl, int generalId)
    {
        StarDetailResponse d = new StarDetailResponse();
        d.Star_id = id;
        d.General_id = generalId;
        d.StarName = name;
        d.Star_lvl = lvl;
        d.IconID = lvl;
        d.Probability = 100 / lvl;
        // 8: skill attack, 20 a level
        d.AttributeMap = new Dictionary<byte, int> { { 8, 20 * lvl } };
        return d;
    }

    private static StarBagResponse StarRow(StarDetailResponse detail, int generalId, int nums)
    {
        StarBagResponse row = new StarBagResponse();
        row.Star_id = detail.Star_id;
        row.General_id = generalId;
        row.Nums = nums;
        row.StarDetail = StarDetail(detail.Star_id, detail.StarName, detail.Star_lvl, generalId);
        return row;
    }

    /// <summary>PlayerStarBagRequest.Type: 0 the bag, 1 a star of the bag onto the general, 2 the general's star back.</summary>
    private void StarBag(PlayerStarBagRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Stars == null)
        {
            account.Stars = new List<StarBagResponse> { StarRow(StarDetail(1, StarNames[1], 1, 0), 0, 9), StarRow(StarDetail(3, StarNames[3], 3, 0), 0, 1) };
        }
        if (request.Type == 3 || request.Type == 4)
        {
            StarSynthesis(request, account, replies);
            return;
        }
        if (request.Type == 0)
        {
            PlayerStarBagResponse bag = new PlayerStarBagResponse();
            bag.PlayerStarBag = account.Stars.FindAll(x => x.Nums > 0);
            Add(replies, Protocol.ResType_PlayerStarBag, bag);
            return;
        }
        GeneralResponse general = account.Generals.Find(x => x.General_id == request.General_id);
        StarBagResponse row = account.Stars.Find(x => x.Star_id == request.Star_id);
        if (general == null || row == null)
        {
            Warn(replies, "没有这颗将星");
            return;
        }
        if (request.Type == 1 && row.Nums > 0)
        {
            if (general.Level < (row.StarDetail.Star_lvl - 1) * 5)
            {
                Warn(replies, "武将等级不足，无法佩戴该将星");
                return;
            }
            if (general.GeneralStar != null)
            {
                StarBack(account, general, replies);
            }
            row.Nums--;
            Add(replies, Protocol.ResType_StarBag, row);
            StarBagResponse on = StarRow(row.StarDetail, general.General_id, 1);
            general.GeneralStar = on.StarDetail;
            Add(replies, Protocol.ResType_StarBag, on);
        }
        else if (request.Type == 2 && general.GeneralStar != null)
        {
            StarBack(account, general, replies);
        }
    }

    /// <summary>A star's kind is its level (Star_id = Star_lvl).</summary>
    private static readonly string[] StarNames = { "", "天机星", "天璇星", "紫微星", "天枢星", "天权星", "玉衡星", "开阳星", "摇光星" };

    /// <summary>Types 3 and 4 (Automatic_num times): four stars of a kind make one of the next level.</summary>
    private void StarSynthesis(PlayerStarBagRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        StarBagResponse row = account.Stars.Find(x => x.Star_id == request.Star_id);
        int times = request.Type == 4 ? request.Automatic_num : 1;
        if (row == null || request.Synthetize_num < 4 || row.Nums < 4 * times || times < 1)
        {
            Warn(replies, "军牌不足，无法合成");
            return;
        }
        if (row.Star_id + 1 >= StarNames.Length)
        {
            Warn(replies, "该军牌已达最大等级，无法合成！");
            return;
        }
        StarBagResponse made = account.Stars.Find(x => x.Star_id == row.Star_id + 1);
        if (made == null)
        {
            made = StarRow(StarDetail(row.Star_id + 1, StarNames[row.Star_id + 1], row.Star_id + 1, 0), 0, 0);
            account.Stars.Add(made);
        }
        row.Nums -= 4 * times;
        made.Nums += times;
        Add(replies, Protocol.ResType_StarBag, row);
        Add(replies, Protocol.ResType_StarBag, made);
    }

    /// <summary>The general's star goes back into the bag.</summary>
    private void StarBack(Account account, GeneralResponse general, List<KeyValuePair<byte, TBase>> replies)
    {
        StarBagResponse row = account.Stars.Find(x => x.Star_id == general.GeneralStar.Star_id);
        row.Nums++;
        general.GeneralStar = null;
        Add(replies, Protocol.ResType_StarBag, row);
    }

    private partial class Account
    {
        /// <summary>The advisers; State 0 not invited, 1 invited, 2 the one who fights.</summary>
        public List<ArmyAdviserResponse> Advisers;
    }

    /// <summary>The advisers' skills: name and what it does.</summary>
    private static readonly string[][] AdviserSkills =
    {
        new[] { "鼓舞", "全军武将攻击+5%" }, new[] { "坚守", "全军武将防御+5%" }, new[] { "奇袭", "首回合必定先手" },
        new[] { "火计", "火攻伤害+10%" }, new[] { "妙算", "谋略伤害+10%" }, new[] { "疾行", "行军速度+10%" },
    };

    private static ArmyAdviserResponse Adviser(int id, string name, int state, long price)
    {
        ArmyAdviserResponse a = new ArmyAdviserResponse();
        a.Id = id;
        a.Name = name;
        a.IconID = id;
        a.Image = 30001;
        a.State = state;
        a.Description = name + "愿为主公效力";
        a.SkillList = new List<ArmyAdviserSkillResponse>();
        // two skills of the table an adviser, by his id
        for (int i = 0; i < 2; i++)
        {
            string[] row = AdviserSkills[(id - 1 + i) % AdviserSkills.Length];
            ArmyAdviserSkillResponse skill = new ArmyAdviserSkillResponse();
            skill.Icon = (id - 1 + i) % AdviserSkills.Length + 1;
            skill.Name = row[0];
            skill.Description = row[1];
            a.SkillList.Add(skill);
        }
        ArmyAdviserConditionResponse money = new ArmyAdviserConditionResponse();
        money.Name = "银币";
        money.Number = price;
        money.FindMap = "";
        a.ConditionList = new List<ArmyAdviserConditionResponse> { money };
        return a;
    }

    private static List<ArmyAdviserResponse> Advisers(Account account)
    {
        if (account.Advisers == null)
        {
            account.Advisers = new List<ArmyAdviserResponse> { Adviser(1, "徐庶", 2, 0), Adviser(2, "庞统", 1, 0), Adviser(4, "诸葛亮", 0, 50000), Adviser(3, "司马懿", 0, 5000) };
        }
        return account.Advisers;
    }

    /// <summary>ArmyAdviserRequest.Type: 0 the list (and the sign-in advisers), 1 an invitation for its silver,
    /// 2 to fight, 3 off, 4 a sign-in adviser claimed (both lists).</summary>
    private void Adviser(ArmyAdviserRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        Advisers(account);
        // the sign-in advisers first: the view reads whether all are claimed when the advisers' list comes
        if (request.Type == 0 || request.Type == 4)
        {
            if (request.Type == 4 && !ClaimSignInAdviser(request.Army_adviser_id, account, replies))
            {
                return;
            }
            SignInAdviserList(account, replies);
        }
        ArmyAdviserResponse a = account.Advisers.Find(x => x.Id == request.Army_adviser_id);
        if (request.Type != 0 && a == null)
        {
            Warn(replies, "没有这位参谋");
            return;
        }
        switch (request.Type)
        {
            case 1:
                if (a.State != 0 || !Pay(account, replies, 0, a.ConditionList[0].Number))
                {
                    return;
                }
                a.State = 1;
                break;
            case 2:
                if (a.State == 0)
                {
                    Warn(replies, "尚未邀请该参谋");
                    return;
                }
                account.Advisers.ForEach(x => x.State = x.State == 2 ? 1 : x.State);
                a.State = 2;
                break;
            case 3:
                a.State = a.State == 2 ? 1 : a.State;
                break;
        }
        foreach (ArmyAdviserResponse x in account.Advisers)
        {
            x.ConditionList[0].State = x.State > 0 || account.Player.Money >= x.ConditionList[0].Number ? 1 : 0;
        }
        ArmyAdviserListResponse list = new ArmyAdviserListResponse();
        list.ArmyAdviserList = account.Advisers;
        Add(replies, Protocol.ResType_ArmyAdviserList, list);
    }

    private partial class Account
    {
        /// <summary>The advisers won by signing in, each after his QiaoDaoNum sign-ins (the tasks'
        /// SignedDays); State 0 not yet claimed.</summary>
        public List<ArmyAdviserResponse> SignInAdvisers;
    }

    /// <summary>QianDaoArmyAdviserRequest.Type: 0 the sign-in advisers, 1 one claimed: he joins the advisers, invited.</summary>
    private void SignInAdviser(QianDaoArmyAdviserRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (request.Type == 1 && !ClaimSignInAdviser(request.Army_adviser_id, account, replies))
        {
            return;
        }
        SignInAdviserList(account, replies);
    }

    /// <summary>The sign-in advisers (at most four, as the screens show them).</summary>
    private static List<ArmyAdviserResponse> SignInAdvisers(Account account)
    {
        if (account.SignInAdvisers == null)
        {
            account.SignInAdvisers = new List<ArmyAdviserResponse> { Adviser(5, "郭嘉", 0, 0), Adviser(6, "荀彧", 0, 0), Adviser(7, "贾诩", 0, 0), Adviser(8, "鲁肃", 0, 0) };
            for (int i = 0; i < account.SignInAdvisers.Count; i++)
            {
                account.SignInAdvisers[i].QiaoDaoNum = 1 + 3 * i;
            }
        }
        return account.SignInAdvisers;
    }

    private static void SignInAdviserList(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        QianDaoArmyAdviserListResponse list = new QianDaoArmyAdviserListResponse();
        list.ArmyAdviserList = SignInAdvisers(account);
        Add(replies, Protocol.ResType_QianDaoArmyAdviserList, list);
    }

    /// <summary>A sign-in adviser whose sign-ins are enough joins the advisers, invited; else the warning, and false.</summary>
    private static bool ClaimSignInAdviser(int adviserId, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ArmyAdviserResponse a = SignInAdvisers(account).Find(x => x.Id == adviserId);
        if (a == null || a.State != 0 || account.SignedDays.Count < a.QiaoDaoNum)
        {
            Warn(replies, "签到次数不足");
            return false;
        }
        a.State = 1;
        Advisers(account).Add(a);
        return true;
    }

    private partial class Account
    {
        /// <summary>The unique skill groups: points lit one by one, each for its dragon souls (adam_war).</summary>
        public List<UniqueSkillGroupResponse> UniqueSkills;
    }

    /// <summary>UniqueSkillResponse.LightType: 0 not yet reachable, 1 next but too few souls, 3 next, 2 lit.</summary>
    private static int NextLight(Account account, UniqueSkillResponse point)
    {
        return account.Player.Adam_war >= point.Consume_adam_war ? 3 : 1;
    }

    /// <summary>UniqueSkillRequest.Type: 0 the groups (255: all), 1 lights the next point of the group.</summary>
    private void UniqueSkill(UniqueSkillRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.UniqueSkills == null)
        {
            account.UniqueSkills = new List<UniqueSkillGroupResponse>();
            for (byte g = 0; g < 2; g++)
            {
                UniqueSkillGroupResponse group = new UniqueSkillGroupResponse();
                group.Skill_group_id = g;
                group.SkillList = new List<UniqueSkillResponse>();
                for (int i = 0; i < 3; i++)
                {
                    UniqueSkillResponse point = new UniqueSkillResponse();
                    point.Skill_id = g * 10 + i + 1;
                    point.Skill_group_id = g;
                    point.Consume_adam_war = 60;
                    // 4: life, 6: physical attack
                    point.AttributeMap = new Dictionary<byte, int> { { (byte)(i == 2 ? 6 : 4), 50 * (g + 1) } };
                    point.LightType = g == 0 && i == 0 ? NextLight(account, point) : 0;
                    group.SkillList.Add(point);
                }
                account.UniqueSkills.Add(group);
            }
        }
        UniqueSkillGroupResponse asked = account.UniqueSkills.Find(x => x.Skill_group_id == request.Skill_group_id);
        if (request.Type == 0)
        {
            if (asked != null)
            {
                Add(replies, Protocol.ResType_UpdateUniqueSkillGroup, asked);
                return;
            }
            UniqueSkillListResponse list = new UniqueSkillListResponse();
            list.UniqueSkillIntro = "消耗龙魂点亮绝技，一组点满开启下一组";
            list.UniqueSkillGroupList = account.UniqueSkills;
            Add(replies, Protocol.ResType_UpdateUniqueSkillList, list);
            return;
        }
        UniqueSkillResponse next = asked == null ? null : asked.SkillList.Find(x => x.LightType == 1 || x.LightType == 3);
        if (next == null || account.Player.Adam_war < next.Consume_adam_war)
        {
            Warn(replies, "龙魂不足");
            return;
        }
        account.Player.Adam_war -= next.Consume_adam_war;
        Changed(replies, Property.adam_war, account.Player.Adam_war);
        next.LightType = 2;
        Add(replies, Protocol.ResType_UniqueSkill, next);
        int at = asked.SkillList.IndexOf(next) + 1;
        UniqueSkillResponse after = at < asked.SkillList.Count ? asked.SkillList[at] : null;
        if (after == null)
        {
            UniqueSkillGroupResponse nextGroup = account.UniqueSkills.Find(x => x.Skill_group_id == asked.Skill_group_id + 1);
            after = nextGroup == null ? null : nextGroup.SkillList[0];
        }
        if (after != null)
        {
            after.LightType = NextLight(account, after);
            Add(replies, Protocol.ResType_UniqueSkill, after);
        }
    }

    private partial class Account
    {
        /// <summary>The strategies the player learned; a level up costs its Consume of knowledge (technique).</summary>
        public List<PlayerStrategyResponse> Strategies;
    }

    private static PlayerStrategyResponse Strategy(int id, string name, int consume)
    {
        PlayerStrategyResponse s = new PlayerStrategyResponse();
        s.Strategy_id = id;
        s.Strategy_name = name;
        s.Strategy_type = 0;
        s.Strategy_level = 1;
        s.Icon = id;
        s.Consume = consume;
        s.IsUpgrade = true;
        // 6: physical attack, a level gives 5 more
        s.AttributeMap = new Dictionary<byte, int> { { 6, 5 } };
        s.UpgradeAttributeMap = new Dictionary<byte, int> { { 6, 5 } };
        s.RestrainList = new List<StrategyRestrainResponse>();
        return s;
    }

    /// <summary>PlayerStrategyRequest.Type: 0 the list, 1 a level up, 3 knowledge bought for gold, 4 for tokens.</summary>
    private void Strategy(PlayerStrategyRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        const int goldRatio = 10, tokenRatio = 5;
        PlayerResponse p = account.Player;
        if (account.Strategies == null)
        {
            account.Strategies = new List<PlayerStrategyResponse> { Strategy(1, "鱼鳞阵", 30), Strategy(2, "锋矢阵", 200) };
        }
        switch (request.Type)
        {
            case 0:
                PlayerStrategyListResponse list = new PlayerStrategyListResponse();
                list.ListStrategy = account.Strategies;
                list.Gold_ratio = goldRatio;
                list.Token_ratio = tokenRatio;
                Add(replies, Protocol.ResType_PlayerStrategyList, list);
                return;
            case 1:
                PlayerStrategyResponse s = account.Strategies.Find(x => x.Strategy_id == request.Strategy_id);
                if (s == null || p.Technique < s.Consume)
                {
                    Warn(replies, "知识点不够，无法升级");
                    return;
                }
                p.Technique -= s.Consume;
                s.Strategy_level++;
                s.AttributeMap[6] += s.UpgradeAttributeMap[6];
                s.Consume += s.Consume / 2;
                Changed(replies, Property.technique, p.Technique);
                Add(replies, Protocol.ResType_PlayerStrategy, s);
                return;
            case 3:
            case 4:
                int num = request.Exchange_num;
                if (num <= 0 || request.Type == 4 && p.Token < num)
                {
                    Warn(replies, request.Type == 3 ? "元宝不足，无法兑换" : "军令不足，无法兑换");
                    return;
                }
                if (request.Type == 3 && !Pay(account, replies, num, 0))
                {
                    return;
                }
                if (request.Type == 4)
                {
                    p.Token -= num;
                    Changed(replies, Property.token, p.Token);
                }
                p.Technique += num * (request.Type == 3 ? goldRatio : tokenRatio);
                Changed(replies, Property.technique, p.Technique);
                return;
        }
    }

    private partial class Account
    {
        /// <summary>The player's knowledge; an upgrade costs its Consume of knowledge value.</summary>
        public List<ClanKnowledgeResponse> Knowledges;
    }

    private static ClanKnowledgeResponse Knowledge(int id, string name, string intro, int consume)
    {
        ClanKnowledgeResponse k = new ClanKnowledgeResponse();
        k.Id = id;
        k.Name = name;
        k.PropertyIntro = intro;
        k.Lvl = 1;
        k.NextLvl = 2;
        k.MaxLvl = 10;
        k.Consume = consume;
        k.Icon = id;
        return k;
    }

    /// <summary>Request 14 lists the knowledge, 15 (upgrade) raises one level for its knowledge value.</summary>
    private void Knowledge(PlayerKnowledgeUpgradeRequest upgrade, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Knowledges == null)
        {
            account.Knowledges = new List<ClanKnowledgeResponse> { Knowledge(1, "农业", "粮食产量+1%", 20), Knowledge(2, "商业", "银币产量+1%", 40), Knowledge(3, "兵法", "武将攻击+1%", 500) };
        }
        if (upgrade == null)
        {
            PlayerKnowledgeResponse list = new PlayerKnowledgeResponse();
            list.KnowledgeList = account.Knowledges;
            Add(replies, Protocol.ResType_PlayerKnowledgeList, list);
            return;
        }
        ClanKnowledgeResponse k = account.Knowledges.Find(x => x.Id == upgrade.Id);
        PlayerResponse p = account.Player;
        if (k == null || k.Lvl >= k.MaxLvl)
        {
            Warn(replies, "已达最高等级");
            return;
        }
        if (p.Knowledge_value < k.Consume)
        {
            Warn(replies, "政绩值不足");
            return;
        }
        p.Knowledge_value -= k.Consume;
        Changed(replies, Property.knowledge_value, p.Knowledge_value);
        k.Lvl++;
        k.NextLvl = k.Lvl + 1;
        k.Consume *= 2;
        PlayerKnowledgeUpgradeResponse upgraded = new PlayerKnowledgeUpgradeResponse();
        upgraded.Knowledge = k;
        Add(replies, Protocol.ResType_PlayerKnowledgeUpgrade, upgraded);
    }

    private partial class Account
    {
        /// <summary>The consorts; each touch costs her gold and fills her progress.</summary>
        public List<HaremResponse> Harem;
    }

    private static HaremResponse Consort(int id, string name, int gold)
    {
        HaremResponse consort = new HaremResponse();
        consort.HaremID = id;
        consort.Name = name;
        consort.Gold = gold;
        consort.Progress = 0;
        consort.Total_progress = 3;
        consort.Click_num = 0;
        consort.Message = name + "：夫君辛苦了";
        return consort;
    }

    /// <summary>HaremRequest.Type: 0 the list, 1 a touch of one consort, 2 a touch of all.</summary>
    private void Harem(HaremRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Harem == null)
        {
            account.Harem = new List<HaremResponse> { Consort(1, "貂蝉", 20), Consort(2, "大乔", 30), Consort(3, "小乔", 60) };
        }
        if (request.Type == 0)
        {
            HaremListResponse list = new HaremListResponse();
            list.HaremList = account.Harem;
            Add(replies, Protocol.ResType_HaremList, list);
            return;
        }
        List<HaremResponse> touched = account.Harem.FindAll(h => request.Type == 2 || h.HaremID == request.HaremId);
        if (touched.Count == 0)
        {
            Warn(replies, "没有这位妃子");
            return;
        }
        int gold = 0;
        touched.ForEach(h => gold += h.Gold);
        if (!Pay(account, replies, gold, 0))
        {
            return;
        }
        HaremOperateListResponse operated = new HaremOperateListResponse();
        operated.MessageList = new List<HaremOperateResponse>();
        foreach (HaremResponse consort in touched)
        {
            // the touch that fills her progress gives double and starts it again
            consort.Click_num++;
            consort.Progress = (consort.Progress + 1) % consort.Total_progress;
            int money = consort.Gold * (consort.Progress == 0 ? 100 : 50);
            account.Player.Money += money;
            HaremOperateResponse operate = new HaremOperateResponse();
            operate.HaremID = consort.HaremID;
            operate.Message = "银币+" + money;
            operate.Color = 0;
            operated.MessageList.Add(operate);
            Add(replies, Protocol.ResType_Harem, consort);
        }
        Changed(replies, Property.money, account.Player.Money);
        if (request.Type == 1)
        {
            Add(replies, Protocol.ResType_HaremOperate, operated.MessageList[0]);
        }
        else
        {
            Add(replies, Protocol.ResType_HaremOperateList, operated);
        }
    }
}
