// Stand-in for the game's server, generals: the part of GameServer (see GameServer.cs) that answers
// the requests of the generals (jobs 18-26) and of their skills, stars and advisers (jobs 27-34).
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
        /// <summary>The player's feats (trials take them).</summary>
        public int Feats;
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
                Train((PlayerTrainRequest)request, account, replies);
                break;
            case 70:
                Recruit((PlayerRecruitGeneralRequest)request, account, replies);
                break;
            case 84:
                Investiture((InvestitureRequest)request, account, replies);
                break;
        }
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

    /// <summary>Request 35: type 0 the sites, 2 a general starts training in a site, 4 the site's
    /// training ends at once for gold (the general gets its experience), 9 the speed-up screen's price.</summary>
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
                PlayerTrainCaoDianResponse book = new PlayerTrainCaoDianResponse();
                book.Name = "练兵操典";
                book.Number = TrainExp;
                book.Is_light = true;
                train.CaoDianList = new List<PlayerTrainCaoDianResponse> { book };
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
        else if (request.Type == 4)
        {
            GeneralResponse general = at == null ? null : FindGeneral(account, at.General_id);
            if (general == null)
            {
                Warn(replies, "该训练位没有武将在训练");
                return;
            }
            if (!Pay(account, replies, TrainSpeedUpGold, 0))
            {
                return;
            }
            general.Exp += TrainExp;
            if (general.Exp >= general.UpgradeNeedExp)
            {
                general.Exp -= general.UpgradeNeedExp;
                general.Level++;
            }
            at.General_id = 0;
            at.Cd_time = 0;
            Add(replies, Protocol.ResType_General, general);
        }
        else
        {
            return;
        }
        Add(replies, Protocol.ResType_Train, at);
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
            if (tried == null || !tried.GeneralPeirasmos.IsUpgrade || account.Feats < TrialFeats)
            {
                Warn(replies, tried == null ? "没有这个武将" : !tried.GeneralPeirasmos.IsUpgrade ? "已完成全部试炼" : "功勋不足");
                return;
            }
            account.Feats -= TrialFeats;
            Changed(replies, Property.feat, account.Feats);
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

    // Jobs 27-34: secret skills, stars, unique skills, strategies, knowledge, advisers, harem.

    private void AnswerGeneralSkills(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
    }
}
