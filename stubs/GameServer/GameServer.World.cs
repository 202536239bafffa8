// Stand-in for the game's server, world: the part of GameServer (see GameServer.cs) that answers
// the requests of the conquest map, the world map, world boss and countries' introduction.
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

public partial class GameServer
{
    // The conquest map's regions (map ids 1-10); a region below the player's map id is his and
    // yields its money once a day. Regions held by other players: map id, holder, banner.
    private const int Regions = 10;
    private const int RegionMoney = 500;
    private static readonly int[] HeldRegions = { 3 };
    private static readonly string[] HeldBanners = { "董" };
    private static readonly string[] CountyLords = { "曹操", "刘表", "袁绍", "孙权" };

    // The plunder banners, one level each: name, flag, the plunder score that raises it to the next
    // (its price), the physical attack it gives; a won plunder brings ScorePerLevel a target's level.
    private static readonly string[] BannerNames = { "黄龙旗", "青龙旗", "白虎旗" };
    private static readonly int[] BannerScores = { 100, 300, 600 };
    private static readonly int[] BannerAttack = { 10, 30, 60 };
    private const int ScorePerLevel = 10;

    // The players to plunder: id, name, level, fighting capacity; each holds regions 3 to 5 of his
    // map, the first yielding money, the second held by another player's banner, the third food.
    private static readonly int[] TargetIds = { 20001, 20002, 20003 };
    private static readonly string[] TargetNames = { "张飞", "马超", "黄忠" };
    private static readonly int[] TargetLevels = { 12, 15, 20 };
    private static readonly int[] TargetFighting = { 800, 1500, 3000 };

    // The state treasury's resources (GuoKuItemView.R's types): type, amount a day, texture, icon, name.
    private static readonly byte[] TreasuryTypes = { 1, 2 };
    private static readonly int[] TreasuryAmounts = { 3000, 2000 };
    private static readonly int[] TreasuryTextures = { 10033, 10034 };
    private static readonly int[] TreasuryIcons = { 10084, 10077 };
    private static readonly string[] TreasuryNames = { "铜钱", "粮食" };
    private const int TreasuryWait = 3600;
    private const byte RaidCdType = 13;
    private const int RaidWait = 10;

    private partial class Account
    {
        /// <summary>The treasury's resources taken today, by type; the raid targets' first row.</summary>
        public HashSet<byte> TreasuryTaken = new HashSet<byte>();
        public int RaidFirst;
        /// <summary>When the wait after a raid or plunder is over.</summary>
        public System.DateTime RaidReady;
        /// <summary>The regions collected today.</summary>
        public HashSet<int> Collected = new HashSet<int>();
        /// <summary>The plunder banner's level (a place in BannerNames), the plunder score, its slogan,
        /// the plunders' log and the money they brought.</summary>
        public int Banner;
        public int PlunderScore;
        public string Slogan = "";
        public List<string> PlunderLog = new List<string>();
        public int PlunderMoney;
        /// <summary>The region (map id) held in each plunder target's map, by target (the souls it brings
        /// go to Souls, GameServer.Generals.cs).</summary>
        public Dictionary<int, int> Occupied = new Dictionary<int, int>();
    }

    private void AnswerWorld(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        AnswerExpedition(type, request, account, replies);
        switch (type)
        {
            case 6:
                // the plunder score among the player's numbers of entering (the banner's upgrade reads it)
                if (account.Player.AttributeList == null)
                {
                    account.Player.AttributeList = new List<UpdatePlayerAttributeResponse>();
                }
                account.Player.AttributeList.RemoveAll(a => a.Attribute_id == (byte)Property.plunder_score);
                account.Player.AttributeList.Add(Attribute(Property.plunder_score, account.PlunderScore));
                break;
            case 65:
                Collect((WorldCollectRequest)request, account, replies);
                break;
            case 66:
                Treasury((PlayerTreasuryRequest)request, account, replies);
                break;
            case 87:
                if (request is NewPlunderRequest)
                {
                    Plunder((NewPlunderRequest)request, account, replies);
                }
                break;
        }
    }

    /// <summary>Collect type 3: every region's state; 0: a region's yield, 1: all regions'; 2: a locked
    /// region's introduction (its lord, its yield).</summary>
    private void Collect(WorldCollectRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        WorldCollectListResponse list = new WorldCollectListResponse();
        list.CollectType = request.CollectType;
        list.WorldCollectList = new List<WorldCollectResponse>();
        if (request.CollectType == 3)
        {
            for (int id = 1; id <= Regions; id++)
            {
                list.WorldCollectList.Add(Region(account, id));
            }
        }
        else if (request.CollectType == 0 || request.CollectType == 1)
        {
            // 0: one region's yield; 1: every region's
            for (int id = 1; id <= Regions; id++)
            {
                WorldCollectResponse region = Region(account, id);
                if (region.Money > 0 && (request.CollectType == 1 || id == request.MapID))
                {
                    list.WorldCollectList.Add(region);
                    account.Collected.Add(id);
                    account.Player.Money += region.Money;
                }
            }
            if (list.WorldCollectList.Count == 0)
            {
                Warn(replies, "没有可采集的资源");
                return;
            }
            Changed(replies, Property.money, account.Player.Money);
        }
        else
        {
            // 2: a region not yet taken, its introduction
            WorldMapInfluenceResponse county = new WorldMapInfluenceResponse();
            county.MapID = request.MapID;
            county.Map_influence = CountyLords[request.MapID % CountyLords.Length];
            county.Influence_info = "占领后每日产出铜钱" + RegionMoney;
            county.Icon = request.MapID;
            county.Image = request.MapID;
            county.Resource = new ResourceListResponse();
            county.Resource.ListResponse = new List<ResourceResponse>();
            ResourceResponse reward = new ResourceResponse();
            reward.Type = 1;
            reward.Num = RegionMoney;
            county.Resource.ListResponse.Add(reward);
            Add(replies, Protocol.ResType_WorldMapInfluence, county);
            return;
        }
        Add(replies, Protocol.ResType_WorldCollectList, list);
    }

    private static WorldCollectResponse Region(Account account, int id)
    {
        WorldCollectResponse region = new WorldCollectResponse();
        region.MapID = id;
        int held = System.Array.IndexOf(HeldRegions, id);
        if (held >= 0)
        {
            region.User_id = 1;
            region.Banner_name = HeldBanners[held];
            region.Banner_icon = 1;
        }
        else if (id < account.Player.Map_id && !account.Collected.Contains(id))
        {
            region.Money = RegionMoney;
        }
        return region;
    }

    /// <summary>Plunder type 0: the player's banner, gains, log and slogan; 1: a new slogan; 2: the
    /// player to plunder after the one given (the first after none); 11: a fight for one of his
    /// regions; 4 and 5: the won region held (5 for gold, more souls); 9: the banner upgraded for
    /// its plunder score.</summary>
    private void Plunder(NewPlunderRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        switch (request.Type)
        {
            case 0:
                break;
            case 1:
                account.Slogan = request.Slogan;
                break;
            case 2:
                Add(replies, Protocol.ResType_NewPlunderPlayer, Target(account, (System.Array.IndexOf(TargetIds, request.User_id) + 1) % TargetIds.Length));
                return;
            case 11:
                PlunderFight(request, account, replies);
                return;
            case 4:
            case 5:
                Garrison(request, account, replies);
                return;
            case 9:
                if (account.Banner + 1 >= BannerNames.Length)
                {
                    Warn(replies, "您的战旗已达最大等级");
                    return;
                }
                if (account.PlunderScore < BannerScores[account.Banner])
                {
                    Warn(replies, "掠夺积分不足");
                    return;
                }
                account.PlunderScore -= BannerScores[account.Banner];
                account.Banner++;
                Changed(replies, Property.plunder_score, account.PlunderScore);
                PlayerBanner(account, replies);
                break;
            default:
                return;
        }
        NewPlunderResponse entrance = new NewPlunderResponse();
        entrance.Banner = Banner(account.Banner);
        if (account.Banner + 1 < BannerNames.Length)
        {
            entrance.Next_banner = Banner(account.Banner + 1);
        }
        entrance.Money = account.PlunderMoney;
        entrance.Plunder_log = account.PlunderLog;
        entrance.Slogan = account.Slogan;
        Add(replies, Protocol.ResType_NewPlunder, entrance);
    }

    private static BannerResponse Banner(int level)
    {
        BannerResponse banner = new BannerResponse();
        banner.Banner_name = BannerNames[level];
        banner.Banner_flag = BannerNames[level].Substring(0, 1);
        banner.Banner_icon = level + 1;
        banner.Upgrade_score = BannerScores[level];
        banner.AttributeMap = new Dictionary<byte, int>();
        banner.AttributeMap[6] = BannerAttack[level];
        return banner;
    }

    /// <summary>A fight with the target for his region: won, its yield and the choice to hold it
    /// (PlunderGarrison); the next plunder waits as a raid does.</summary>
    private void PlunderFight(NewPlunderRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int target = System.Array.IndexOf(TargetIds, request.User_id);
        WorldCollectResponse region = target < 0 ? null : Target(account, target).DungeonPlunder.Find(r => r.MapID == request.MapId);
        if (region == null || region.User_id != 0)
        {
            Warn(replies, "该地区不可掠夺");
            return;
        }
        if (System.DateTime.Now < account.RaidReady)
        {
            Warn(replies, "掠夺CD时间未到");
            return;
        }
        List<GeneralResponse> enemies = new List<GeneralResponse>();
        enemies.Add(Enemy(3001 + target, TargetNames[target], 4, (short)TargetLevels[target], TargetFighting[target], TargetFighting[target] / 8, TargetFighting[target] / 20));
        PlayerFightResponse fight = Fight(account, TargetNames[target], enemies);
        // both sides' banners: the player's (as the entrance shows it) and the target's (as his map shows it)
        fight.Attacker_banner = new List<int> { account.Banner + 1, 0 };
        fight.Target_banner = new List<int> { target + 1, 0 };
        if (fight.IsSucc)
        {
            fight.Money = region.Money;
            fight.Food = region.Food;
            account.PlunderMoney += region.Money;
            account.Player.Money += region.Money;
            account.Player.PlayerResources.Food += region.Food;
            Changed(replies, Property.money, account.Player.Money);
            Changed(replies, Property.food, account.Player.PlayerResources.Food);
            account.PlunderLog.Add("你掠夺了" + TargetNames[target] + "的" + Param.countyIntroduceName[request.MapId - 1]);
            account.PlunderScore += ScorePerLevel * TargetLevels[target];
            Changed(replies, Property.plunder_score, account.PlunderScore);
            fight.PlunderGarrison = new PlunderGarrisonResponse();
            fight.PlunderGarrison.MapId = request.MapId;
            fight.PlunderGarrison.User_id = request.User_id;
            fight.PlunderGarrison.General_soul = TargetLevels[target];
            fight.PlunderGarrison.Coerce_general_soul = 2 * TargetLevels[target];
            fight.PlunderGarrison.Consume_gold = 10 * TargetLevels[target];
        }
        SendFight(replies, fight);
        RaidWaits(account, replies);
    }

    /// <summary>The next raid or plunder waits (the client's CD type 13); till then it is refused.</summary>
    private static void RaidWaits(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        account.RaidReady = System.DateTime.Now.AddSeconds(RaidWait);
        CDTimeResponse wait = new CDTimeResponse();
        wait.Id = RaidCdType;
        wait.Type = RaidCdType;
        wait.Name = "掠夺";
        wait.CdTime = RaidWait;
        Add(replies, Protocol.ResType_CdTime, wait);
    }

    /// <summary>The won region held under the player's banner, for its souls (type 5: twice, for gold).</summary>
    private void Garrison(NewPlunderRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int target = System.Array.IndexOf(TargetIds, request.User_id);
        if (target < 0)
        {
            Warn(replies, "该玩家不存在");
            return;
        }
        if (request.Type == 5 && !Pay(account, replies, 10 * TargetLevels[target], 0))
        {
            return;
        }
        account.Occupied[target] = request.MapId;
        account.Souls += (request.Type == 5 ? 2 : 1) * TargetLevels[target];
        Changed(replies, Property.general_soul, account.Souls);
        PlayerBanner(account, replies);
    }

    /// <summary>The player's banner (its icon and flag) as his held regions show it.</summary>
    private static void PlayerBanner(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        Changed(replies, Property.banner_icon, account.Banner + 1);
        UpdatePlayerAttributeResponse banner = new UpdatePlayerAttributeResponse();
        banner.Attribute_id = (byte)Property.banner_name;
        banner.Attribute_str = BannerNames[account.Banner].Substring(0, 1);
        Add(replies, Protocol.ResType_UpdatePlayerAttribute, banner);
    }

    private NewPlunderPlayerResponse Target(Account account, int index)
    {
        NewPlunderPlayerResponse target = new NewPlunderPlayerResponse();
        target.User_id = TargetIds[index];
        target.Name = TargetNames[index];
        target.Level = TargetLevels[index];
        target.Fighting = TargetFighting[index];
        target.Image = index + 1;
        target.Banner_icon = index + 1;
        target.DungeonPlunder = new List<WorldCollectResponse>();
        for (int id = 3; id <= 5; id++)
        {
            WorldCollectResponse region = new WorldCollectResponse();
            region.MapID = id;
            int held;
            if (account.Occupied.TryGetValue(index, out held) && held == id)
            {
                region.User_id = account.Player.User_id;
                region.Banner_name = BannerNames[account.Banner].Substring(0, 1);
                region.Banner_icon = account.Banner + 1;
            }
            else if (id == 3)
            {
                region.Money = 100 * TargetLevels[index];
            }
            else if (id == 4)
            {
                region.User_id = 1;
                region.Banner_name = HeldBanners[0];
                region.Banner_icon = 1;
            }
            else
            {
                region.Food = 50 * TargetLevels[index];
            }
            target.DungeonPlunder.Add(region);
        }
        return target;
    }

    /// <summary>Treasury type 0: its resources; 2: a resource taken; 1 and 4 (refresh): the players to
    /// raid for a resource; 3: a raid on one of them (a fight, his resource when won).</summary>
    private void Treasury(PlayerTreasuryRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int kind = System.Array.IndexOf(TreasuryTypes, request.Resource_type);
        switch (request.Type)
        {
            case 0:
                break;
            case 2:
                if (kind < 0 || !account.TreasuryTaken.Add(request.Resource_type))
                {
                    Warn(replies, "今日已领取");
                    return;
                }
                account.Player.Money += kind == 0 ? TreasuryAmounts[kind] : 0;
                account.Player.PlayerResources.Food += kind == 1 ? TreasuryAmounts[kind] : 0;
                Changed(replies, Property.money, account.Player.Money);
                Changed(replies, Property.food, account.Player.PlayerResources.Food);
                break;
            case 1:
            case 4:
                account.RaidFirst += request.Type == 4 ? 1 : 0;
                PlayerTreasuryResponse raid = new PlayerTreasuryResponse();
                raid.PlayerList = new List<PlunderPlayerResponse>();
                for (int i = 0; i < TargetIds.Length; i++)
                {
                    raid.PlayerList.Add(RaidTarget((account.RaidFirst + i) % TargetIds.Length, request.Resource_type));
                }
                Add(replies, Protocol.ResType_PlayerTreasury, raid);
                return;
            case 3:
                int target = System.Array.IndexOf(TargetIds, request.User_id);
                if (target < 0 || kind < 0)
                {
                    Warn(replies, "该玩家不存在");
                    return;
                }
                if (System.DateTime.Now < account.RaidReady)
                {
                    Warn(replies, "攻击时间未到");
                    return;
                }
                PlunderPlayerResponse raided = RaidTarget(target, request.Resource_type);
                List<GeneralResponse> enemies = new List<GeneralResponse>();
                enemies.Add(Enemy(3001 + target, TargetNames[target], 4, (short)TargetLevels[target], TargetFighting[target], TargetFighting[target] / 8, TargetFighting[target] / 20));
                PlayerFightResponse fight = Fight(account, TargetNames[target], enemies);
                if (fight.IsSucc)
                {
                    fight.Money = kind == 0 ? raided.Resource_num : 0;
                    fight.Food = kind == 1 ? raided.Resource_num : 0;
                    account.Player.Money += fight.Money;
                    account.Player.PlayerResources.Food += fight.Food;
                    Changed(replies, Property.money, account.Player.Money);
                    Changed(replies, Property.food, account.Player.PlayerResources.Food);
                }
                SendFight(replies, fight);
                RaidWaits(account, replies);
                return;
            default:
                return;
        }
        TreasuryResponse treasury = new TreasuryResponse();
        treasury.Obtain_Time = account.TreasuryTaken.Count > 0 ? TreasuryWait : 0;
        treasury.ListResource = new List<TreasuryResourceResponse>();
        treasury.Plunder_log = new List<string>();
        for (int i = 0; i < TreasuryTypes.Length; i++)
        {
            TreasuryResourceResponse resource = new TreasuryResourceResponse();
            resource.Resource_type = TreasuryTypes[i];
            resource.Resource_num = TreasuryAmounts[i];
            resource.Is_receive = account.TreasuryTaken.Contains(TreasuryTypes[i]) ? 0 : 1;
            resource.Id1 = TreasuryTextures[i];
            resource.Id2 = TreasuryIcons[i];
            resource.Id3 = TreasuryNames[i];
            treasury.ListResource.Add(resource);
        }
        Add(replies, Protocol.ResType_Treasury, treasury);
    }

    private static PlunderPlayerResponse RaidTarget(int index, byte resourceType)
    {
        PlunderPlayerResponse target = new PlunderPlayerResponse();
        target.User_id = TargetIds[index];
        target.Name = TargetNames[index];
        target.Level = TargetLevels[index];
        target.Icon = index + 1;
        target.Fighting_capacity = TargetFighting[index];
        target.Resource_type = resourceType;
        target.Resource_num = 50 * TargetLevels[index];
        return target;
    }

    // ---- The world map's expeditions: request 74 (ExpeditionRequest) ----
    // The world map's regions are conquered one by one: the current one (world_map_id) has a boss that
    // an expedition of the player and his friends fights for a while; its hit points stay between
    // expeditions, and the region is conquered when they are gone. Per region: the boss's name, its
    // hit points are WorldBossHp times the region's id.
    private static readonly string[] WorldBossNames = { "张角", "董卓", "吕布", "袁术", "袁绍" };
    private const int WorldBossHp = 30000;
    private const int WorldBossIcon = 10190;
    // The expedition's team: MinPeople to MaxPeople friends; MaxExpeditions in all; a helper hired (by
    // ExpeditionRequest type 1) costs InviteGold; the fight lasts ExpeditionTime seconds, after each
    // attack the troops revive in ReliveTime, which ReliveJade (or without the jade ReliveGold) clears.
    private const int MinPeople = 2, MaxPeople = 3, MaxExpeditions = 3, InviteGold = 50;
    private const int ExpeditionTime = 300, ReliveTime = 30, ReliveJade = 50, ReliveGold = 200;
    // The helpers to hire: id, name, level (their harm, as a friend's, is a hundred a level).
    private static readonly int[] HelperIds = { 95001, 95002 };
    private static readonly string[] HelperNames = { "廖化", "周仓" };
    private static readonly int[] HelperLevels = { 20, 22 };

    private partial class Account
    {
        /// <summary>The world map's current region, its boss's hit points, the expeditions made, the
        /// helpers hired (ids).</summary>
        public int WorldMap = 1;
        public int WorldBossLeft = WorldBossHp;
        public int Expeditions;
        public List<int> Helpers = new List<int>();
        /// <summary>The expedition under way: its team (the player first) and each one's harm, its end
        /// and when the troops revive.</summary>
        public List<FriendResponse> Expedition;
        public List<int> ExpeditionHarm;
        public System.DateTime ExpeditionEnd, ReliveEnd;
    }

    private void AnswerExpedition(byte type, TBase request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (type == 6)
        {
            // the world map's progress among the player's numbers of entering
            if (account.Player.AttributeList == null)
            {
                account.Player.AttributeList = new List<UpdatePlayerAttributeResponse>();
            }
            account.Player.AttributeList.RemoveAll(a => a.Attribute_id == (byte)Property.world_map_id);
            UpdatePlayerAttributeResponse world = new UpdatePlayerAttributeResponse();
            world.Attribute_id = (byte)Property.world_map_id;
            world.Attribute_value = account.WorldMap;
            account.Player.AttributeList.Add(world);
            return;
        }
        if (type != 74)
        {
            return;
        }
        ExpeditionRequest expedition = (ExpeditionRequest)request;
        switch (expedition.Type)
        {
            case 0:
            case 1:
            case 2:
                if (expedition.Map_id != account.WorldMap)
                {
                    Warn(replies, "地图尚未解锁");
                }
                else if (expedition.Type == 0)
                {
                    Add(replies, Protocol.ResType_ExpeditionMenu, ExpeditionMenu(account, account.Helpers));
                }
                else if (expedition.Type == 1)
                {
                    Hire(account, replies);
                }
                else
                {
                    StartExpedition(expedition, account, replies);
                }
                break;
            case 3:
            case 4:
            case 5:
                if (account.Expedition == null)
                {
                    Warn(replies, "出征已结束");
                }
                else if (expedition.Type == 3)
                {
                    ExpeditionAttack(account, replies);
                }
                else if (expedition.Type == 4)
                {
                    Relive(account, replies);
                }
                else
                {
                    EndExpedition(account, replies);
                }
                break;
        }
    }

    /// <summary>The current region's expedition: its boss, the team's size, the expeditions left, the
    /// award, the helper's price; the helpers given join the friends' rows.</summary>
    private static ExpeditionMenuResponse ExpeditionMenu(Account account, List<int> helpers)
    {
        ExpeditionMenuResponse menu = new ExpeditionMenuResponse();
        menu.Id = account.WorldMap;
        menu.Name = WorldBossNames[(account.WorldMap - 1) % WorldBossNames.Length];
        menu.Intro = "讨伐" + menu.Name + "，剩余兵力" + account.WorldBossLeft + "/" + WorldBossHp * account.WorldMap;
        menu.Min_people = MinPeople;
        menu.Max_people = MaxPeople;
        menu.Fight_count = account.Expeditions;
        menu.Max_fight_count = MaxExpeditions;
        menu.Resource = Award(4, 100 * account.WorldMap);
        menu.Invite_gold = InviteGold;
        menu.FriendList = helpers.ConvertAll(Helper);
        return menu;
    }

    private static FriendResponse Helper(int id)
    {
        int i = System.Array.IndexOf(HelperIds, id);
        FriendResponse helper = new FriendResponse();
        helper.User_id = id;
        helper.UserName = HelperNames[i];
        helper.PlayerLevel = HelperLevels[i];
        helper.Sex = 1;
        helper.IsOnLine = true;
        return helper;
    }

    /// <summary>Type 1: the next helper hired for gold; the menu's rows get him.</summary>
    private static void Hire(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (account.Helpers.Count == HelperIds.Length)
        {
            Warn(replies, "没有可招募的义士");
            return;
        }
        if (Pay(account, replies, InviteGold, 0))
        {
            int id = HelperIds[account.Helpers.Count];
            account.Helpers.Add(id);
            Add(replies, Protocol.ResType_ExpeditionMenu, ExpeditionMenu(account, new List<int> { id }));
        }
    }

    /// <summary>Type 2: the expedition with the friends chosen (friends or helpers): the boss's field.</summary>
    private void StartExpedition(ExpeditionRequest request, Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        List<int> chosen = request.FriendList ?? new List<int>();
        if (chosen.Count < MinPeople || chosen.Count > MaxPeople)
        {
            Warn(replies, "出征人数需" + MinPeople + "-" + MaxPeople + "人");
            return;
        }
        if (account.Expeditions >= MaxExpeditions)
        {
            Warn(replies, "今日出征次数已用完");
            return;
        }
        List<FriendResponse> team = new List<FriendResponse>();
        FriendResponse self = new FriendResponse();
        self.User_id = account.Player.User_id;
        self.UserName = account.Player.UserName;
        self.PlayerLevel = account.Player.PlayerLevel;
        team.Add(self);
        foreach (int id in chosen)
        {
            FriendResponse friend = account.Helpers.Contains(id) ? Helper(id) : account.Friends != null && account.Friends.Contains(id) ? Other(id, null, 0) : null;
            if (friend == null)
            {
                Warn(replies, "该玩家不是你的好友");
                return;
            }
            team.Add(friend);
        }
        account.Expeditions++;
        account.Expedition = team;
        account.ExpeditionHarm = new List<int>(new int[team.Count]);
        account.ExpeditionEnd = System.DateTime.Now.AddSeconds(ExpeditionTime);
        account.ReliveEnd = System.DateTime.Now;
        Add(replies, Protocol.ResType_Expedition, ExpeditionState(account));
    }

    private static int SecondsTo(System.DateTime time)
    {
        return System.Math.Max(0, (int)System.Math.Ceiling((time - System.DateTime.Now).TotalSeconds));
    }

    /// <summary>The boss's field: its hit points, the team's, the time left and the revival's.</summary>
    private static ExpeditionResponse ExpeditionState(Account account)
    {
        ExpeditionResponse state = new ExpeditionResponse();
        state.Name = WorldBossNames[(account.WorldMap - 1) % WorldBossNames.Length];
        state.Icon = WorldBossIcon;
        state.Max_hp = WorldBossHp * account.WorldMap;
        state.Hp = account.WorldBossLeft;
        state.Effect = 0;
        state.Player_hp = 0;
        foreach (FriendResponse member in account.Expedition)
        {
            state.Player_hp += TeamHarm(account, member);
        }
        state.Fight_surplus_time = SecondsTo(account.ExpeditionEnd);
        state.Resurrection_cd = SecondsTo(account.ReliveEnd);
        state.Consume = ReliveJade;
        state.ConsumeGold = ReliveGold;
        return state;
    }

    /// <summary>A member's harm in an attack: the player's formation's physical attack ten times, a
    /// friend's or helper's level a hundred times.</summary>
    private static int TeamHarm(Account account, FriendResponse member)
    {
        if (member.User_id != account.Player.User_id)
        {
            return 100 * member.PlayerLevel;
        }
        int attack = 0;
        foreach (GeneralResponse g in account.Generals)
        {
            if (g.Cell < 9)
            {
                attack += g.AdvProp.PhysicsAttack;
            }
        }
        return System.Math.Max(1, 10 * attack);
    }

    /// <summary>Type 3: the team attacks once its troops are revived: each one's harm off the boss, then
    /// the revival; the boss gone, the expedition ends won (as it ends with its time over).</summary>
    private void ExpeditionAttack(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        int wait = SecondsTo(account.ReliveEnd);
        if (SecondsTo(account.ExpeditionEnd) == 0)
        {
            EndExpedition(account, replies);
        }
        else if (wait > 0)
        {
            Warn(replies, "部队复活中, " + wait + "秒后可出战");
        }
        else
        {
            TeamAttack(account, replies);
        }
    }

    private static void TeamAttack(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        for (int i = 0; i < account.Expedition.Count && account.WorldBossLeft > 0; i++)
        {
            ExpeditionFightResponse blow = new ExpeditionFightResponse();
            blow.User_id = account.Expedition[i].User_id;
            blow.Signals = account.Expedition[i].UserName;
            blow.Effect = 0;
            blow.Harm = System.Math.Min(account.WorldBossLeft, TeamHarm(account, account.Expedition[i]));
            blow.Hp = TeamHarm(account, account.Expedition[i]);
            account.WorldBossLeft -= blow.Harm;
            account.ExpeditionHarm[i] += blow.Harm;
            Add(replies, Protocol.ResType_Expedition_Fight, blow);
        }
        if (account.WorldBossLeft == 0)
        {
            EndExpedition(account, replies);
            return;
        }
        account.ReliveEnd = System.DateTime.Now.AddSeconds(ReliveTime);
        // the client takes each blow off its bar itself: the boss's hit points are left unset here
        ExpeditionResponse state = ExpeditionState(account);
        state.__isset.hp = false;
        Add(replies, Protocol.ResType_Expedition, state);
    }

    /// <summary>Type 4: the revival cleared, for jade (or, without enough, gold).</summary>
    private static void Relive(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        if (SecondsTo(account.ReliveEnd) == 0)
        {
            Warn(replies, "部队已复活");
            return;
        }
        if (account.Jade >= ReliveJade)
        {
            account.Jade -= ReliveJade;
            Changed(replies, Property.recruit_money, account.Jade);
        }
        else if (!Pay(account, replies, ReliveGold, 0))
        {
            return;
        }
        account.ReliveEnd = System.DateTime.Now;
        Add(replies, Protocol.ResType_Expedition, ExpeditionState(account));
    }

    /// <summary>Type 5 (the time over, or the player leaving), or the boss gone: the harm ranking, money
    /// for the player's harm and, the boss gone, jade for the region conquered (the next one opens).</summary>
    private static void EndExpedition(Account account, List<KeyValuePair<byte, TBase>> replies)
    {
        ExpeditionFightResultResponse result = new ExpeditionFightResultResponse();
        result.Fight_ranking = new List<ExpeditionRankingResponse>();
        for (int i = 0; i < account.Expedition.Count; i++)
        {
            ExpeditionRankingResponse rank = new ExpeditionRankingResponse();
            rank.Name = account.Expedition[i].UserName;
            rank.Harm = account.ExpeditionHarm[i];
            result.Fight_ranking.Add(rank);
        }
        result.Fight_ranking.Sort((a, b) => b.Harm.CompareTo(a.Harm));
        for (int i = 0; i < result.Fight_ranking.Count; i++)
        {
            result.Fight_ranking[i].RankingID = (byte)(i + 1);
        }
        result.Self_ranking = result.Fight_ranking.Find(r => r.Name == account.Player.UserName);
        result.Fail_award = Award(1, result.Self_ranking.Harm / 10);
        account.Player.Money += result.Fail_award.Num;
        Changed(replies, Property.money, account.Player.Money);
        if (account.WorldBossLeft == 0)
        {
            result.Win_award = Award(4, 100 * account.WorldMap);
            account.Jade += result.Win_award.Num;
            Changed(replies, Property.recruit_money, account.Jade);
            account.WorldMap++;
            account.WorldBossLeft = WorldBossHp * account.WorldMap;
            account.Helpers.Clear();
            Changed(replies, Property.world_map_id, account.WorldMap);
        }
        account.Expedition = null;
        Add(replies, Protocol.ResType_Expedition_Fight_Result, result);
    }
}
