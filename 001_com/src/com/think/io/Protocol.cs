/*
 * Maps the one-byte message type numbers of a Thrift binary protocol to the empty structs they
 * decode into, for both server responses and client requests. CreateResponse and CreateRequest are
 * plain switches that return a freshly allocated struct, or null when a number has no struct, and
 * the caller fills it by reading the body. ReadRequest is the decode path for client frames: it
 * builds the struct through CreateRequest and decodes the body with SocketClient.Decode. For the
 * two request numbers shared by two classes, it picks between them by re-encoding each candidate
 * in Same and comparing the result with the body. Every member is static and nothing holds state
 * between calls, so the methods have no required call order.
 */
using com.think.messages;
using Thrift.Protocol;

namespace com.think.io
{
    /// <summary>
    /// The message type numbers. Request numbers are the literals RequestFactory gives each request;
    /// response numbers are the ResType_* constants below (228, the country-fight map's ClanFightResponse,
    /// is fixed by ResponseAdapter; the others are numbered in the order responseParser handles them and
    /// must stay as they are). A name without a struct (an empty case in responseParser) carries none.
    /// </summary>
    public class Protocol
    {
        /// <summary>
        /// Each value is a byte, so a new response number must stay within 0..255. Each constant
        /// used as a case label in CreateResponse must also differ from every other label there, or
        /// the switch will not compile. Constants with no case get no such check.
        /// </summary>
        public const byte ResType_Login = 1;
        public const byte ResType_ServerList = 2;
        public const byte ResType_Account = 3;
        public const byte ResType_LoginServer = 4;
        public const byte ResType_Play_Me = 5;
        public const byte ResType_General = 6;
        public const byte ResType_GeneralList = 7;
        public const byte ResType_PlayerBag = 8;
        public const byte ResType_EquIntensify = 9;
        public const byte ResType_PlayerKnowledgeList = 10;
        public const byte ResType_PlayerKnowledgeUpgrade = 11;
        public const byte ResType_PlayerBagItemUpdateList = 12;
        public const byte ResType_PlayerBagItemUpdate = 13;
        public const byte ResType_BagUpdate = 14;
        public const byte ResType_PlayerFight = 15;
        public const byte ResType_Warning = 16;
        /// <summary>
        /// 17 has no case in CreateResponse, so a response of this type is given a null struct.
        /// </summary>
        public const byte ResType_AppendFood = 17;
        public const byte ResType_Construct = 18;
        public const byte ResType_PlayerCityList = 19;
        public const byte ResType_CdTime = 20;
        /// <summary>
        /// 21 has no case in CreateResponse and yields null, unlike its neighbours 20 and 22.
        /// </summary>
        public const byte ResType_CdTime_Done = 21;
        public const byte ResType_CdTime_List = 22;
        public const byte ResType_RecruitGeneral = 23;
        public const byte ResType_Confirmation = 24;
        public const byte ResType_EmbattleList = 25;
        public const byte ResType_UpdatePlayerAttribute = 26;
        public const byte ResType_UpdatePlayerAttributeList = 27;
        public const byte ResType_PlayerBagOpenNum = 28;
        public const byte ResType_PlayerWashPoint = 29;
        public const byte ResType_UpdateGeneralAttribute = 30;
        public const byte ResType_LegionFight = 31;
        public const byte ResType_DungeonModel = 32;
        public const byte ResType_DungeonModelList = 33;
        public const byte ResType_DungeonGeneral = 34;
        public const byte ResType_DungeonGeneralList = 35;
        /// <summary>
        /// CreateResponse gives 36 the list struct Player_GVE_InfoListResponse and 37 the single
        /// Player_GVE_InfoResponse, so the struct does not follow the constant's name here; the
        /// switch is the only link.
        /// </summary>
        public const byte ResType_GVE = 36;
        public const byte ResType_GVEListInfo = 37;
        public const byte ResType_DissolutionGVE = 38;
        public const byte ResType_Collect = 39;
        public const byte ResType_Train = 40;
        public const byte ResType_TrainList = 41;
        public const byte ResType_DungeonFight = 42;
        public const byte ResType_Conscript = 43;
        public const byte ResType_Food = 44;
        public const byte ResType_Quest = 45;
        public const byte ResType_QuestProgress = 46;
        public const byte ResType_QuestsResponse = 47;
        public const byte ResType_RankingResponse = 48;
        public const byte ResType_QuestNotify = 49;
        public const byte ResType_HeroRanking = 50;
        public const byte ResType_ItemSynthesizeMaterial = 51;
        public const byte ResType_BossDungeonList = 52;
        public const byte ResType_BossDungeon = 53;
        public const byte ResType_DungeonUpdateGeneral = 54;
        public const byte ResType_OrdnanceBusinessman = 55;
        public const byte ResType_AddOrdnanceBag = 56;
        public const byte ResType_PlayerOrdnanceBag = 57;
        public const byte ResType_DelPlayerOrdnance = 58;
        public const byte ResType_ExchangeOrdnanceList = 59;
        public const byte ResType_DelListPlayerOrdnance = 60;
        public const byte ResType_PlayerOrdnanceBag1 = 61;
        public const byte ResType_UIHint = 62;
        public const byte ResType_ActivityList = 63;
        public const byte ResType_BossFightMenu = 64;
        public const byte ResType_BossFight = 65;
        public const byte ResType_ListPlayerBossFight = 66;
        public const byte ResType_PlayerBossFightResult = 67;
        public const byte ResType_PlayerBossFightHarm = 68;
        public const byte ResType_getPlayerBossFight = 69;
        public const byte ResType_addBossFightTips = 70;
        public const byte ResType_ShortMsg = 71;
        public const byte ResType_ShortMsgList = 72;
        public const byte ResType_MapItemList = 73;
        public const byte ResType_AwardMenuList = 74;
        public const byte ResType_Harem = 75;
        public const byte ResType_HaremList = 76;
        public const byte ResType_HaremOperate = 77;
        public const byte ResType_HaremOperateList = 78;
        public const byte ResType_DungeonAwardBox = 79;
        public const byte ResType_CureWater = 80;
        public const byte ResType_BossFightSynopsisList = 81;
        public const byte ResType_UpdateGeneralAttributeList = 82;
        /// <summary>
        /// 83 has no case in CreateResponse and yields null; 84 to 86 do decode.
        /// </summary>
        public const byte ResType_UniqueSkillConfig = 83;
        public const byte ResType_UniqueSkill = 84;
        public const byte ResType_UpdateUniqueSkillGroup = 85;
        public const byte ResType_UpdateUniqueSkillList = 86;
        public const byte ResType_ServiceProblemList = 87;
        public const byte ResType_UpdateGeneralProperty = 88;
        public const byte ResType_UpdateGeneralPropertyList = 89;
        public const byte ResType_AwardMenu = 90;
        public const byte ResType_UIHintList = 91;
        public const byte ResType_StoreUsingResponse = 92;
        public const byte ResType_StoreListResponse = 93;
        public const byte ResType_Store = 94;
        public const byte ResType_QianDaoView = 95;
        public const byte ResType_PersonsDungeonPlayersResponse = 96;
        public const byte ResType_PersonsDungeonPlayersListResponse = 97;
        public const byte ResType_PersonsDungeonUpdateNumberResponse = 98;
        public const byte ResType_PersonsDungeonResponse = 99;
        public const byte ResType_PersonsDungeonDeleteResponse = 100;
        /// <summary>
        /// 101 has no case in CreateResponse and gives null. The struct named
        /// DungeonWarListResponse is returned for 102 instead.
        /// </summary>
        public const byte ResType_DungeonWarListResponse = 101;
        public const byte ResType_DungeonWarList = 102;
        public const byte ResType_PersonsDungeonListResponse = 103;
        public const byte ResType_OprationNotify = 104;
        public const byte ResType_OprationNotifyList = 105;
        public const byte ResType_PlayerStrategy = 106;
        public const byte ResType_PlayerStrategyList = 107;
        public const byte ResType_AwardDelete = 108;
        public const byte ResType_PlayerMapItems = 109;
        public const byte ResType_Chat = 110;
        public const byte ResType_BossFightPeopleNumber = 111;
        public const byte ResType_WorldCollect = 112;
        public const byte ResType_WorldCollectList = 113;
        public const byte ResType_WorldMapInfluence = 114;
        public const byte ResType_IconList = 115;
        public const byte ResType_Icon = 116;
        public const byte ResType_SystemAnnounces = 117;
        public const byte ResType_PlayerTreasury = 118;
        public const byte ResType_Treasury = 119;
        public const byte ResType_ThroughDungeonGeneralList = 120;
        public const byte ResType_ThroughDungeonGeneral = 121;
        public const byte ResType_ThroughFightList = 122;
        public const byte ResType_YeePay = 123;
        /// <summary>
        /// 124 has no case in CreateResponse, so it yields null while 123 and 125 decode.
        /// </summary>
        public const byte ResType_PayTips = 124;
        public const byte ResType_PayRecordList = 125;
        public const byte ResType_PlayerRecruitGeneral = 126;
        public const byte ResType_FunctionHint = 127;
        public const byte ResType_FunctionHintList = 128;
        public const byte ResType_QueryPlayerGeneralDetail = 129;
        public const byte ResType_QueryPlayerDetail = 130;
        public const byte ResType_FriendResponse = 131;
        public const byte ResType_FriendListResponse = 132;
        public const byte ResType_ExpeditionMenu = 133;
        public const byte ResType_Expedition = 134;
        public const byte ResType_Expedition_Fight = 135;
        public const byte ResType_Expedition_Fight_Result = 136;
        public const byte ResType_GeneralPeirasmos = 137;
        public const byte ResType_RollDice = 138;
        public const byte ResType_PickPeach = 139;
        public const byte ResType_Turnplate = 140;
        public const byte ResType_Turnplate_Ranking = 141;
        public const byte ResType_KingsFightLogResponse = 142;
        public const byte ResType_KingsFightTableResponse = 143;
        public const byte ResType_KingsResponse = 144;
        public const byte ResType_KingsFightResponse = 145;
        public const byte ResType_BetKing = 146;
        public const byte ResType_FirstPayGeneralListResponse = 147;
        public const byte ResType_SkipHintResponse = 148;
        public const byte ResType_InheritResponse = 149;
        public const byte ResType_ExclusiveOrdnanceTrainResponse = 150;
        public const byte ResType_GVGObjectResponse = 151;
        public const byte ResType_GVGFightResponse = 152;
        public const byte ResType_GVGActionResponse = 153;
        public const byte ResType_TopType = 154;
        public const byte ResType_Top = 155;
        public const byte ResType_Investiture = 156;
        public const byte ResType_ArmyAdviserList = 157;
        public const byte ResType_QianDaoArmyAdviserList = 158;
        public const byte ResType_NewPlunder = 159;
        public const byte ResType_PlayerNewPlunderMap = 160;
        public const byte ResType_NewPlunderPlayer = 161;
        public const byte ResType_BloodyBattleCheckpoint = 162;
        public const byte ResType_BloodyBattleEmbattle = 163;
        public const byte ResType_BloodyBattle = 164;
        public const byte ResType_BloodyBattleEmbattleList = 165;
        public const byte ResType_PlayerStarBag = 166;
        public const byte ResType_StarDetail = 167;
        public const byte ResType_StarBag = 168;
        public const byte ResType_MorrowAwardListRes = 169;
        public const byte ResType_ActiveDegreeRes = 170;
        public const byte ResType_TurntableAward = 171;
        public const byte ResType_ClanRes = 172;
        public const byte ResType_ClanInviteList = 173;
        public const byte ResType_ClanList = 174;
        public const byte ResType_ClanRankingList = 175;
        public const byte ResType_ClanRankingDetail = 176;
        public const byte ResType_ClanVoteList = 177;
        public const byte ResType_PlayerClanKnowledgeList = 178;
        public const byte ResType_PlayerClanKnowledgeUpgrade = 179;
        public const byte ResType_PlayerClanKnowledgeRandomDevelop = 180;
        public const byte ResType_PlayerClanKnowledgeDevelopSpeed = 181;
        public const byte ResType_ActivityStart = 182;
        public const byte ResType_EquipmentWash = 183;
        public const byte ResType_ClanFightEnterInterface = 184;
        public const byte ResType_ClanfightPoint = 185;
        public const byte ResType_ClanfightWay = 186;
        public const byte ResType_ClanfightMap = 187;
        public const byte ResType_ClanfightBuffResponse = 188;
        public const byte ResType_ClanfightBufflistResponse = 189;
        /// <summary>
        /// Named without the ResType_ prefix but handled like the rest: CreateResponse turns 190
        /// into ClanFightPlayerSelfResponse.
        /// </summary>
        public const byte Res_ClanFightPlayerSelfResponse = 190;
        /// <summary>
        /// 228 stands apart from the run that ends at 193, so 194..227 are unnamed here and fall to
        /// CreateResponse's default, giving null.
        /// </summary>
        public const byte ResType_ClanfightResponse = 228;
        /// <summary>
        /// 191 decodes to ClanFightResponse2, a different struct from the one 228 decodes to, so
        /// the two numbers cannot be swapped.
        /// </summary>
        public const byte ResType_ClanfightResponse2 = 191;
        public const byte ResType_NewCrossServerKings = 192;
        /// <summary>
        /// 193 is the last number in the run and has no case in CreateResponse, so it yields null.
        /// </summary>
        public const byte ResType_ExeScript = 193;

        /// <summary>
        /// Sub-codes carried inside message fields rather than message type numbers. They have
        /// their own numbering, so View_Bag's 1 has nothing to do with ResType_Login's 1.
        /// </summary>
        public class Package
        {
            /// <summary>PlayerBagRequest.Type: the whole bag (the 1 the views send).</summary>
            public const byte View_Bag = 1;
            /// <summary>PlayerBagRequest.Num sent with View_Bag: the bag container.</summary>
            public const short Container_bag = 0;
        }

        /// <summary>
        /// Holds a value compared with a response field, not a message type; its 1 is unrelated to
        /// any ResType_ constant or request number.
        /// </summary>
        public class Ordnance
        {
            /// <summary>PlayerOrdnanceBagResponse.Type answering WeiPaiViewScript's request type 1.</summary>
            public const byte Type_bag = 1;
        }

        /// <summary>The empty struct a response type number decodes to; null for a type that carries none.</summary>
        public static TBase CreateResponse(int type)
        {
            // The byte constants widen to int as case labels. Any type outside 0..255 therefore
            // always reaches default, and so does any number in range without a case. Each call
            // allocates a new struct, so a caller that decodes into it shares nothing with earlier
            // messages. Example: 228 gives a new ClanFightResponse, 191 a new ClanFightResponse2,
            // and 17 gives null.
            switch (type)
            {
                case ResType_Login: return new ServerResponse();
                case ResType_ServerList: return new ServerListResponse();
                case ResType_Account: return new AccountResponse();
                case ResType_LoginServer: return new LoginResponse();
                case ResType_Play_Me: return new EnterGameResponse();
                case ResType_General: return new GeneralResponse();
                case ResType_GeneralList: return new GeneralListResponse();
                // 8 gives PlayerBagResponse, which holds the bag sub-codes in Package (View_Bag
                // with Container_bag) as field values.
                case ResType_PlayerBag: return new PlayerBagResponse();
                case ResType_EquIntensify: return new EquipmentIntensifyResponse();
                case ResType_PlayerKnowledgeList: return new PlayerKnowledgeResponse();
                case ResType_PlayerKnowledgeUpgrade: return new PlayerKnowledgeUpgradeResponse();
                case ResType_PlayerBagItemUpdateList: return new PlayerBagItemsUpdateListResponse();
                case ResType_PlayerBagItemUpdate: return new PlayerBagItemUpdateResponse();
                case ResType_BagUpdate: return new BagResponse();
                case ResType_PlayerFight: return new PlayerFightResponse();
                case ResType_Warning: return new WarningResponse();
                case ResType_Construct: return new ConstructResponse();
                case ResType_PlayerCityList: return new PlayerCityResponse();
                case ResType_CdTime: return new CDTimeResponse();
                case ResType_CdTime_List: return new CDTimeListResponse();
                case ResType_RecruitGeneral: return new RecruitGeneralResponse();
                case ResType_Confirmation: return new ConfirmmationResponse();
                case ResType_EmbattleList: return new EmbattleListResponse();
                case ResType_UpdatePlayerAttribute: return new UpdatePlayerAttributeResponse();
                case ResType_UpdatePlayerAttributeList: return new UpdatePLayerAttributeListResponse();
                case ResType_PlayerBagOpenNum: return new BagOpenCellResponse();
                case ResType_PlayerWashPoint: return new PlayerWashPointResponse();
                case ResType_UpdateGeneralAttribute: return new UpdateGeneralAttributeResponse();
                case ResType_LegionFight: return new LegionFightResponse();
                case ResType_DungeonModel: return new DungeonModelResponse();
                case ResType_DungeonModelList: return new DungeonMapResponse();
                case ResType_DungeonGeneral: return new DungeonGeneralModelResponse();
                case ResType_DungeonGeneralList: return new DungeonGeneralListResponse();
                case ResType_GVE: return new Player_GVE_InfoListResponse();
                case ResType_GVEListInfo: return new Player_GVE_InfoResponse();
                case ResType_DissolutionGVE: return new GVE_DissolutionResponse();
                case ResType_Collect: return new CollectResponse();
                case ResType_Train: return new PlayerTrainResponse();
                case ResType_TrainList: return new PlayerTrainListResponse();
                case ResType_DungeonFight: return new DungeonFightResponse();
                case ResType_Conscript: return new ConscriptResponse();
                case ResType_Food: return new FoodResponse();
                case ResType_Quest: return new QuestResponse();
                case ResType_QuestProgress: return new QuestProgressResponse();
                case ResType_QuestsResponse: return new QuestListResponse();
                case ResType_RankingResponse: return new RankingResponse();
                case ResType_QuestNotify: return new QuestNotifyResponse();
                case ResType_HeroRanking: return new HeroRankingResponse();
                case ResType_ItemSynthesizeMaterial: return new ItemSynthesizeMaterialResponse();
                case ResType_BossDungeonList: return new BossDungeonGeneralListResponse();
                case ResType_BossDungeon: return new BossDungeonGeneralResponse();
                case ResType_DungeonUpdateGeneral: return new DungeonGeneralResponse();
                case ResType_OrdnanceBusinessman: return new OrdnanceBusinessmanResponse();
                case ResType_AddOrdnanceBag: return new OrdnanceBagResponse();
                // 57 gives PlayerOrdnanceBagResponse, whose Type field carries Ordnance.Type_bag.
                case ResType_PlayerOrdnanceBag: return new PlayerOrdnanceBagResponse();
                case ResType_DelPlayerOrdnance: return new DeletePlayerOrdnanceResponse();
                case ResType_ExchangeOrdnanceList: return new ListExchangeOrdnanceResponse();
                case ResType_DelListPlayerOrdnance: return new ListDeletePlayerOrdnanceResponse();
                // 61 decodes to PlayerYiJianOrdnanceBagResponse, a different struct from 57's
                // PlayerOrdnanceBagResponse, though both constant names say PlayerOrdnanceBag.
                case ResType_PlayerOrdnanceBag1: return new PlayerYiJianOrdnanceBagResponse();
                case ResType_UIHint: return new UIHintResponse();
                case ResType_ActivityList: return new ListActivityResponse();
                case ResType_BossFightMenu: return new BossFightMenuResponse();
                case ResType_BossFight: return new BossFightResponse();
                case ResType_ListPlayerBossFight: return new ListPlayerBossFightResponse();
                case ResType_PlayerBossFightResult: return new BossFightResultResponse();
                case ResType_PlayerBossFightHarm: return new PlayerBossFightHarmResponse();
                case ResType_getPlayerBossFight: return new PlayerBossFightResponse();
                case ResType_addBossFightTips: return new BossFightTheEndResponse();
                case ResType_ShortMsg: return new ShortMsgResponse();
                case ResType_ShortMsgList: return new ShortMsgListResponse();
                case ResType_MapItemList: return new MapItemsListResponse();
                case ResType_AwardMenuList: return new AwardMenuListResponse();
                case ResType_Harem: return new HaremResponse();
                case ResType_HaremList: return new HaremListResponse();
                case ResType_HaremOperate: return new HaremOperateResponse();
                case ResType_HaremOperateList: return new HaremOperateListResponse();
                // The class name AwardBoxListRensponse is spelled as declared elsewhere and must
                // be kept as is for this line to compile.
                case ResType_DungeonAwardBox: return new AwardBoxListRensponse();
                case ResType_CureWater: return new CureWaterResponse();
                case ResType_BossFightSynopsisList: return new BossFightSynopsisListResponse();
                case ResType_UpdateGeneralAttributeList: return new UpdateGeneralAttributeListResponse();
                case ResType_UniqueSkill: return new UniqueSkillResponse();
                case ResType_UpdateUniqueSkillGroup: return new UniqueSkillGroupResponse();
                case ResType_UpdateUniqueSkillList: return new UniqueSkillListResponse();
                case ResType_ServiceProblemList: return new ServiceProblemListResponse();
                case ResType_UpdateGeneralProperty: return new UpdateGeneralPropertyResponse();
                case ResType_UpdateGeneralPropertyList: return new UpdateGeneralPropertyListResponse();
                case ResType_AwardMenu: return new AwardMenuResponse();
                case ResType_UIHintList: return new UIHintListResponse();
                case ResType_StoreUsingResponse: return new StoreResponse();
                case ResType_StoreListResponse: return new StoreListResponse();
                case ResType_Store: return new StoreUpdateResponse();
                case ResType_QianDaoView: return new QianDaoResponse();
                case ResType_PersonsDungeonPlayersResponse: return new PersonsDungeonPlayersResponse();
                case ResType_PersonsDungeonPlayersListResponse: return new PersonsDungeonPlayersListResponse();
                case ResType_PersonsDungeonUpdateNumberResponse: return new PersonsDungeonUpdateNumberResponse();
                case ResType_PersonsDungeonResponse: return new PersonsDungeonResponse();
                case ResType_PersonsDungeonDeleteResponse: return new PersonsDungeonDeleteResponse();
                case ResType_DungeonWarList: return new DungeonWarListResponse();
                case ResType_PersonsDungeonListResponse: return new PersonsDungeonListResponse();
                case ResType_OprationNotify: return new OprationNotifyResponse();
                case ResType_OprationNotifyList: return new OprationNotifyListResponse();
                case ResType_PlayerStrategy: return new PlayerStrategyResponse();
                case ResType_PlayerStrategyList: return new PlayerStrategyListResponse();
                case ResType_AwardDelete: return new AwardDeleteResponse();
                case ResType_PlayerMapItems: return new PlayerMapItemsResponse();
                case ResType_Chat: return new ChatResponse();
                case ResType_BossFightPeopleNumber: return new BossFightPeopleNumberResponse();
                case ResType_WorldCollect: return new WorldCollectResponse();
                case ResType_WorldCollectList: return new WorldCollectListResponse();
                case ResType_WorldMapInfluence: return new WorldMapInfluenceResponse();
                case ResType_IconList: return new IconListResponse();
                case ResType_Icon: return new IconResponse();
                case ResType_SystemAnnounces: return new SystemAnnouncesResponse();
                case ResType_PlayerTreasury: return new PlayerTreasuryResponse();
                case ResType_Treasury: return new TreasuryResponse();
                case ResType_ThroughDungeonGeneralList: return new ThroughDungeonGeneralListResponse();
                case ResType_ThroughDungeonGeneral: return new ThroughDungeonGeneralResponse();
                case ResType_ThroughFightList: return new ThroughFightListResponse();
                case ResType_YeePay: return new YeePayResponse();
                case ResType_PayRecordList: return new PayRecordListResponse();
                case ResType_PlayerRecruitGeneral: return new PlayerRecruitGeneralResponse();
                case ResType_FunctionHint: return new FunctionHintResponse();
                case ResType_FunctionHintList: return new FunctionHintListResponse();
                case ResType_QueryPlayerGeneralDetail: return new QueryPlayerGeneralDetailResponse();
                case ResType_QueryPlayerDetail: return new QueryPlayerDetailResponse();
                case ResType_FriendResponse: return new FriendResponse();
                // 132 gives MyFriendsResponse while 131 gives FriendResponse; the class names
                // differ from the constant names.
                case ResType_FriendListResponse: return new MyFriendsResponse();
                case ResType_ExpeditionMenu: return new ExpeditionMenuResponse();
                case ResType_Expedition: return new ExpeditionResponse();
                case ResType_Expedition_Fight: return new ExpeditionFightResponse();
                case ResType_Expedition_Fight_Result: return new ExpeditionFightResultResponse();
                case ResType_GeneralPeirasmos: return new GeneralPeirasmosResponse();
                case ResType_RollDice: return new RollDiceResponse();
                case ResType_PickPeach: return new PickPeachResponse();
                case ResType_Turnplate: return new TurnplateResponse();
                case ResType_Turnplate_Ranking: return new TurnplateRankingListResponse();
                case ResType_KingsFightLogResponse: return new KingsFightLogResponse();
                case ResType_KingsFightTableResponse: return new KingsFightTableResponse();
                case ResType_KingsResponse: return new KingsResponse();
                case ResType_KingsFightResponse: return new KingsFightResponse();
                // 146 decodes to BetMsgResponse, not a class named after BetKing.
                case ResType_BetKing: return new BetMsgResponse();
                case ResType_FirstPayGeneralListResponse: return new FirstPayGeneralListResponse();
                case ResType_SkipHintResponse: return new SkipHintResponse();
                case ResType_InheritResponse: return new InheritResponse();
                case ResType_ExclusiveOrdnanceTrainResponse: return new ExclusiveOrdnanceTrainResponse();
                case ResType_GVGObjectResponse: return new GVGObjectResponse();
                case ResType_GVGFightResponse: return new GVGFightResponse();
                case ResType_GVGActionResponse: return new GVGActionResponse();
                case ResType_TopType: return new TopTypeResponse();
                case ResType_Top: return new TopResponse();
                case ResType_Investiture: return new InvestitureResponse();
                case ResType_ArmyAdviserList: return new ArmyAdviserListResponse();
                case ResType_QianDaoArmyAdviserList: return new QianDaoArmyAdviserListResponse();
                case ResType_NewPlunder: return new NewPlunderResponse();
                case ResType_PlayerNewPlunderMap: return new PlayerNewPlunderMapResponse();
                case ResType_NewPlunderPlayer: return new NewPlunderPlayerResponse();
                case ResType_BloodyBattleCheckpoint: return new BloodyBattleCheckpointResponse();
                case ResType_BloodyBattleEmbattle: return new BloodyBattleEmbattleResponse();
                case ResType_BloodyBattle: return new BloodyBattleResponse();
                case ResType_BloodyBattleEmbattleList: return new BloodyBattleEmbattleListResponse();
                case ResType_PlayerStarBag: return new PlayerStarBagResponse();
                case ResType_StarDetail: return new StarDetailResponse();
                case ResType_StarBag: return new StarBagResponse();
                case ResType_MorrowAwardListRes: return new MorrowAwardListResponse();
                case ResType_ActiveDegreeRes: return new ActiveDegreeResponse();
                case ResType_TurntableAward: return new TurntableResponse();
                case ResType_ClanRes: return new ClanResponse();
                case ResType_ClanInviteList: return new ClanInviteListResponse();
                case ResType_ClanList: return new ClanListResponse();
                case ResType_ClanRankingList: return new ClanRankingListResponse();
                case ResType_ClanRankingDetail: return new ClanRankingDetailResponse();
                case ResType_ClanVoteList: return new ClanVoteListResponse();
                case ResType_PlayerClanKnowledgeList: return new PlayerClanKnowledgeResponse();
                case ResType_PlayerClanKnowledgeUpgrade: return new ClanKnowledgeUpgradeResponse();
                case ResType_PlayerClanKnowledgeRandomDevelop: return new ClanKnowledgeRDResponse();
                case ResType_PlayerClanKnowledgeDevelopSpeed: return new ClanKnowledgeSpeedResponse();
                case ResType_ActivityStart: return new ActivityStartResponse();
                case ResType_EquipmentWash: return new EquipmentWashResponse();
                case ResType_ClanFightEnterInterface: return new ClanFightEnterInterfaceResponse();
                case ResType_ClanfightPoint: return new ClanFightPointResponse();
                case ResType_ClanfightWay: return new ClanFightWaytResponse();
                case ResType_ClanfightMap: return new ClanFightMapResponse();
                case ResType_ClanfightBuffResponse: return new ClanFightPlayerBuffResponse();
                case ResType_ClanfightBufflistResponse: return new ClanFightPlayerBuffListResponse();
                case Res_ClanFightPlayerSelfResponse: return new ClanFightPlayerSelfResponse();
                case ResType_ClanfightResponse: return new ClanFightResponse();
                case ResType_ClanfightResponse2: return new ClanFightResponse2();
                case ResType_NewCrossServerKings: return new NewCrossServerKingsResponse();
                // Besides out-of-range numbers, the defined constants with no case (17, 21, 83,
                // 101, 124, 193) land here. A caller must treat null as "no body to read" instead
                // of reading into it.
                default: return null;
            }
        }

        /// <summary>
        /// The empty struct a request type number decodes to; null for an unknown number. Two numbers are
        /// shared by two request classes (82: KingsFightRequest, also sent with a kings_fight_type other than 0,
        /// and GVGFightRequest; 87: QianDaoArmyAdviserRequest and NewPlunderRequest); this gives the first,
        /// ReadRequest tells them apart.
        /// </summary>
        public static TBase CreateRequest(int type)
        {
            // Request numbers are bare literals and share no constants with the ResType_ values,
            // so the two ranges overlap. For example, 4 is ServerRequest here but LoginResponse in
            // CreateResponse. The caller must know a frame's direction before choosing which
            // factory to call.
            switch (type)
            {
                // The request run starts at 4; 1 to 3 fall to default and give null.
                case 4: return new ServerRequest();
                case 5: return new LoginRequest();
                case 6: return new EnterGameRequest();
                case 9: return new ExitGameRequest();
                case 12: return new PlayerBagRequest();
                case 13: return new EquipmentIntensifyRequest();
                case 14: return new PlayerKnowledgeRequest();
                case 15: return new PlayerKnowledgeUpgradeRequest();
                case 20: return new MapAreaRequest();
                case 21: return new PlayerFightRequest();
                case 23: return new PlayerFightRerunRequest();
                case 24: return new PlayerCityRequest();
                case 25: return new RecruitGeneralListRequest();
                case 26: return new RecruitGeneralRequest();
                case 27: return new ConfirmmationRequest();
                case 28: return new CDTimeRequest();
                case 29: return new PlayerEmbattleRequest();
                case 30: return new PlayerWashPointRequest();
                case 31: return new LegionFightRequest();
                case 32: return new DungeonRequest();
                case 33: return new GVE_FightCreateRequest();
                case 34: return new CollectRequest();
                case 35: return new PlayerTrainRequest();
                case 36: return new ConscriptRequest();
                case 37: return new FoodRequest();
                case 38: return new QuestRequest();
                case 39: return new FarmlandOreRequest();
                case 40: return new RankingRequest();
                case 41: return new EquipmentSynthesizeRequest();
                case 42: return new BossDungeonRequest();
                case 43: return new PlayerOrdnanceRequest();
                case 44: return new PlayerOrdnanceBagRequest();
                case 45: return new ActivityRequest();
                case 46: return new BossFightRequest();
                case 47: return new AlipayRequest();
                case 48: return new OprationRequest();
                case 49: return new ShortMsgRequest();
                case 50: return new WordMapRequest();
                case 51: return new HaremRequest();
                case 52: return new AwardMenuRequest();
                case 53: return new CureWaterReqeust();
                case 54: return new BuyRequest();
                case 55: return new UniqueSkillRequest();
                case 56: return new ServiceProblemRequest();
                case 57: return new DataCollectionRequest();
                case 58: return new ExceptionCollectionRequest();
                case 59: return new StoreRequest();
                case 60: return new QianDaoRequest();
                case 61: return new PersonsDungeonRequest();
                case 62: return new PlayerStrategyRequest();
                case 63: return new ChatRequest();
                case 64: return new ToShowOffRequest();
                case 65: return new WorldCollectRequest();
                case 66: return new PlayerTreasuryRequest();
                case 67: return new ThroughDungeonRequest();
                case 68: return new YeePayRequest();
                case 70: return new PlayerRecruitGeneralRequest();
                case 71: return new QuestionRequest();
                case 72: return new QueryPlayerDetailRequest();
                case 73: return new FriendsRequest();
                case 74: return new ExpeditionRequest();
                case 75: return new RollDiceRequest();
                case 76: return new PickPeachRequest();
                case 77: return new PlayerBelleRequest();
                case 78: return new TurnplateRequest();
                // 80 also yields KingsFightRequest. Only 82 gets a second candidate in
                // ReadRequest, so a frame numbered 80 is always read as KingsFightRequest.
                case 80: return new KingsFightRequest();
                case 81: return new InheritRequest();
                // CreateRequest returns KingsFightRequest for 82. ReadRequest alone may replace it
                // with GVGFightRequest, so a caller that uses CreateRequest directly always gets
                // KingsFightRequest.
                case 82: return new KingsFightRequest();
                case 83: return new TopRequest();
                case 84: return new InvestitureRequest();
                case 85: return new ActivationCodesRequest();
                case 86: return new ArmyAdviserRequest();
                // First choice for 87. ReadRequest tries NewPlunderRequest only when re-encoding
                // this class does not reproduce the body.
                case 87: return new QianDaoArmyAdviserRequest();
                case 88: return new BloodyBattleRequest();
                case 89: return new PlayerStarBagRequest();
                case 90: return new ActiveDegreeRequest();
                case 91: return new TurntableRequest();
                case 92: return new ClanRequest();
                case 93: return new ClanRankingRequest();
                case 94: return new ClanKnowledgeRequest();
                case 95: return new EquipmentWashRequest();
                case 96: return new ClanFightRequest();
                case 97: return new NewCrossServerKingsFightRequest();
                // Gaps in the numbering, such as 7, 8, 10, 11, 16 to 19, 22, 69 and 79, land here,
                // along with everything below 4 or above 97. ReadRequest then passes that null on
                // to SocketClient.Decode.
                default: return null;
            }
        }

        /// <summary>
        /// The request a client frame carries (see SocketClient.ReadFrame); null when it has no struct. For a
        /// shared number, CreateRequest's class wins if it writes back the very same bytes (it skipped no
        /// field), else the other one; 87's first is the one whose fields are a prefix of the other's.
        /// </summary>
        public static TBase ReadRequest(int type, byte[] body)
        {
            // The first pass always uses CreateRequest's class, so an unshared number costs
            // exactly one decode and never reaches Same.
            TBase request = SocketClient.Decode(CreateRequest(type), body);
            // Only 82 and 87 get a second candidate, built fresh so it cannot share any state with
            // the first decode. For every other type other is null and the first result is
            // returned unchanged.
            TBase other = type == 82 ? new GVGFightRequest() : type == 87 ? (TBase)new NewPlunderRequest() : null;
            // This returns early in three cases: the number is not shared, the first decode gave
            // null, or re-encoding the first result matches the body byte for byte. A null request
            // also stops here, so Same never calls Write on null.
            if (other == null || request == null || Same(request, body))
            {
                return request;
            }
            // The second pass decodes the same body bytes from the start, independent of the first
            // pass.
            other = SocketClient.Decode(other, body);
            // If the second class also fails the round trip, the first result is kept. Example: a
            // type-87 body carries a field that QianDaoArmyAdviserRequest lacks. Reading skips
            // that field and writing omits it, so the bytes differ. NewPlunderRequest then reads
            // and rewrites every field, matches the body and is returned. If neither candidate
            // matches, the QianDaoArmyAdviserRequest is returned.
            return Same(other, body) ? other : request;
        }

        /// <summary>
        /// Round-trip test: serializes the decoded struct and compares the result with the body. A
        /// match means the struct kept every byte it was given. The whole body is compared, so body
        /// must hold only the struct's bytes; any header or trailing bytes make every comparison
        /// false, and ReadRequest then keeps CreateRequest's class.
        /// </summary>
        private static bool Same(TBase request, byte[] body)
        {
            // A new buffer for each call keeps output from an earlier comparison out of this one.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The transport gets no input stream, only the output buffer, because only Write is
            // called. Encoding with TBinaryProtocol means a match is possible only when the body
            // was written with the same binary encoding; any other encoding always gives false.
            request.Write(new TBinaryProtocol(new Thrift.Transport.TStreamTransport(null, ms)));
            // ToArray copies only the bytes written, not the buffer's spare capacity.
            // SequenceEqual checks length and every byte in order, so a missing, extra or
            // reordered byte anywhere gives false.
            return System.Linq.Enumerable.SequenceEqual(ms.ToArray(), body);
        }
    }
}
