/*
 * Builds the client's outgoing request packets for the game server. Each static method creates one
 * message object, copies its arguments into that message's fields, and wraps it in a
 * RequestWrapper whose requestType number tells the receiver which message it carries. Methods of
 * one kind hand the wrapper straight to QueueCache.instance.sendRequest. Methods with an out
 * RequestWrapper parameter only build it, and the caller must send it. The prefix of a method name
 * does not reliably show which kind it is, so check its body. The only shared state is
 * GameInfo.instance, read when logging in, and GameCache.saveDugeon, written by the boss dungeon
 * path.
 */
using System;
using com.think.io;
using com.think.messages;
using System.Collections.Generic;
using Thrift.Collections;
using com.think;

/// <summary>
/// 发送数据前，创建请求包
/// </summary>
public class RequestFactory
{
	#region 基础数据
	#region 退出游戏
	/// <summary>
	/// 退出游戏(隐藏list)
	/// </summary>
	/// <param name="awardIds">list : 喊话奖励id集合</param>
	public static void sendExitGameRequest(List<int> awardIds)
	{
		// Sends at once with wrapper type 9. The caller's list goes into AwardList as given;
		// nothing here checks it for null or emptiness, so whatever the list holds is what the
		// message carries.
		ExitGameRequest request = new ExitGameRequest();
		request.AwardList = awardIds;
		RequestWrapper rw = new RequestWrapper();
		rw.request = request;
		rw.requestType = 9;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 进入游戏
	/// <summary>
	/// 创建只带请求类型的请求包
	/// </summary>
	/// <param name="requestWrapper"></param>
	/// <param name="requestType"></param>
	/// <param name="request"></param>
	public static void GetRequest(out RequestWrapper requestWrapper, byte requestType, object[] request)
	{
		// Produces a wrapper with only its type set and no payload object. The caller must attach
		// a request before sending if the receiver expects one. The method does not enqueue
		// anything.
		requestWrapper = new RequestWrapper();
		requestWrapper.requestType = requestType;
	}
	#endregion
	#region 登陆

	/// <summary>
	/// 登陆快捷调用
	/// </summary>
	/// <param name="requestType"></param>
	/// <param name="userName"></param>
	/// <param name="password"></param>
	/// <param name="newpassword"></param>
	public static void GetLoginRequest(byte requestType, string userName, string password, string newpassword)
	{
		// The requestType argument becomes the payload's Type field, while the wrapper type stays
		// fixed at 5. The two numbers are independent. Passing 5 here does not change the wrapper,
		// and passing 2 sends a login message whose inner Type is 2.
		LoginRequest request = new LoginRequest();
		request.Type = requestType;
		request.UserName = userName;
		request.Password = password;
		request.NewPassword = newpassword;
		// Publisher, client type and version are read from GameInfo.instance at call time, so
		// GameInfo must already be populated before a login is sent. Otherwise the message carries
		// whatever those members hold at that moment.
		request.Publisher = GameInfo.instance.Publisher;
		// ClientType is turned into text with Convert.ToString because the payload field is a
		// string. For example, a numeric client type 3 is sent as "3".
		request.Client_type = Convert.ToString(GameInfo.instance.ClientType);
		request.Client_version = GameInfo.instance.ClientVersion;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 5;
		rw.request = request;

		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 选择服务
	/// <summary>
	/// 选择服务请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="server_id"></param>
	/// <param name="name"></param>
	/// <param name="sex"></param>
	/// <param name="heroIcon"></param>
	public static void GetServerRequest(byte type, int server_id, string name, byte sex, byte heroIcon)
	{
		// Despite its Get prefix, this method sends immediately, with wrapper type 4. It never
		// sets User_id, so the user id stays at the message type's default. Use sendServerRequest
		// when a user id must go along.
		ServerRequest request = new ServerRequest();
		request.Type = type;
		request.Server_id = server_id;
		request.NickName = name;
		request.Sax = sex;
		request.HeadIcon = heroIcon;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 4;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	/// <summary>
	/// 选择服务请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="server_id"></param>
	/// <param name="name"></param>
	/// <param name="sex"></param>
	/// <param name="heroIcon"></param>
	/// <param name="userId">角色UserID</param>
	public static void sendServerRequest(byte type, int server_id, string name, byte sex, byte heroIcon, int userId)
	{
		// This is the same wrapper type 4 and the same fields as GetServerRequest, plus an
		// optional user id.
		ServerRequest request = new ServerRequest();
		request.Type = type;
		request.Server_id = server_id;
		request.NickName = name;
		request.Sax = sex;
		request.HeadIcon = heroIcon;
		// The user id is copied only when type is 4. For example, type 4 with userId 77 sends
		// User_id 77, while type 1 with userId 77 leaves User_id unset and the 77 is dropped.
		if (type == 4)//删除将 UserID带上
		{
			request.User_id = userId;
		}
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 4;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 登陆、选服

	/// <summary>
	/// 登录请求
	/// </summary>
	/// <param name="requestWrapper"></param>
	/// <param name="name"></param>
	/// <param name="password"></param>
	public static void GetLoginRequest(out RequestWrapper requestWrapper, string name, string password)
	{
		// This login overload builds the wrapper but does not send it. It fills only UserName and
		// Password. Type, Publisher and the client fields keep their defaults, unlike the overload
		// that takes a requestType and sends at once. Both use wrapper type 5.
		LoginRequest request = new LoginRequest();
		request.UserName = name;
		request.Password = password;
		requestWrapper = new RequestWrapper();
		requestWrapper.requestType = 5;
		requestWrapper.request = request;
	}
	#endregion
	#endregion

	#region 城市、城门
	#region 进入游戏 

	/// <summary>
	/// 进入游戏请求
	/// </summary>
	/// <param name="requestWrapper"></param>
	/// <param name="clientType"></param>
	/// <param name="generalVersion"></param>
	public static void GetEnterGameRequest(out RequestWrapper requestWrapper, byte clientType, short generalVersion)
	{
		// Builds an enter-game wrapper of type 6 carrying the client type and general version. The
		// caller sends it.
		EnterGameRequest request = new EnterGameRequest();
		request.ClientType = clientType;
		request.GeneralVersion = generalVersion;

		requestWrapper = new RequestWrapper();
		requestWrapper.requestType = 6;
		requestWrapper.request = request;
	}
	#endregion

	#region 土地与矿石

	/// <summary>
	/// 土地与矿石数据(打开城市时的请求)
	/// </summary>
	/// <param name="requestWrapper"></param>
	/// <param name="type"></param>
	/// <param name="cityId"></param>
	/// <param name="_area_type"></param>
	/// <param name="_area_id"></param>
	/// <param name="index"></param>
	public static void GetMapAreaRequest(out RequestWrapper requestWrapper, int type, int cityId, int _area_type, int _area_id, byte index)
	{
		// Builds a map-area wrapper of type 20. The city, area type, area id and index are copied
		// unchanged. Nothing here checks that they are valid or fit together.
		MapAreaRequest request = new MapAreaRequest();
		request.Type = type;
		request.City_id = cityId;
		request.Area_type = _area_type;
		request.Area_id = _area_id;
		request.Index = index;

		requestWrapper = new RequestWrapper();
		requestWrapper.requestType = 20;
		requestWrapper.request = request;
	}

	#endregion

	#region  玩家战斗数据

	/// <summary>
	/// 玩家战斗数据
	/// </summary>
	/// <param name="requestWrapper"></param>
	/// <param name="userId"></param>
	public static void GetPlayerFightRequest(out RequestWrapper requestWrapper, int userId)
	{
		// Builds a type 21 wrapper asking for one player's fight data, keyed by the given user id.
		// It does not send.
		PlayerFightRequest request = new PlayerFightRequest();
		request.User_id = userId;

		requestWrapper = new RequestWrapper();
		requestWrapper.requestType = 21;
		requestWrapper.request = request;
	}

	/// <summary>战斗回放</summary>
	public static void sendInquiresFightRequest(int userId, byte rerun_type)
	{
		// The parameter called userId is stored in the payload's Id field, not in a user id field.
		// The wrapper type is 23 and the message is sent immediately.
		PlayerFightRerunRequest request = new PlayerFightRerunRequest();
		request.Id = userId;
		request.Rerun_type = rerun_type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 23;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 玩家城市建筑
	/// <summary>城门</summary>
	public static void GetPlayerCityRequest(out RequestWrapper rw, byte type, byte constructType)
	{
		// Builds a type 24 wrapper holding the operation type and the construct type. The caller
		// is responsible for sending it.
		PlayerCityRequest request = new PlayerCityRequest();
		request.Type = type;
		request.ConstructType = constructType;
		rw = new RequestWrapper();
		rw.requestType = 24;
		rw.request = request;
	}
	#endregion

	#region CD时间 

	/// <summary>CD时间</summary>
	public static void sendCDTimeRequest(byte type, int id)
	{
		// Sends a type 28 message that pairs an operation type with an id. The meaning of the id
		// depends on the type value, which the receiver interprets.
		CDTimeRequest request = new CDTimeRequest();
		request.Type = type;
		request.Id = id;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 28;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion
	#region 免疫开始

	/// <summary>
	/// 免疫开始
	/// </summary>
	/// <param name="rw"></param>
	/// <param name="requestType"></param>
	/// <param name="isChecked"></param>
	public static void GetConfirmmationRequest(out RequestWrapper rw, byte requestType, bool isChecked)
	{
		// Builds a type 27 wrapper without TargetID, so that field keeps its default.
		// sendConfirmmationRequest sends the same wrapper type with a target id.
		ConfirmmationRequest request = new ConfirmmationRequest();
		request.Type = requestType;
		request.Ischecked = isChecked;
		rw = new RequestWrapper();
		rw.requestType = 27;
		rw.request = request;
	}

	/// <summary>
	/// 免疫开始
	/// </summary>
	/// <param name="requestType"></param>
	/// <param name="isChecked"></param>
	/// <param name="msgId">免疫目标Id</param>
	public static void sendConfirmmationRequest(byte requestType, bool isChecked, int msgId)
	{
		// Sends at once. msgId goes into TargetID, which is the only difference in content from
		// GetConfirmmationRequest.
		ConfirmmationRequest request = new ConfirmmationRequest();
		request.Type = requestType;
		request.Ischecked = isChecked;
		request.TargetID = msgId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 27;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 大将数据
	/// <summary>
	/// 大将数据
	/// </summary>
	/// <param name="rw"></param>
	public static void GetGeneralsRequest(out RequestWrapper rw)
	{
		// The payload has no fields set. The type 25 wrapper alone identifies the request, and the
		// caller sends it.
		RecruitGeneralListRequest request = new RecruitGeneralListRequest();
		rw = new RequestWrapper();
		rw.requestType = 25;
		rw.request = request;
	}
	/// <summary>
	/// 大将操作
	/// </summary>
	/// <param name="rw"></param>
	/// <param name="generalsId"></param>
	/// <param name="hasOwnership"></param>
	public static void GetGeneralsOperation(out RequestWrapper rw, int generalsId, bool hasOwnership)
	{
		// hasOwnership is copied into IsRecruit, and the generals id goes into General_id, inside
		// a type 26 wrapper that is not sent here.
		RecruitGeneralRequest request = new RecruitGeneralRequest();
		request.General_id = generalsId;
		request.IsRecruit = hasOwnership;
		rw = new RequestWrapper();
		rw.requestType = 26;
		rw.request = request;
	}
	#endregion

	#region 玩家布阵请求
	/// <summary>
	/// 玩家布阵请求
	/// </summary>
	/// <param name="generalsId"></param>
	/// <param name="site"></param>
	/// <param name="type"></param>
	public static void GetPlayerEmbattleRequest(int generalsId, byte site, byte type)
	{
		// Despite the Get prefix, this enqueues a type 29 message right away with the general,
		// slot and operation type.
		PlayerEmbattleRequest request = new PlayerEmbattleRequest();
		request.General_id = generalsId;
		request.Site = site;
		request.Type = type;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 29;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion
	#endregion

	#region 兵工厂
	#region 玩家科技列表
	/// <summary>
	///  玩家科技列表请求
	/// </summary>
	/// <param name="rw"></param>
	public static void GetPlayerKnowledgeRequest(out RequestWrapper rw)
	{
		// Builds an empty-payload type 14 wrapper. The caller must pass it on for sending.
		PlayerKnowledgeRequest request = new PlayerKnowledgeRequest();
		rw = new RequestWrapper();
		rw.requestType = 14;
		rw.request = request;
	}
	#endregion

	#region 玩家科技升级
	/// <summary>
	/// 玩家科技升级
	/// </summary>
	/// <param name="rw">请求包</param>
	/// <param name="id">服务端给的唯一标识</param>
	public static void GetPlayerKnowledgeUpgradeRequest(out RequestWrapper rw, int id)
	{
		// Builds a type 15 wrapper carrying one id. Sending is left to the caller.
		PlayerKnowledgeUpgradeRequest request = new PlayerKnowledgeUpgradeRequest();
		request.Id = id;
		rw = new RequestWrapper();
		rw.requestType = 15;
		rw.request = request;
	}

	#endregion

	#region 背包物品操作
	/// <summary>
	/// 背包物品操作
	/// </summary>
	/// <param name="operationType">装备类型</param>
	/// <param name="generalId">武将Id</param>
	/// <param name="itemInstanceId">装备实例Id</param>
	/// <param name="index">装备位置</param>
	public static void GetPackageOperation(byte operationType, int generalId, int itemInstanceId, short index, short num = -1)
	{
		// Despite the Get prefix, this sends a type 12 bag message immediately. Type, general,
		// instance and index are always copied.
		PlayerBagRequest request = new PlayerBagRequest();
		request.Type = operationType;
		request.General_id = generalId;
		request.Instance_id = itemInstanceId;
		request.Index = index;
		// -1 marks that no count was given. The default num = -1 leaves Num unset, while num 3
		// sends Num 3. A real count of -1 therefore cannot be sent through this method.
		if (num != -1)
		{
			request.Num = num;
		}
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 12;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 装备强化
	/// <summary>
	/// 装备强化
	/// </summary>
	/// <param name="rw"></param>
	/// <param name="type">强化类型</param>
	/// <param name="id">唯一Id</param>
	public static void GetEquipmentIntensifyRequest(out RequestWrapper rw, byte type, int id)
	{
		// Builds a type 13 wrapper. The id argument is stored as InstanceId. The caller sends it.
		EquipmentIntensifyRequest request = new EquipmentIntensifyRequest();
		request.Type = type;
		request.InstanceId = id;
		rw = new RequestWrapper();
		rw.requestType = 13;
		rw.request = request;
	}

	#endregion
	#endregion

	#region 战场
	#region 联盟战争
	/// <summary>
	/// 战场查看
	/// </summary>
	/// <param name="rw"></param>
	public static void GetLegionFightRequest(out RequestWrapper rw)
	{
		// Builds a type 31 wrapper with an empty payload. It is not enqueued here.
		LegionFightRequest request = new LegionFightRequest();
		rw = new RequestWrapper();
		rw.requestType = 31;
		rw.request = request;
	}
	#endregion

	#region 洗点
	/// <summary>
	/// 洗点请求
	/// </summary>
	public static void SendCulTure(out RequestWrapper rw, byte cultureType, int generalId, byte washType)
	{
		// The culture type becomes the payload Type, and washType is sent separately. The wrapper
		// type is 30, and the method only builds it despite its Send name.
		PlayerWashPointRequest request = new PlayerWashPointRequest();
		request.Type = cultureType;
		request.General_id = generalId;
		request.WashType = washType;
		rw = new RequestWrapper();
		rw.requestType = 30;
		rw.request = request;
	}
	#endregion

	#region 副本
	/// <summary>
	/// Shorthand that forwards every argument and fixes event_award at 0. The resulting message is
	/// identical to calling SendDungeonEventRequest with 0.
	/// </summary>
	public static void SendDungeonRequest(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, int awardId, bool checkLoading)
	{
		// All dungeon requests with a checkLoading flag go through this single call, so changes to
		// the dungeon payload belong in SendDungeonEventRequest.
		SendDungeonEventRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, awardId, checkLoading, 0);
	}
	/// <summary>
	/// 事件场景 先选择战斗对象
	/// </summary>
	/// <param name="dungeonType"></param>
	/// <param name="dungeonId"></param>
	/// <param name="generalId"></param>
	/// <param name="dungeonMapID"></param>
	/// <param name="ischecked"></param>
	/// <param name="awardId"></param>
	/// <param name="checkLoading"></param>
	public static void SendDungeonEventRequest(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, int awardId, bool checkLoading, int event_award)
	{
		// Every field is copied unconditionally, including Event_award. The wrapper uses type 32,
		// the same number as the other dungeon builders in this region.
		DungeonRequest request = new DungeonRequest();
		request.Type = dungeonType;
		request.DungeonId = dungeonId;
		request.General_id = generalId;
		request.DungeonMapID = dungeonMapID;
		request.Ischecked = ischecked;
		request.Award_id = awardId;
		request.Event_award = event_award;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 32;
		rw.request = request;
		// checkLoading is passed through to the two-argument sendRequest overload. The other send
		// paths call the one-argument form.
		QueueCache.instance.sendRequest(rw, checkLoading);
	}

	/// <summary>
	/// Builds a type 32 wrapper without sending. It sets Borrow_general_id, which the enqueueing
	/// dungeon methods leave at default, but it never sets Event_award.
	/// </summary>
	public static void SendDungeonRequest2(out RequestWrapper rw, byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, int awardId, int borrow_general_id)
	{
		DungeonRequest request = new DungeonRequest();
		request.Type = dungeonType;
		request.DungeonId = dungeonId;
		request.General_id = generalId;
		request.DungeonMapID = dungeonMapID;
		request.Ischecked = ischecked;
		request.Award_id = awardId;
		request.Borrow_general_id = borrow_general_id;
		rw = new RequestWrapper();
		rw.requestType = 32;
		rw.request = request;
	}

	/// <summary>
	/// 一般副本 带入挂起任务
	/// </summary>
	/// <param name="dungeonType"></param>
	/// <param name="dungeonId"></param>
	public static void sendDungeonRequest(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, int awardId)
	{
		// Differs from SendDungeonRequest only in the case of its first letter. C# treats them as
		// separate methods. This one sends without a checkLoading argument and leaves Event_award
		// unset.
		DungeonRequest request = new DungeonRequest();
		request.Type = dungeonType;
		request.DungeonId = dungeonId;
		request.General_id = generalId;
		request.DungeonMapID = dungeonMapID;
		request.Ischecked = ischecked;
		request.Award_id = awardId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 32;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 征收
	/// <summary>
	/// 征收请求
	/// </summary>
	/// <param name="type"></param>
	public static void SendCollection(byte type)
	{
		// Sends a type 34 message carrying only the collect type.
		CollectRequest request = new CollectRequest();
		request.Type = type;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 34;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 创建工会战
	/// <summary>
	/// 创建工会战
	/// </summary>
	public static void GetGVE_FightCreateRequest(out RequestWrapper rw, byte type, int instanceId, int dungronId, int playerId = 0, short limitLevel = 0, bool limitClan = false, bool limitLegion = false)
	{
		// The defaults make a minimal create call possible. Omitted arguments are still written,
		// so Lvl_limit 0, both limit flags false and User_id 0 are set explicitly rather than left
		// out.
		GVE_FightCreateRequest request = new GVE_FightCreateRequest();
		request.Type = type;
		request.Instance_id = instanceId;
		// The parameter named dungronId is stored in the payload's Id field, while instanceId goes
		// to Instance_id.
		request.Id = dungronId;
		request.Lvl_limit = limitLevel;
		request.Clan_limit = limitClan;
		request.Gang_limit = limitLegion;
		request.User_id = playerId;
		rw = new RequestWrapper();
		rw.requestType = 33;
		rw.request = request;
	}

	#endregion

	#region 训练
	/// <summary>
	/// 训练/刷新/升级
	/// </summary>
	public static void GetPlayerTrainRequest(byte type, byte site, int generalId)
	{
		// Despite the Get prefix, this enqueues a type 35 message with type, slot and general id.
		PlayerTrainRequest request = new PlayerTrainRequest();
		request.Type = type;
		request.Site = site;
		request.General_id = generalId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 35;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 征兵
	/// <summary>
	/// 征兵
	/// </summary>
	public static void GetConscriptRequest(out RequestWrapper rw, byte type)
	{
		// Builds a type 36 wrapper holding only the type. The caller sends it.
		ConscriptRequest request = new ConscriptRequest();
		request.Type = type;
		rw = new RequestWrapper();
		rw.requestType = 36;
		rw.request = request;
	}

	#endregion

	#region 粮仓
	/// <summary>
	/// 粮仓
	/// </summary>
	/// <param name="rw"></param>
	/// <param name="type"></param>
	/// <param name="num"></param>
	public static void GetFoodRequest(out RequestWrapper rw, byte type, int num)
	{
		// Builds a type 37 wrapper. num goes into Number. Nothing here rejects zero or negative
		// values.
		FoodRequest request = new FoodRequest();
		request.Type = type;
		request.Number = num;
		rw = new RequestWrapper();
		rw.requestType = 37;
		rw.request = request;
	}

	#endregion

	#region 农田 
	/// <summary>
	/// 农田
	/// </summary>
	/// <param name="rw"></param>
	/// <param name="type">操作类型</param>
	/// <param name="city_id">城市id</param>
	/// <param name="area_type">区域类型</param>
	/// <param name="area_id">客户端id</param>
	/// <param name="index">下表</param>
	public static void GetFarmlandOreRequest(out RequestWrapper rw, byte type, int city_id, int area_type, int area_id, byte index)
	{
		// Same argument shape as GetMapAreaRequest, but a different payload class and wrapper type
		// 39. Choose the builder by the message the receiver expects, not by the arguments.
		FarmlandOreRequest request = new FarmlandOreRequest();
		request.Type = type;
		request.City_id = city_id;
		request.Area_type = area_type;
		request.Area_id = area_id;
		request.Index = index;
		rw = new RequestWrapper();
		rw.requestType = 39;
		rw.request = request;
	}
	#endregion

	#region 任务
	/// <summary>任务</summary>
	public static void GetQuestRequest(byte type, byte questType, int questId)
	{
		// Despite the Get prefix, this sends at once with wrapper type 38, carrying the operation
		// type, quest type and quest id.
		QuestRequest request = new QuestRequest();
		request.Type = type;
		request.QuestType = questType;
		request.QuestID = questId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 38;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 排行
	/// <summary>
	/// 排行发送
	/// </summary>
	/// <param name="type">排行类型</param>
	/// <param name="target_user_id">玩家id</param>
	/// <param name="target_user_ranking">玩家排名</param>
	public static void SendRankingRequest(byte type, int target_user_id, int target_user_ranking)
	{
		// Sends immediately with type 40. GetRankingRequest below fills the same fields but
		// returns the wrapper instead.
		RankingRequest request = new RankingRequest();
		request.Type = type;
		request.Target_user_id = target_user_id;
		request.Target_user_ranking = target_user_ranking;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 40;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	/// <summary>
	/// 排行发送
	/// </summary>
	/// <param name="type">排行类型</param>
	/// <param name="target_user_id">玩家id</param>
	/// <param name="target_user_ranking">玩家排名</param>
	public static void GetRankingRequest(out RequestWrapper rw, byte type, int target_user_id, int target_user_ranking)
	{
		// Same content as SendRankingRequest, but the wrapper is returned through rw for the
		// caller to send or hold.
		RankingRequest request = new RankingRequest();
		request.Type = type;
		request.Target_user_id = target_user_id;
		request.Target_user_ranking = target_user_ranking;
		rw = new RequestWrapper();
		rw.requestType = 40;
		rw.request = request;
	}
	#endregion

	#region 装备合成 
	/// <summary>装备合成 </summary>
	public static void GetEquipmentSynthesizeRequest(byte type, int instanceId)
	{
		// Despite the Get prefix, this enqueues a type 41 message with the operation type and
		// instance id.
		EquipmentSynthesizeRequest request = new EquipmentSynthesizeRequest();
		request.Type = type;
		request.InstanceId = instanceId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 41;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region BOSS副本
	/// <summary>
	/// BOSS副本
	/// </summary>
	/// <param name="type">副本类型</param>
	/// <param name="dungeonId">副本id</param>
	public static void GetBossDungeonRequest(byte type, int dungeonId, int dungeonMapID, int general_id = 0, bool isChecked = false)
	{
		// Forwards to the full overload with borrow_general_id 0 and isSell false. Omitting
		// general_id and isChecked also sends 0 and false.
		GetBossDungeonRequest(type, dungeonId, dungeonMapID, general_id, isChecked, 0, false);
	}

	public static void GetBossDungeonRequest(byte type, int dungeonId, int dungeonMapID, int general_id, bool isChecked, int borrow_general_id, bool isSell)
	{
		// Builds a type 42 message. When type is 2, the request object is kept in
		// GameCache.saveDugeon before it is enqueued, so later readers of that cache get this
		// exact object. Other type values leave the cache untouched.
		BossDungeonRequest request = new BossDungeonRequest();
		request.Type = type;
		request.DungeonId = dungeonId;
		request.DungeonMapID = dungeonMapID;
		request.General_id = general_id;
		request.Ischecked = isChecked;
		request.Borrow_general_id = borrow_general_id;
		request.IsSell = isSell;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 42;
		rw.request = request;
		/*bossDungeon 保存 request 备用 兵器合成的时候使用*/
		if (type == 2) GameCache.saveDugeon = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 兵器&兵法
	/// <summary>
	/// 兵器&兵法 ⅠⅡⅢ || 1234
	/// </summary>
	/// <param name="opertionType">操作类型</param>
	/// <param name="ordnanceBusinessman">兵器工匠Id</param>
	/// <param name="instanceId1">被操作的兵器/兵法Id</param>
	/// <param name="index">镶嵌槽索引</param>
	/// <param name="ordnanceId">兵器/兵法Id</param>
	/// <param name="automaticSynthesis">是否自动合成 item 属性</param>
	public static void SendPlayerOrdnanceRequest(byte opertionType, byte ordnanceBusinessman, int instanceId1, byte index, int ordnanceId, bool automaticSynthesis, byte containerType, int generalId)//参数为Instance_id
	{
		// All eight arguments are copied unconditionally into a type 43 message. instanceId1 lands
		// in InstanceId and ordnanceBusinessman in OrdnanceBusinessman.
		PlayerOrdnanceRequest request = new PlayerOrdnanceRequest();
		request.Type = opertionType;
		request.OrdnanceBusinessman = ordnanceBusinessman;
		request.InstanceId = instanceId1;
		request.Index = index;
		request.OrdnanceId = ordnanceId;
		request.AutomaticSynthesis = automaticSynthesis;
		request.ContainerType = containerType;
		request.GeneralId = generalId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 43;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 兵器兵法背包操作 背包全部操作请求
	/// <summary>
	/// 兵器兵法背包操作
	/// </summary>
	/// <param name="type"></param>
	/// <param name="generalId"></param>
	public static void SendPlayerOrdnanceBagRequest(byte type, int generalId)
	{
		// Sends a type 44 message holding the bag operation type and the general it applies to.
		PlayerOrdnanceBagRequest request = new PlayerOrdnanceBagRequest();
		request.Type = type;
		request.GeneralId = generalId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 44;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 活动数据并
	/// <summary>
	/// 活动数据并
	/// </summary>
	/// <param name="type"></param>
	public static void SendActivityRequest(byte type)
	{
		// Sends a type 45 message that carries only the activity request type.
		ActivityRequest request = new ActivityRequest();
		request.Type = type;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 45;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 鄱阳乱战BOSS战斗
	/// <summary>
	/// 鄱阳乱战BOSS战斗
	/// </summary>
	/// <param name="type"></param>
	/// <param name="activeId"></param>
	public static void SendBossFightRequest(byte type, byte activeId)
	{
		// activeId is a byte and fills the payload's ActivityId. The wrapper type is 46.
		BossFightRequest request = new BossFightRequest();
		request.Type = type;
		request.ActivityId = activeId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 46;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 支付宝支付
	/// <summary>
	/// 支付宝支付
	/// </summary>
	/// <param name="tradeNo"></param>
	/// <param name="price"></param>
	public static void sendAlipayRequest(string tradeNo, int price)
	{
		// tradeNo and price are copied unchanged. The price is not converted or scaled here.
		// Subject is always the fixed text "1", whatever the arguments.
		AlipayRequest request = new AlipayRequest();
		request.Out_trade_no = tradeNo;
		request.Total_fee = price;
		request.Subject = "1";

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 47;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 短信提示
	/// <summary>
	/// 短信提示
	/// </summary>
	/// <param name="msgType">提示对象类型</param>
	/// <param name="msgId">提示对象id</param>
	public static void SendShortMsgRequest(byte msgType, long msgId)
	{
		// msgId is a long, which is wider than the int ids used elsewhere in this file. It goes
		// into MsgID of a type 49 message.
		ShortMsgRequest request = new ShortMsgRequest();
		request.MsgType = msgType;
		request.MsgID = msgId;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 49;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 世界地图
	/// <summary>
	/// 世界地图请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="map_id"></param>
	/// <param name="itemId"></param>
	public static void SendWordMapRequest(byte type, int map_id, int itemId)
	{
		// Sends a type 50 message with the operation type, map id and item id, with no checks on
		// any of them.
		WordMapRequest request = new WordMapRequest();
		request.Type = type;
		request.Map_id = map_id;
		request.ItemID = itemId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 50;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 后宫
	/// <summary>
	/// 后宫请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="harmId"></param>
	public static void SendHaremRequest(byte type, int harmId)
	{
		// The argument harmId becomes the payload's HaremId. Wrapper type 51.
		HaremRequest request = new HaremRequest();
		request.Type = type;
		request.HaremId = harmId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 51;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 开始运营请求
	/// <summary>
	///开始运营请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="opId"></param>
	/// <param name="key"></param>
	public static void SendOprationRequest(byte type, int opId, int key)
	{
		// key fills the payload's Id field and opId fills Opration_id. The message goes out with
		// wrapper type 48.
		OprationRequest request = new OprationRequest();
		request.Type = type;
		request.Opration_id = opId;
		request.Id = key;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 48;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 领取奖励菜单
	/// <summary>
	/// 领取奖励菜单
	/// </summary>
	/// <param name="awardType"></param>
	public static void SendAwardMenuRequest(byte awardType)
	{
		// Sends a type 52 message. The award type is its only field.
		AwardMenuRequest request = new AwardMenuRequest();
		request.Award_type = awardType;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 52;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 赶走紫背水匪
	/// <summary>
	/// 赶走紫背水匪
	/// </summary>
	/// <param name="type"></param>
	public static void SendCureWaterReqeust(byte type)
	{
		// Sends a type 53 message carrying only the operation type.
		CureWaterReqeust request = new CureWaterReqeust();
		request.Type = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 53;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 购买请求
	/// <summary>
	/// 购买请求
	/// </summary>
	/// <param name="type">商品类型</param>
	/// <param name="number">购买数量</param>
	public static void SendBuyRequest(byte type, int number)
	{
		// type becomes BuyType and number becomes Number. Nothing here checks that the quantity is
		// positive. Wrapper type 54.
		BuyRequest request = new BuyRequest();
		request.BuyType = type;
		request.Number = number;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 54;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 摸金符使用请求
	/// <summary>
	/// 摸金符
	/// </summary>
	/// <param name="type">操作类型</param>
	/// <param name="skill_group_id">技能组id</param>
	public static void SendUniqueSkillRequest(byte type, byte skill_group_id)
	{
		// Sends a type 55 message with the operation type and the skill group id, both bytes.
		UniqueSkillRequest request = new UniqueSkillRequest();
		request.Type = type;
		request.Skill_group_id = skill_group_id;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 55;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 数据采集请求
	/// <summary>
	/// 数据采集请求
	/// </summary>
	public static void SendDataCollectionRequest(DataCollectionRequest req)
	{
		// The caller builds the DataCollectionRequest. It is wrapped as is with type 57 and
		// nothing is filled in here, so a null argument would be sent as a null payload.
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 57;
		rw.request = req;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 服务器崩溃异常收集请求
	/// <summary>
	/// 服务器崩溃异常收集请求
	/// </summary>
	/// <param name="content">异常内容</param>
	public static void SendExceptionCollectionRequest(string content)
	{
		// Sends the given text as Exception_content of a type 58 message. Content length is not
		// checked or truncated here.
		ExceptionCollectionRequest request = new ExceptionCollectionRequest();
		request.Exception_content = content;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 58;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 反馈请求
	/// <summary>
	/// 反馈请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="operationType"></param>
	/// <param name="problem_desc"></param>
	public static void SendServiceProblemRequest(byte type, byte operationType, string problem_desc)
	{
		// operationType is stored in the field named ProplemType. The wrapper type is 56.
		ServiceProblemRequest request = new ServiceProblemRequest();
		request.Type = type;
		request.ProplemType = operationType;
		request.Problem_desc = problem_desc;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 56;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region SendStoreRequest
	/// <summary>店铺</summary>
	public static void SendStoreRequest(byte type, int instanceID, byte num)
	{
		// num is a byte, so counts above 255 cannot be passed. Wrapper type 59.
		StoreRequest request = new StoreRequest();
		request.Type = type;
		request.InstanceID = instanceID;
		request.Num = num;
		
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 59;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 签到
	public static void SendQianDaoRequest(byte type,byte number)
	{
		// Sends a type 60 message with a request type and a byte number.
		QianDaoRequest request = new QianDaoRequest();
		request.Type = type;
		request.Number = number;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 60;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion


	#region 个人副本申请数据
	public static void SendPersonsDungeonRequest(byte type, int instance_id, int dungeon_id, int user_id = 0)
	{
		// user_id defaults to 0 and is always written, so omitting it still sends User_id 0.
		// Wrapper type 61.
		PersonsDungeonRequest request = new PersonsDungeonRequest();
		request.Type = type;
		request.Instance_id = instance_id;
		request.Dungeon_id = dungeon_id;
		request.User_id = user_id;
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 61;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 玩家军师请求
	public static void SendPlayerStrategyRequest(byte type, int strategy_id, int exchange_num)
	{
		// Sends a type 62 message. All three arguments are copied as given.
		PlayerStrategyRequest request = new PlayerStrategyRequest();
		request.Type = type;
		request.Strategy_id = strategy_id;
		request.Exchange_num = exchange_num;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 62;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 喊话请求
	public static void sendChatRequest(byte type, string nick, string content)
	{
		// The nickname and content are sent as given. Nothing here checks length or emptiness.
		// Wrapper type 63.
		ChatRequest request = new ChatRequest();
		request.ChatType = type;
		request.NickName = nick;
		request.Content = content;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 63;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 炫耀请求
	public static void sendToShowOffRequest(byte type, int id)
	{
		// Sends a type 64 message without Show_name. The three-argument overload below adds it.
		ToShowOffRequest request = new ToShowOffRequest();
		request.ShowOff_type = type;
		request.ShowOff_id = id;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 64;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	public static void sendToShowOffRequest(byte type, int id, string msg)
	{
		// Same wrapper type 64 as the two-argument overload, with msg placed in Show_name.
		ToShowOffRequest request = new ToShowOffRequest();
		request.ShowOff_type = type;
		request.ShowOff_id = id;
		request.Show_name = msg;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 64;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	/// <summary>
	/// 机巧 - 宝库 - 征收
	/// </summary>
	/// <param name="type">类型</param>
	/// <param name="mapId">地图id</param>
	public static void sendWorldCollectRequest(byte type, int mapId)
	{
		// Sends a type 65 message. The map id is attached only for certain collect types.
		WorldCollectRequest request = new WorldCollectRequest();
		request.CollectType = type;
		// Only types 0 and 2 carry the map id. For example, type 1 with mapId 12 sends no MapID.
		if (type == 0 || type == 2)
		{
			request.MapID = mapId;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 65;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#region 充值


	#region 战场显示(宝库)
	/// <summary>
	/// 战场显示(宝库)
	/// </summary>
	/// <param name="type"></param>
	/// <param name="resourceType">获取什么资源类型</param>
	/// <param name="user_id"></param>
	public static void sendPlayerTreasuryRequest(byte type, byte resourceType, int user_id)
	{
		// Sends a type 66 message. Type and resource type are always filled.
		PlayerTreasuryRequest request = new PlayerTreasuryRequest();
		request.Type = type;
		request.Resource_type = resourceType;
		// Only type 3 attaches the user id. Every other type ignores user_id, so callers may pass
		// any value there.
		if (type == 3)
		{
			request.User_id = user_id;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 66;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 通关副本
	public static void SendThroughDungeonRequest(byte type, int dungeonId, int dungeonMapID, int general_id)
	{
		// Sends a type 67 message with the type, dungeon, map and general ids, all copied
		// unconditionally.
		ThroughDungeonRequest request = new ThroughDungeonRequest();
		request.Type = type;
		request.DungeonId = dungeonId;
		request.DungeonMapID = dungeonMapID;
		request.General_id = general_id;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 67;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 易宝充值
	/// <summary>
	/// 易宝充值
	/// </summary>
	/// <param name="payType">支付类型</param>
	/// <param name="cardType">卡类型</param>
	/// <param name="price">卡面额</param>
	/// <param name="cardNo">卡号</param>
	/// <param name="cardPwd">卡密码</param>
	public static void sendYeePayRequest(byte payType, byte cardType, int price, string cardNo, string cardPwd)
	{
		// PayType is always set. The card fields are included only for payType 0.
		YeePayRequest request = new YeePayRequest();
		request.PayType = payType;
		// For any payType other than 0, the card type, amount, number and password arguments are
		// ignored and those fields stay at their defaults.
		if (payType == 0)
		{
			request.CardType = cardType;
			request.CardFee = price;
			request.CardNo = cardNo;
			request.CardPw = cardPwd;
		}
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 68;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion
	#endregion

	#region 招募武将

	/// <summary>
	/// 招募武将请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="general_id"></param>
	/// <param name="useType"></param>
	public static void SendPlayerRecruitGeneralRequest(byte type, int general_id, byte useType = 255)
	{
		// Sends a type 70 message. Use_type is filled only when a value is given.
		PlayerRecruitGeneralRequest request = new PlayerRecruitGeneralRequest();
		request.Type = type;
		request.General_id = general_id;
		// 255 stands for "not given" and is the default. useType 2 sends Use_type 2, while an
		// omitted useType leaves the field unset. 255 itself can never be sent.
		if (useType != 255)
		{
			request.Use_type = useType;
		}
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 70;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	/// <summary>
	/// 问答增加buff请求
	/// </summary>
	/// <param name="questionType"></param>
	/// <param name="question_id"></param>
	/// <param name="answer_id"></param>
	public static void sendQuestionRequest(byte questionType, int question_id, int answer_id)
	{
		// Sends a type 71 message with the question type, question id and chosen answer id.
		QuestionRequest request = new QuestionRequest();
		request.QuestionType = questionType;
		request.Question_id = question_id;
		request.Answer_id = answer_id;


		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 71;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	/// <summary>
	/// 查看玩家详情信息
	/// </summary>
	/// <param name="type">请求类型</param>
	/// <param name="user_id">玩家Id</param>
	/// <param name="generalId">玩家上阵武将ID</param>
	public static void SendQueryPlayerDetailRequest(byte type, int user_id, int generalId, long user_id_long = -1)
	{
		// Sends a type 72 message. The int user id and general id are always sent, while the long
		// id is optional.
		QueryPlayerDetailRequest request = new QueryPlayerDetailRequest();
		request.Type = type;
		request.User_id = user_id;
		request.GeneralId = generalId;
		// -1 is the default and means no long id. For example, user_id_long 900 sets User_id_long,
		// and the default leaves it unset alongside the always-set int User_id.
		if (user_id_long != -1)
		{
			request.User_id_long = user_id_long;
		}
		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 72;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	/// <summary>
	/// 玩家好友请求 好友主动发送 简化
	/// </summary>
	/// <param name="type">请求类型</param>
	/// <param name="userId">目标玩家id</param>
	/// <param name="userName">目标用户名</param>
	/// <param name="chatMes">聊天内容简介,或者反馈内容简介</param>
	public static void SendFriendsRequest(byte type, int userId, string userName, string chatMes)
	{
		// Sends a type 73 message. All four arguments are copied unchanged, including null
		// strings.
		FriendsRequest request = new FriendsRequest();
		request.ReqType = type;
		request.User_id = userId;
		request.UserName = userName;
		request.ChatMsg = chatMes;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 73;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#region 出征讨伐恶人
	/// <summary>
	/// 出征讨伐恶人
	/// </summary>
	/// <param name="type"></param>
	/// <param name="mapId"></param>
	/// <param name="friends"></param>
	public static void SendExpeditionRequest(byte type, int mapId, List<int> friends)
	{
		// Sends a type 74 message. The friend list is optional.
		ExpeditionRequest request = new ExpeditionRequest();
		request.Type = type;
		request.Map_id = mapId;
		// A null list leaves FriendList unset. An empty list is attached as an empty list, and the
		// receiver sees it as present.
		if (friends != null)
		{
			request.FriendList = friends;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 74;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 掷骰子
	/// <summary>
	/// 掷骰子
	/// </summary>
	/// <param name="type"></param>
	public static void SendRollDiceRequest(byte type)
	{
		// Sends a type 75 message carrying only the dice request type.
		RollDiceRequest request = new RollDiceRequest();
		request.Type = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 75;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 摘桃请求
	/// <summary>
	/// Despite the Handler suffix, this builds and enqueues a type 76 message. It does not handle a
	/// reply.
	/// </summary>
	public static void SendPickPeachHandler(byte type)
	{
		PickPeachRequest request = new PickPeachRequest();
		request.Type = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 76;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 纳妾
	public static void SendPlayerBelleRequest(byte reqType, int itemId, int eventId)
	{
		// Sends a type 77 message. Which optional field is filled depends on reqType.
		PlayerBelleRequest request = new PlayerBelleRequest();
		request.ReqType = reqType;
		// reqType 2 or 3 sends Item_id, 4 sends EventId, and any other value sends neither. For
		// example, reqType 1 ignores both itemId and eventId.
		if (reqType == 2 || reqType == 3)
		{
			request.Item_id = itemId;
		}
		else if (reqType == 4)
		{
			request.EventId = eventId;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 77;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 转盘
	public static void SendTurnplateRequest(byte type)
	{
		// Sends a type 78 message. The turntable method further down uses a different payload
		// class and wrapper type 91.
		TurnplateRequest request = new TurnplateRequest();
		request.Type = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 78;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 乱世王者开战
	public static void SendKingsFightRequest(byte reqType, int against_id, int bet_user_id, int bet_money)
	{
		// Shorthand for the full overload with kings_fight_type 0 and server id 0, so it always
		// goes out with wrapper type 80.
		SendKingsFightRequest(reqType, against_id, bet_user_id, bet_money, (byte)0, 0);
	}
	public static void SendKingsFightRequest(byte reqType, int against_id, int bet_user_id, int bet_money, byte kings_fight_type)
	{
		// Fixes the server id at 0. The fight type argument still decides the wrapper type in the
		// full overload.
		SendKingsFightRequest(reqType, against_id, bet_user_id, bet_money, kings_fight_type, 0);
	}
	public static void SendKingsFightRequest(byte reqType, int against_id, int bet_user_id, int bet_money, byte kings_fight_type, int playerServerId)
	{
		// Every field is written, including Bet_user_server_id, which is 0 when one of the shorter
		// overloads is used.
		KingsFightRequest request = new KingsFightRequest();
		request.ReqType = reqType;
		request.Against_id = against_id;
		request.Bet_user_id = bet_user_id;
		request.Bet_money = bet_money;
		request.Bet_user_server_id = playerServerId;

		RequestWrapper rw = new RequestWrapper();
		// kings_fight_type picks the wrapper type. 0 gives 80 and any other value gives 82, so 1
		// and 7 both produce 82. The payload itself does not record the fight type.
		rw.requestType = (kings_fight_type == (byte)0) ? (byte)80 : (byte)82;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	/// <summary>
	/// 发送跨服战斗请求协议
	/// </summary>
	/// <param name="type"></param>
	/// <param name="user_id"></param>
	/// <param name="fight_id"></param>
	/// <param name="war_zone"></param>
	public static void SendNewCrossServerKingsFightRequest(byte type, int user_id = -1, int user_id2 = -1, int fight_id = -1, int war_zone = -1, List<long> list = null)
	{
		// Type is always set. Every other argument defaults to -1 or null, meaning "leave out", so
		// callers name only what a given type needs.
		NewCrossServerKingsFightRequest request = new NewCrossServerKingsFightRequest();
		request.Type = type;
		// Each int is copied only when it is 0 or more. 0 counts as a real value, and a negative
		// value is dropped. For example, user_id 5 with everything else defaulted sends only Type
		// and User_id.
		if (user_id >= 0)
		{
			request.User_id = user_id;
		}
		if (user_id2 >= 0)
		{
			request.User_id2 = user_id2;
		}
		if (fight_id >= 0)
		{
			request.Fight_id = fight_id;
		}
		if (war_zone >= 0)
		{
			request.War_zone = war_zone;
		}
		// A null list is skipped, but an empty list is attached as present.
		if (list != null)
		{
			request.FightPlayerList = list;
		}

		RequestWrapper rw = new RequestWrapper();
        rw.requestType = 97;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	/// <summary>
	/// Same payload class and wrapper type 97 as the optional-argument version, but war zone and
	/// fight id are always written, including 0 or negative values.
	/// </summary>
	public static void SendNewCrossServerKingsFightRequest16(byte type,int war_qone,int fight_id){
		NewCrossServerKingsFightRequest request = new NewCrossServerKingsFightRequest();
		request.Type = type;
		request.War_zone = war_qone;
		request.Fight_id = fight_id;

		RequestWrapper rw = new RequestWrapper();
        rw.requestType = 97;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);

	}
	#endregion

	#region 武将继承请求
	/// <summary>
	/// 武将继承请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="general_id"></param>
	/// <param name="be_general_id"></param>
	/// <param name="inherit_type"></param>
	public static void SendInheritRequest(byte type, int general_id, int be_general_id, byte inherit_type)
	{
		// Sends a type 81 message with the source general, the target general and the inherit
		// type.
		InheritRequest request = new InheritRequest();
		request.Type = type;
		request.General_id = general_id;
		request.Be_general_id = be_general_id;
		request.Inherit_type = inherit_type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 81;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 乱世王者 出入斗场
	/// <summary>
	/// 乱世王者 出入斗场
	/// </summary>
	public static void SendTopRequest(byte type)
	{
		// Sends a type 83 message carrying only the request type.
		TopRequest request = new TopRequest();
		request.Type = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 83;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region GVGFightRequest
	public static void sendGVGFightRequest(byte reqType, int skillId, byte soliderType, int cellX, int cellY)
	{
		// Sends with wrapper type 82. The cell coordinates are always attached, and the reqType
		// decides which other field is included.
		GVGFightRequest request = new GVGFightRequest();
		request.ReqType = reqType;
		// reqType 2 sends the skill id, 1 sends the soldier type, and any other value sends
		// neither. For example, reqType 3 carries only the cells.
		if (reqType == 2)
		{
			request.Skill_id = skillId;
		}
		else if (reqType == 1)
		{
			request.SoldierType = soliderType;
		}
		request.Cell_x = cellX;
		request.Cell_y = cellY;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 82;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 封赏请求
	/// <summary>
	/// 封赏请求
	/// </summary>
	/// <param name="type"></param>
	/// <param name="generalId"></param>
	public static void sendInvestitureRequest(byte type, int generalId)
	{
		// Sends a type 84 message with the operation type and the general id.
		InvestitureRequest request = new InvestitureRequest();
		request.Type = type;
		request.General_id = generalId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 84;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 兑换码领取、接受
	/// <summary>
	/// 兑换码 
	/// </summary>
	/// <param name="type">0:客户端验证 1:领取 2:赠送请求 3:赠送接受</param>
	/// <param name="activationCodes">兑换码</param>
	public static void sendActivationCodesRequest(byte type, string activationCodes)
	{
		// The code string is forwarded unchanged as ActivationCodes of a type 85 message. Nothing
		// here trims or validates it.
		ActivationCodesRequest request = new ActivationCodesRequest();
		request.ReqType = type;
		request.ActivationCodes = activationCodes;//code

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 85;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 军师名单
	/// <summary>
	/// 军师名单 
	/// </summary>
	/// <param name="type">type=0,列表请求 	type=1,刷新请求</param>
	/// <param name="adviserId">军师id</param>
	public static void sendArmyAdviserRequest(byte type, int adviserId)
	{
		// Sends a type 86 message. The adviser id is always written, even for a list request where
		// it may not be read.
		ArmyAdviserRequest request = new ArmyAdviserRequest();
		request.Type = type;
		request.Army_adviser_id = adviserId;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 86;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 巡游
	/// <summary>
	/// 巡游 军师名单 
	/// </summary>
	/// <param name="type">type==1 拜访 type==2    结束拜访 </param>
	/// <param name="adviserId">军师id</param>
	public static void sendQianDaoArmyAdviserRequest(byte type, int adviserId)
	{
		// Sends a type 87 message. The adviser id depends on the type.
		QianDaoArmyAdviserRequest request = new QianDaoArmyAdviserRequest();
		request.Type = type;
		// Only type 1 carries the adviser id. For example, type 2 with adviserId 8 sends no id.
		if (type == 1)
		{
			request.Army_adviser_id = adviserId;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 87;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 杀人越货
	public static void SendNewPlunderRequest(byte type, int user_id, int mapId, string slogan = null)
	{
		// Sends with wrapper type 87. slogan defaults to null and is assigned as is, so omitting
		// it writes null into Slogan.
		NewPlunderRequest request = new NewPlunderRequest();
		request.Type = type;
		request.User_id = user_id;
		request.MapId = mapId;
		request.Slogan = slogan;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 87;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 血战
	public static void sendBloodyBattleRequest(byte requestType, params object[] args)
	{
		// args is read by position and unboxed according to requestType. Types 1, 3, 7, 10 and any
		// unlisted value carry only ReqType. The wrapper type is 88.
		BloodyBattleRequest request = new BloodyBattleRequest();
		request.ReqType = requestType;

		switch ((int)requestType)
		{
			case 1:
			case 3:
			case 7:
			case 10:
				break;
			// Types 2, 4 and 8 need args[0] to be a boxed int. A boxed long or short throws
			// InvalidCastException when unboxed to int, and an empty args array throws
			// IndexOutOfRangeException.
			case 2:
			case 4:
			case 8:
				request.DungeonId = (int)args[0];
				break;
			// Type 5 needs three boxed ints in order. For example, args (10, 20, 30) give
			// DungeonId 10, DungeonMapID 20 and Dungeon_general_id 30.
			case 5:
				request.DungeonId = (int)args[0];
				request.DungeonMapID = (int)args[1];
				request.Dungeon_general_id = (int)args[2];
				break;
			// Type 9 needs args[1] to be a boxed byte. A plain integer literal is boxed as int and
			// would throw InvalidCastException, so callers must cast it, for example (byte)2.
			case 9:
				request.General_id = (int)args[0];
				request.Site = (byte)args[1];
				break;
			case 6:
				request.General_id = (int)args[0];
				break;
			default:
				break;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 88;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 星级包

	public static void SendPlayerStarBagRequest(byte type, int instance_id, int star_id, int general_id, int synthetize_num, int protection, int wish, bool isBuyProtection, bool isBuyWish, int automatic_num)
	{
		// Sends a type 89 message. All ten arguments are copied unconditionally, so unused ones
		// still go out as whatever the caller passed.
		PlayerStarBagRequest request = new PlayerStarBagRequest();
		request.Type = type;
		request.Instance_id = instance_id;
		request.Star_id = star_id;
		request.General_id = general_id;
		request.Synthetize_num = synthetize_num;
		request.Protection = protection;
		request.Wish = wish;
		request.IsBuyProtection = isBuyProtection;
		request.IsBuyWish = isBuyWish;
		request.Automatic_num = automatic_num;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 89;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 活跃度
	/// <summary>
	/// 活跃度
	/// </summary>
	public static void SendActiveDegreeRequest(byte type)
	{
		// Sends a type 90 message. The type goes into ReqType.
		ActiveDegreeRequest request = new ActiveDegreeRequest();
		request.ReqType = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 90;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 转盘
	/// <summary>
	/// 转盘
	/// </summary>
	public static void SendTurntableRequest(byte type)
	{
		// Sends a type 91 message. It is separate from SendTurnplateRequest, which uses type 78.
		TurntableRequest request = new TurntableRequest();
		request.ReqType = type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 91;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region ----------------------------------------------工会系统----------------------------------------------

	#region 工会请求
	/// <summary>
	/// 工会请求
	/// </summary>
	/// <param name="reqType">成员类型</param>
	/// <param name="clanId">申请加入某工会的id</param>
	/// <param name="user_name">创建工会的名字</param>
	/// <param name="notice">工会公告</param>
	/// <param name="donate_money">铜板捐助数</param>
	/// <param name="donate_gold">铜板捐助数</param>
	/// <param name="donate_type">铜板/铜板捐助</param>
	public static void SendClanRequest(byte reqType, int clanId, string user_name = null, string notice = null, int donate_money = 0, int donate_gold = 0, byte donate_type = 0)
	{
		// Sends a type 92 message. Optional arguments are written whether or not they were given,
		// so omitted strings arrive as null and the donation fields as 0.
		ClanRequest request = new ClanRequest();
		request.ReqType = reqType;
		request.Clan_id = clanId;
		request.User_name = user_name;
		request.Notice = notice;
		request.Donate_money = donate_money;
		request.Donate_gold = donate_gold;
		request.Donate_type = donate_type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 92;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 工会排行
	/// <summary>
	/// 工会排行
	/// </summary>
	/// <param name="type">工会排行类型</param>
	/// <param name="clan_id">工会id</param>
	/// <param name="clan_ranking_id">工会排行id</param>
	public static void SendClanRankingRequest(byte type, int clan_id, int clan_ranking_id)
	{
		// Sends a type 93 message with the ranking type, clan id and clan ranking id.
		ClanRankingRequest request = new ClanRankingRequest();
		request.Type = type;
		request.Clan_id = clan_id;
		request.Clan_ranking_id = clan_ranking_id;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 93;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 工会科技

	/// <summary>
	/// 工会科技
	/// </summary>
	/// <param name="reqType"></param>
	/// <param name="knowLedgeType"></param>
	public static void SendTechnologyRequest(byte reqType, int knowLedgeType)
	{
		// Sends a type 94 message. knowLedgeType is an int, unlike most type arguments in this
		// file.
		ClanKnowledgeRequest request = new ClanKnowledgeRequest();
		request.ReqType = reqType;
		request.KnowLedgeType = knowLedgeType;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 94;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}
	#endregion

	#region 装备洗练

	/// <summary>
	/// 装备洗练
	/// </summary>
	/// <param name="reqType"></param>
	/// <param name="instanceId"></param>
	/// <param name="lockTrough"></param>
	/// <param name="m_batchWashLockIndex"></param>
	public static void SendEquipmentWashRequest(byte reqType, int instanceId = 0, THashSet<byte> lockTrough = null, byte m_batchWashLockIndex = 255, byte buyWashStoneShopIndex = 0)
	{
		// Sends a type 95 message. Which optional fields are attached depends on reqType, so
		// irrelevant arguments can be left at their defaults.
		EquipmentWashRequest request = new EquipmentWashRequest();
		request.ReqType = reqType;
		// Every reqType except 0 carries the instance id.
		if (reqType != 0)
		{
			request.InstanceId = instanceId;
		}
		// Only types 2 and 4 carry the lock set. A null lockTrough is assigned as null for those
		// types.
		if (reqType == 2 || reqType == 4)
		{
			request.LockTrough = lockTrough;
		}
		// For types 4 and 5, 255 means "no lock index". For example, type 4 with index 255 sends
		// the instance id and lock set but no BatchWashLockIndex, while index 1 includes it.
		if (reqType == 4 || reqType == 5)
		{
			if (m_batchWashLockIndex != 255)
			{
				request.BatchWashLockIndex = m_batchWashLockIndex;
			}
		}
		// Only type 7 carries the shop index, and it is written even when it is the default 0.
		if (reqType == 7)
		{
			request.BuyWashStoneShopIndex = buyWashStoneShopIndex;
		}

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 95;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	#endregion

	#region 工会战斗

	/// <summary>
	/// 工会战斗
	/// </summary>
	/// <param name="reqType"></param>
	/// <param name="targetPointId"></param>
	public static void SendClanFightRequest(byte reqType, short targetPointId)
	{
		// Shorthand that sends skill id 0 and ranking type 0 through the full overload.
		SendClanFightRequest(reqType, targetPointId, 0, 0);
	}
	/// <summary>
	/// 工会战斗
	/// </summary>
	/// <param name="reqType"></param>
	/// <param name="targetPointId"></param>
	public static void SendClanFightRequest(byte reqType, short targetPointId, int skillid, byte ranking_type)
	{
		// All four fields are written unconditionally into a type 96 message.
		ClanFightRequest request = new ClanFightRequest();
		request.ReqType = reqType;
		request.TargetPointId = targetPointId;
		request.Skillid = skillid;
		request.Ranking_type = ranking_type;

		RequestWrapper rw = new RequestWrapper();
		rw.requestType = 96;
		rw.request = request;
		QueueCache.instance.sendRequest(rw);
	}

	public static void SendClanFightRequest()
	{

	}

	#endregion
	#endregion
	#endregion
}
