/*
 * Tests single screens without any login. The constructor finds the Resources folder, connects the
 * SocketClient singleton to a TcpListener on loopback, and instantiates the UI Root with its
 * SceneManager and the Game object with ResponseParser. Tests feed responses through Answer, which
 * enqueues them in QueueCache and ticks the engine, and they read what a screen sent with Sent,
 * which decodes the next frame from the accepted server stream. Open loads a scene by id and ticks
 * so its Start runs. Dispose destroys both objects, ticks so the destruction takes effect, and
 * only then disconnects and stops the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.think.data.cache.general;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;
using UnityEngine;
using Xunit;

// The engine loop, the scene manager, the queues and the socket are the game's singletons, so the
// test classes must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The screens: each opens by its id, and the response ResponseParser hands it shows in
/// its widgets.
/// </summary>
public class ScreenTests : IDisposable
{
	private readonly TcpListener listener;
	private readonly NetworkStream server;
	private readonly GameObject root, game;

	public ScreenTests()
	{
		string dir = AppContext.BaseDirectory;
		// Walks up from the test binaries' folder until one of them holds 001_com/Resources. If
		// none does, GetDirectoryName finally returns null and Path.Combine throws.
		while (!Directory.Exists(Path.Combine(dir, "001_com", "Resources")))
		{
			dir = Path.GetDirectoryName(dir);
		}
		Resources.RootFolder = Path.Combine(dir, "001_com", "Resources");
		// ResponseParser reads only while the client is connected: a loopback server stands in and
		// receives the requests the screens send.
		listener = new TcpListener(IPAddress.Loopback, 0);
		// Port 0 lets the system pick a free port, read back from LocalEndpoint. Connect runs
		// before AcceptTcpClient, so the accept returns the client's own connection.
		listener.Start();
		SocketClient.instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		server = listener.AcceptTcpClient().GetStream();
		// With a two-second timeout, a read for a request that never comes ends in an exception
		// instead of hanging the test.
		server.ReadTimeout = 2000;
		// The "Game" scene: the UI root with its SceneManager (no first screen: there is no scene 0)
		// and the parser.
		root = (GameObject)UnityEngine.Object.Instantiate(Resources.BuildPrefab("UI Root", "SceneManager"));
		SceneManager.Instance.defaultSceneId = 0;
		game = (GameObject)UnityEngine.Object.Instantiate(Resources.BuildPrefab("Game", "ResponseParser"));
		// One tick lets the new objects run their start-up before any test begins.
		EngineLoop.Tick(0.1f);
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(root);
		UnityEngine.Object.Destroy(game);
		// Destroy takes effect only on the next tick, so one tick runs before the socket is
		// closed.
		EngineLoop.Tick(0.1f);
		SocketClient.instance.Disconnect();
		listener.Stop();
	}

	/// <summary>A response as the socket queues it; the parser takes it on the next frame.</summary>
	private static void Answer(byte type, TBase response)
	{
		// The wrapper skips the socket and goes straight into the QueueCache singleton; without
		// the tick that follows, no screen would see the response before the asserts.
		ResponseWrapper rw = new ResponseWrapper();
		rw.responseType = type;
		rw.response = response;
		QueueCache.instance.enqueue(rw);
		EngineLoop.Tick(0.2f);
	}

	/// <summary>The next request the client sent.</summary>
	private TBase Sent(byte expectedType)
	{
		byte type;
		string session;
		byte[] body;
		// Reads from the server end of the loopback connection, so requests come back in the order
		// the client wrote them; each caller casts the decoded body to the request class it
		// expects.
		Assert.True(SocketClient.ReadFrame(server, true, out type, out session, out body));
		Assert.Equal(expectedType, type);
		return Protocol.ReadRequest(type, body);
	}

	/// <summary>Opens the scene and runs its Start.</summary>
	private static T Open<T>(int id) where T : SceneViewer
	{
		// Tests that check a screen's first request call Sent only after the tick here has run.
		T view = SceneManager.Instance.loadScene<T>(id);
		Assert.NotNull(view);
		EngineLoop.Tick(0.1f);
		return view;
	}

	private static KingsFightLogResponse Fight(string name, string user, string target)
	{
		// Every fight built here has id 5 and state 1, and only the three names vary. The views
		// build their texts from those names, for example the fight name, the user, VS and the
		// target joined by spaces.
		KingsFightLogResponse fight = new KingsFightLogResponse();
		fight.Fight_id = 5;
		fight.Fight_name = name;
		fight.User_name = user;
		fight.Target_name = target;
		fight.State = 1;
		return fight;
	}

	[Fact]
	public void GeneralAttributeViewShowsAGeneralOfTheList()
	{
		GeneralResponse general = new GeneralResponse();
		general.General_id = 7;
		general.Name = "关羽";
		general.Level = 30;
		general.BaseProp = new GeneralBasePropResponse();
		general.BaseProp.Power = 95;
		general.AdvProp = new GeneralAdvPropResponse();
		general.AdvProp.PhysicsAttack = 120;
		GeneralListResponse list = new GeneralListResponse();
		list.GeneralList = new List<GeneralResponse> { general };
		// The list is answered before the screen opens, so GeneralManager already holds general 7
		// when it is looked up.
		Answer(Protocol.ResType_GeneralList, list);

		// As the package, matrix and culture screens open it.
		GeneralAttributeViewScript view = Open<GeneralAttributeViewScript>(SceneIndex.GENERAL_ATTRIBUTE);
		// Setting Response fills the labels: Level 30 shows as Lv.30, and PhysicsAttack 120
		// appears within labelFightValues.
		view.Response = GeneralManager.instance.GetGeneralById(7);
		Assert.Equal("关羽", view.labelName.text);
		Assert.Equal("Lv.30", view.labelLevel.text);
		Assert.Equal("95", view.labelPower.text);
		Assert.Contains("物攻：120", view.labelFightValues.text);
	}

	[Fact]
	public void StarUpgradeViewShowsTheStarDetail()
	{
		Open<GeneralStarUpgradeViewer>(SceneId.StarUpgradeView);
		// Opening this screen must send a request of type 89 whose Type is 0, before any detail
		// arrives.
		Assert.Equal(0, ((PlayerStarBagRequest)Sent(89)).Type);

		StarDetailResponse star = new StarDetailResponse();
		star.StarName = "虎符";
		star.Star_lvl = 3;
		Answer(Protocol.ResType_StarDetail, star);
		// The view is fetched again from SceneManager by its id after the answer.
		GeneralStarUpgradeViewer view = SceneManager.Instance.getSceneViewer<GeneralStarUpgradeViewer>(SceneId.StarUpgradeView);
		Assert.Equal("虎符", view.labelName.text);
		Assert.Equal("Lv.3", view.labelLv.text);
	}

	[Fact]
	public void KnowledgeViewShowsTheListAndUpgradesARow()
	{
		KnowledgeViewScript view = Open<KnowledgeViewScript>(SceneId.KnowledgeViewer);
		// The first request is read and dropped only to clear the stream for the later upgrade
		// check.
		Sent(14);

		ClanKnowledgeResponse k = new ClanKnowledgeResponse();
		k.Id = 3;
		k.Name = "屯田";
		k.Lvl = 2;
		k.MaxLvl = 10;
		k.PropertyIntro = "粮食+5%";
		PlayerKnowledgeResponse list = new PlayerKnowledgeResponse();
		list.KnowledgeList = new List<ClanKnowledgeResponse> { k };
		Answer(Protocol.ResType_PlayerKnowledgeList, list);
		Assert.Equal("屯田", view.labelNames[0].text);
		Assert.Equal("Lv.2/10", view.labelLevels[0].text);
		// The view has at least two rows, and a row with no entry keeps an empty name.
		Assert.Equal("", view.labelNames[1].text);

		// The row argument starts at 1: row 1 is the first entry, so its knowledge id 3 goes out
		// in a type 15 request.
		view.SendMessage("OnUpgrade", 1);
		Assert.Equal(3, ((PlayerKnowledgeUpgradeRequest)Sent(15)).Id);
		// The same knowledge object is resent with Lvl 3, so afterwards the first row must read
		// Lv.3/10.
		k.Lvl = 3;
		PlayerKnowledgeUpgradeResponse upgraded = new PlayerKnowledgeUpgradeResponse();
		upgraded.Knowledge = k;
		Answer(Protocol.ResType_PlayerKnowledgeUpgrade, upgraded);
		Assert.Equal("Lv.3/10", view.labelLevels[0].text);
	}

	[Fact]
	public void KingSignUpViewOpensWithTheSignUpState()
	{
		KingsFightResponse resp = new KingsFightResponse();
		resp.Fight_propress = 2;
		resp.Kings_fight_type = 0;
		resp.Title = "乱世王者";
		// No Open here: the KingsFightResponse alone leads to the sign-up view, which is found
		// afterwards by its id.
		Answer(Protocol.ResType_KingsFightResponse, resp);
		KingSignUpViewScript view = SceneManager.Instance.getSceneViewer<KingSignUpViewScript>(SceneId.KingWarSignUpView);
		Assert.Equal("乱世王者", view.labelTitle.text);
		Assert.Equal("已报名", view.labelState.text);
	}

	[Fact]
	public void KingWarRankViewOpensWithTheRoundAndItsPlayers()
	{
		KingsFightResponse resp = new KingsFightResponse();
		resp.Fight_propress = 4;
		resp.Kings_fight_type = 1;
		resp.KingsList = new List<KingsResponse> { new KingsResponse(), new KingsResponse() };
		resp.KingsList[0].User_name = "曹操";
		resp.KingsList[1].User_name = "刘备";
		// With Fight_propress 4 and type 1, the same response type leads to the rank view instead,
		// and the two kings' names are joined with a newline.
		Answer(Protocol.ResType_KingsFightResponse, resp);
		KingWarRankViewScript view = SceneManager.Instance.getSceneViewer<KingWarRankViewScript>(SceneId.CrossServerKingWarRankView);
		Assert.Equal("8强", view.labelRound.text);
		Assert.Equal("曹操\n刘备", view.labelPlayers.text);
		Assert.Equal(1, view.Kings_fight_type);
	}

	[Fact]
	public void KingWarInfoViewAsksForARoundAndShowsItsFights()
	{
		KingWarInfoViewScript view = Open<KingWarInfoViewScript>(SceneId.KingWarInfoView);
		// Setting ResType is what sends the round request, and the answer carries the same ResType
		// 3.
		view.ResType = 3;
		Assert.Equal(3, ((KingsFightRequest)Sent(80)).ReqType);

		KingsFightResponse resp = new KingsFightResponse();
		resp.ResType = 3;
		resp.KingsFightLogList = new List<KingsFightLogResponse> { Fight("第1场", "曹操", "刘备") };
		Answer(Protocol.ResType_KingsFightResponse, resp);
		Assert.Equal("第1场 曹操 VS 刘备", view.labelFights.text);
	}

	[Fact]
	public void KingWarFightLogViewShowsARowPerFight()
	{
		KingWarFightLogViewScript view = Open<KingWarFightLogViewScript>(SceneId.KingWarFightLogView);
		// Setting Kings_fight_type to 1 makes the log screen send a type 82 request with ReqType
		// 13, which the answer echoes.
		view.Kings_fight_type = 1;
		Assert.Equal(13, ((KingsFightRequest)Sent(82)).ReqType);

		KingsFightResponse resp = new KingsFightResponse();
		resp.ResType = 13;
		resp.KingsFightLogList = new List<KingsFightLogResponse> { Fight("第1场", "曹操", "刘备") };
		Answer(Protocol.ResType_KingsFightResponse, resp);
		// Exactly one row must appear in the grid for the one fight sent.
		KingItemFightLogScript row = Assert.Single(view.grid.GetComponentsInChildren<KingItemFightLogScript>());
		Assert.Equal("曹操 VS 刘备", row.LabelDuiShou.text);
		Assert.Equal("查看战斗", row.LabelJieGuo.text);
	}

	[Fact]
	public void KingWarBetViewShowsTheFightAndBets()
	{
		KingWarBetViewScript view = Open<KingWarBetViewScript>(SceneId.KingWarBetView);
		BetMsgResponse bet = new BetMsgResponse();
		bet.Fight_id = 5;
		bet.User_id = 11;
		bet.User_name = "曹操";
		bet.Target_id = 12;
		bet.Target_name = "刘备";
		Answer(Protocol.ResType_BetKing, bet);
		Assert.Equal("曹操", view.labelUser.text);
		Assert.Equal("刘备", view.labelTarget.text);
		Assert.Equal("未押注", view.labelBet.text);

		view.inputMoney.text = "500";
		// The request must carry the typed amount 500, the shown fight's id 5 as Against_id, and
		// the target's id 12 as Bet_user_id.
		view.SendMessage("OnBet", 2);
		KingsFightRequest sent = (KingsFightRequest)Sent(80);
		Assert.Equal(6, sent.ReqType);
		Assert.Equal(5, sent.Against_id);
		Assert.Equal(12, sent.Bet_user_id);
		Assert.Equal(500, sent.Bet_money);
	}
}
