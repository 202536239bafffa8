using com.think.data.cache.player;
using UnityEngine;
using Xunit;

// The fight and the dungeons through the host, as the user types them from the main city.
[Collection("SocketClient")]
public class DungeonTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public DungeonTests(GameFixture game)
	{
		this.game = game;
	}

	private void WaitFor(string path)
	{
		Assert.True(Host.RunUntil(() => Host.Find(path) != null, 10f), path + GameFixture.Screen());
	}

	[Fact]
	public void AFightPlaysFromAHeroStageToItsResultAndABeatenStageCannotBeFoughtAgain()
	{
		game.Run("click MainViewScript(Clone)/OnHeroGeneral");
		WaitFor("HerolLevelView(Clone)/mGrid/Dungeon0/labelDungeonName");
		int tokens = int.Parse(game.Text("HerolLevelView(Clone)/labelToken").Split('/')[0]);
		// the player's forces against their ceiling
		PlayerManager players = PlayerManager.instance;
		Assert.Equal(Utils.dataConversion(System.Convert.ToInt64(players.GetProperty(Property.forces))) + "/"
			+ Utils.dataConversion(System.Convert.ToInt64(players.GetProperty(Property.maxForces))), game.Text("HerolLevelView(Clone)/labelExploit"));
		game.Run("click HerolLevelView(Clone)/mGrid/Dungeon0/OnFight");

		// the fight scene: both sides from the server, the first blow of the player's general
		Assert.True(Host.RunUntil(() => game.Text("FightSoliderScript(Clone)-4/labelDamageHp") == "-90", 10f), GameFixture.Screen());
		Assert.Equal("黄巾力士", game.Text("FightQueueScript(Clone)/targetLabel"));
		Assert.Equal("刘备", game.Text("FightQueueScript(Clone)/soliderParent/FightSoliderScript(Clone)-0/labelName"));
		Assert.Equal((tokens - 1) + "/20", game.Text("HerolLevelView(Clone)/labelToken"));

		// the rounds play out, the beaten enemy falls, and the result opens by itself: won, the rewards and both sides' losses
		Assert.True(Host.RunUntil(() => Host.Find("FightResultItem(Clone)/fightVictory/labelItem0") != null, 60f), GameFixture.Screen());
		Assert.Null(Host.Find("FightSoliderScript(Clone)-4"));
		Assert.Null(Host.Find("FightResultItem(Clone)/fightFailure"));
		Assert.Equal("100", game.Text("FightResultItem(Clone)/fightVictory/labelItem0"));
		Assert.Equal("铜钱", game.Text("FightResultItem(Clone)/fightVictory/labenItemName0"));
		Assert.True(Host.RunUntil(() => game.Text("FightResultItem(Clone)/labelLostDefender/labelLostDefender") == "300", 5f), GameFixture.Screen());

		// show off the win (request 64), then the replay plays the same fight again
		game.Run("click FightResultItem(Clone)/fightVictory/OnShare");
		Assert.Equal("已向天下炫耀战胜黄巾力士", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click FightResultItem(Clone)/OnPlayBack");
		Assert.Null(Host.Find("FightResultOperationScript(Clone)"));
		Assert.True(Host.RunUntil(() => game.Text("FightSoliderScript(Clone)-4/labelDamageHp") == "-90", 10f), GameFixture.Screen());
		game.Run("click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");

		// back on the stage list, the beaten hero: the client's own tip
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		Assert.Null(Host.Find("FightResultOperationScript(Clone)"));
		game.Run("click HerolLevelView(Clone)/mGrid/Dungeon0/OnFight");
		Assert.Equal("副本已被击破，请重置后再试", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Null(Host.Find("FightQueueScript(Clone)"));

		// the reset takes its gold and opens the first hero again
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click HerolLevelView(Clone)/OnResetDungeonList");
		Assert.Equal((gold - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));
		game.Run("click HerolLevelView(Clone)/OnBack");
	}

	[Fact]
	public void TheHeroDungeonListsItsHeroesItsDropsAndRefusesAResetWithNothingBeaten()
	{
		game.Run("click MainViewScript(Clone)/OnHeroGeneral");
		WaitFor("HerolLevelView(Clone)/mGrid/Dungeon2/labelDungeonName");
		Assert.Equal("黄巾之乱", game.Text("HerolLevelView(Clone)/dungeonTitleName"));
		Assert.Equal("张角", game.Text("HerolLevelView(Clone)/mGrid/Dungeon2/labelDungeonName"));
		Assert.Equal("重置(10)元宝", game.Text("HerolLevelView(Clone)/labelUpdateHeroGoldData"));

		// nothing beaten since the last reset: the server's warning, no gold taken
		string gold = game.Text("MainUI(Clone)/labelGold");
		game.Run("click HerolLevelView(Clone)/OnResetDungeonList");
		Assert.Equal("无需重置", game.Dialog());
		Assert.Equal(gold, game.Text("MainUI(Clone)/labelGold"));
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the drops of the dungeon: what a win over each hero gives
		game.Run("click HerolLevelView(Clone)/OnInfomation");
		Assert.Equal("黄巾力士：铜钱100，经验20\n张宝：铜钱300，经验60\n张角：铜钱500，经验100", game.Text("DungeonInfoView(Clone)/labelContent"));
		game.Run("click DungeonInfoView(Clone)/OnBack", "click HerolLevelView(Clone)/OnBack");
		Assert.Null(Host.Find("HerolLevelView(Clone)"));
	}

	[Fact]
	public void AStrongerHeroWinsAndTheResultShowsTheLosses()
	{
		game.Run("click MainViewScript(Clone)/OnHeroGeneral");
		WaitFor("HerolLevelView(Clone)/mGrid/Dungeon1/labelDungeonName");
		game.Run("click HerolLevelView(Clone)/mGrid/Dungeon0/OnFight", "click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");
		game.Run("click FightResultOperationScript(Clone)/OnBack");

		// the second hero (1500 hit points, 160 attack, 80 defence) outlasts the player's general
		game.Run("click HerolLevelView(Clone)/mGrid/Dungeon1/OnFight");
		Assert.Equal("张宝", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult");
		Assert.True(Host.RunUntil(() => game.Text("FightResultItem(Clone)/fightFailure/labelDiSunShi") == "1000", 5f), GameFixture.Screen());
		Assert.Equal("400", game.Text("FightResultItem(Clone)/fightFailure/labelMeSunShi"));
		Assert.Null(Host.Find("FightResultItem(Clone)/fightVictory"));
		game.Run("click FightResultOperationScript(Clone)/OnBack", "click HerolLevelView(Clone)/OnResetDungeonList", "click HerolLevelView(Clone)/OnBack");
	}

	[Fact]
	public void TheFirstHerosWinAsksItsQuestionOnceAndTheAnswerGivesItsMoney()
	{
		game.Run("click MainViewScript(Clone)/OnHeroGeneral");
		WaitFor("HerolLevelView(Clone)/mGrid/Dungeon0/labelDungeonName");
		game.Run("click HerolLevelView(Clone)/mGrid/Dungeon0/OnFight", "click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");

		// leaving the won fight asks the question; the right answer (request 71) gives its money and closes the result
		game.Run("click FightResultItem(Clone)/buttonBack");
		Assert.Equal("刘备、关羽、张飞结为兄弟，史称？", game.Text("QuestionView(Clone)/labelQuestionDesc"));
		Assert.Equal("舌战群儒", game.Text("QuestionView(Clone)/table/AnswerItem(Clone)#3/labelDesc"));
		int money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click QuestionView(Clone)/table/AnswerItem(Clone)#1/OnSelection");
		Assert.Equal("回答正确，获得铜钱300", game.Dialog());
		Assert.Equal((money + 300).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.Null(Host.Find("FightResultOperationScript(Clone)"));
		game.Run("click MessageViewScript(Clone)/OnClose");

		// answered once: the next win leaves without a question
		game.Run("click HerolLevelView(Clone)/OnResetDungeonList", "click HerolLevelView(Clone)/mGrid/Dungeon0/OnFight", "click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");
		game.Run("click FightResultItem(Clone)/buttonBack");
		Assert.Null(Host.Find("QuestionView(Clone)"));
		Assert.Null(Host.Find("FightResultOperationScript(Clone)"));
		game.Run("click HerolLevelView(Clone)/OnResetDungeonList", "click HerolLevelView(Clone)/OnBack");
	}

	private const string Campaign = "DungeonMapViewScript(Clone)/";

	/// <summary>Fights the current general of the map's item (skipping to the result) and goes back to the map.</summary>
	private void FightCampaignGeneral(int item)
	{
		game.Run("click " + Campaign + "fGenerals/GItems" + item + "/OnFight", "click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");
		game.Run("click FightResultOperationScript(Clone)/OnBack");
	}

	/// <summary>Waits for the event screen's tip of its award and checks the money it gave.</summary>
	private void AssertEventAward(string view, int money)
	{
		Assert.True(Host.RunUntil(() => (game.Text(view + "/MoveUpAlphaTip(Clone)/label") ?? "").StartsWith("获得铜钱"), 15f), GameFixture.Screen());
		int award = int.Parse(game.Text(view + "/MoveUpAlphaTip(Clone)/label").Substring(4));
		Assert.Equal((money + award).ToString(), game.Text("MainUI(Clone)/labelMoney"));
	}

	[Fact]
	public void TheCampaignMapTakesItsPointsInOrderByFightsAndEvents()
	{
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/conquerMaps0");
		WaitFor(Campaign + "pointList/grid/PointItemScript(Clone)#3/labelPointName");
		Assert.Equal("陈留", game.Text(Campaign + "pointList/grid/PointItemScript(Clone)#1/labelPointName"));
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "fGenerals/GItems2/labelName") == "陈留", 5f), GameFixture.Screen());

		// a point not yet open: the client's tip with the server's state
		game.Run("click " + Campaign + "pointList/grid/PointItemScript(Clone)#2/OnFight");
		Assert.Equal("攻克陈留后开启", game.Text(Campaign + "fGenerals/labelLockTip"));

		// the first point's first general: a fight for a token and its money, then the next general is current
		game.Run("click " + Campaign + "pointList/grid/PointItemScript(Clone)#1/OnFight");
		WaitFor(Campaign + "fGenerals/GItems0/LabelDungeonState");
		int tokens = int.Parse(game.Text(Campaign + "labelJunLing").Split('/')[0]);
		int money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		FightCampaignGeneral(0);
		Assert.Equal((tokens - 1) + "/20", game.Text(Campaign + "labelJunLing"));
		Assert.Equal((money + 50).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "fGenerals/GItems1/LabelDungeonState") == "0/1", 5f), GameFixture.Screen());

		// the second general is the dice: the three dice's money (request 32 type 9)
		money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + Campaign + "fGenerals/GItems1/OnFight", "click FightEventViewScript(Clone)/OnStartDiceEvent");
		AssertEventAward("FightEventViewScript(Clone)", money);
		Assert.True(Host.RunUntil(() => Host.Find("FightEventViewScript(Clone)") == null && game.Text(Campaign + "fGenerals/GItems2/LabelDungeonState") == "0/2", 10f), GameFixture.Screen());

		// the last two generals: the last takes the point and opens the next
		FightCampaignGeneral(2);
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "fGenerals/GItems2/LabelDungeonState") == "1/2", 5f), GameFixture.Screen());
		FightCampaignGeneral(2);
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "pointList/grid/PointItemScript(Clone)#2/labelPointInfo") == "可挑战", 5f), GameFixture.Screen());

		// the taken point's last general is swept: a token for its money, no fight
		WaitFor(Campaign + "fGenerals/GItems2/objSaoDang");
		game.Run("click " + Campaign + "fGenerals/GItems2/objSaoDang");
		tokens = int.Parse(game.Text(Campaign + "labelJunLing").Split('/')[0]);
		money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click DungeonAutoFightViewScript(Clone)/buttons0");
		Assert.True(Host.RunUntil(() => (game.Text("DungeonAutoFightViewScript(Clone)/labelFightInfo") ?? "").Contains("获得铜钱:"), 5f), GameFixture.Screen());
		Assert.Equal((tokens - 1) + "/20", game.Text(Campaign + "labelJunLing"));
		Assert.True(int.Parse(game.Text("MainUI(Clone)/labelMoney")) > money);
		game.Run("click DungeonAutoFightViewScript(Clone)/OnBack");

		// the next point's first general is rock-paper-scissors: a win gives its prize, a loss leads to the fight
		game.Run("click " + Campaign + "pointList/grid/PointItemScript(Clone)#2/OnFight");
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "fGenerals/GItems0/labelName") == "白马", 5f), GameFixture.Screen());
		money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + Campaign + "fGenerals/GItems0/OnFight", "click FightEventMoraViewScript(Clone)/more1");
		Assert.True(Host.RunUntil(() => Host.Find("FightQueueScript(Clone)") != null || Host.Find("FightEventMoraViewScript(Clone)/MoveUpAlphaTip(Clone)/label") != null, 30f), GameFixture.Screen());
		if (Host.Find("FightQueueScript(Clone)") != null)
		{
			game.Run("click FightQueueScript(Clone)/OnResult");
			WaitFor("FightResultItem(Clone)/fightVictory/labelItem0");
			game.Run("click FightResultOperationScript(Clone)/OnBack");
		}
		else
		{
			AssertEventAward("FightEventMoraViewScript(Clone)", money);
		}
		Assert.True(Host.RunUntil(() => Host.Find("FightEventMoraViewScript(Clone)") == null && game.Text(Campaign + "fGenerals/GItems1/LabelDungeonState") == "0/1", 10f), GameFixture.Screen());
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}
}

// A taken region's goods: the test plays the campaign through two regions, in a game of its own (its
// tokens, and the first region left behind, would change what the campaign test above finds).
[Collection("SocketClient")]
public class ConquestDungeonTests : IClassFixture<GameFixture>
{
	internal const string Campaign = "DungeonMapViewScript(Clone)/";
	private readonly GameFixture game;

	public ConquestDungeonTests(GameFixture game)
	{
		this.game = game;
	}

	private void WaitFor(string path)
	{
		Assert.True(Host.RunUntil(() => Host.Find(path) != null, 10f), path + GameFixture.Screen());
	}

	private static ConquerMapViewScript Map()
	{
		return Host.Find("ConquerMapViewScript(Clone)").GetComponent<ConquerMapViewScript>();
	}

	/// <summary>Waits while the campaign's point list is made anew, a row at a time.</summary>
	private static void ListMade()
	{
		Assert.True(Host.RunUntil(() => !Host.Find(Campaign + "pointList").GetComponent<PointListScript>().IsInvoking("AddPoint"), 10f), GameFixture.Screen());
	}

	/// <summary>Takes the point of the campaign map: its generals' items in turn, each as many times as it
	/// holds generals (a fight skipped to its result, the dice, or rock-paper-scissors and the fight a loss leads to).</summary>
	internal static void TakePoint(GameFixture game, string point, params int[] items)
	{
		point = Campaign + "pointList/grid/PointItemScript(Clone)" + point;
		game.Run("click " + point + "/OnFight");
		Assert.True(Host.RunUntil(() => Host.Find(Campaign + "fGenerals/GItems" + items[0] + "/LabelDungeonState") != null, 10f), GameFixture.Screen());
		foreach (int item in items)
		{
			// an item whose progress bar has just moved takes no click for three seconds: the player clicks again
			for (int tries = 0; tries < 3 && Host.Find("FightQueueScript(Clone)") == null && Host.Find("FightEventViewScript(Clone)") == null
				&& Host.Find("FightEventMoraViewScript(Clone)") == null; tries++)
			{
				game.Run("click " + Campaign + "fGenerals/GItems" + item + "/OnFight");
				Host.RunUntil(() => Host.Find("FightQueueScript(Clone)") != null || Host.Find("FightEventViewScript(Clone)") != null
					|| Host.Find("FightEventMoraViewScript(Clone)") != null, 2f);
			}
			if (Host.Find("FightEventViewScript(Clone)") != null)
			{
				game.Run("click FightEventViewScript(Clone)/OnStartDiceEvent");
			}
			else if (Host.Find("FightEventMoraViewScript(Clone)") != null)
			{
				game.Run("click FightEventMoraViewScript(Clone)/more1");
				Assert.True(Host.RunUntil(() => Host.Find("FightQueueScript(Clone)") != null || Host.Find("FightEventMoraViewScript(Clone)/MoveUpAlphaTip(Clone)/label") != null, 30f), GameFixture.Screen());
			}
			if (Host.Find("FightQueueScript(Clone)") != null)
			{
				game.Run("click FightQueueScript(Clone)/OnResult");
				Assert.True(Host.RunUntil(() => Host.Find("FightResultItem(Clone)/fightVictory/labelItem0") != null, 10f), GameFixture.Screen());
				game.Run("click FightResultOperationScript(Clone)/OnBack");
			}
			Assert.True(Host.RunUntil(() => Host.Find("FightEventViewScript(Clone)") == null && Host.Find("FightEventMoraViewScript(Clone)") == null, 10f), GameFixture.Screen());
		}
		Assert.True(Host.RunUntil(() => game.Text(point + "/labelPointInfo") == "已攻克", 5f), GameFixture.Screen());
	}

	[Fact]
	public void TakingTwoRegionsOpensTheFirstTakensGoodsToCollectUntilTheTokensRunOut()
	{
		// the first region's three points: the player moves on to the second region
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/conquerMaps0");
		WaitFor(Campaign + "pointList/grid/PointItemScript(Clone)#3/labelPointName");
		TakePoint(game, "#1", 0, 1, 2, 2);
		// the map opened again: its light sweeps over the share taken and rests there; after the next point it sweeps on from there
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/OnBack", "click MainViewScript(Clone)/OnWord");
		Assert.True(Host.RunUntil(() => Map().conquerMaps[0].SetLockState == LockState.Current, 10f), GameFixture.Screen());
		Vector3 rest = Map().textureUnlock.transform.localPosition;
		game.Run("click ConquerMapViewScript(Clone)/conquerMaps0");
		ListMade();
		TakePoint(game, "#2", 0, 1, 2);
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/OnBack", "click MainViewScript(Clone)/OnWord");
		Assert.Equal(rest, Map().textureUnlock.GetComponent<TweenPosition>().from);
		Assert.True(Host.RunUntil(() => Map().conquerMaps[0].SetLockState == LockState.Current, 10f), GameFixture.Screen());
		game.Run("click ConquerMapViewScript(Clone)/conquerMaps0");
		ListMade();
		TakePoint(game, "#3", 0, 1, 2);

		// the second region, through its stronghold's preview, open to the player now; its point taken, he moves on again
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/conquerMaps1", "click NewConquerMapViewScript(Clone)/buttonEvent");
		WaitFor(Campaign + "pointList/grid/PointItemScript(Clone)/labelPointName");
		Assert.Equal("汜水", game.Text(Campaign + "pointList/grid/PointItemScript(Clone)/labelPointName"));
		TakePoint(game, "", 0, 1, 2);
		int tokens = int.Parse(game.Text(Campaign + "labelJunLing").Split('/')[0]);

		// the conquest map opened again: the second region is the player's, its day's yield first, then its goods (request 50)
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/OnBack", "click MainViewScript(Clone)/OnWord");
		// (its light plays the taking of the region first)
		Assert.True(Host.RunUntil(() => Host.Find("ConquerMapViewScript(Clone)/conquerMaps1/flag/spriteCollectionFlag") != null
			&& Host.Find("ConquerMapViewScript(Clone)/conquerMaps1").GetComponent<ConquerMapItem>().SetLockState == LockState.UnLock, 10f), GameFixture.Screen());
		int money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click ConquerMapViewScript(Clone)/conquerMaps1");
		Assert.Equal((money + 500).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click ConquerMapViewScript(Clone)/conquerMaps1");
		const string View = "MaterialCollectionViewScript(Clone)/";
		WaitFor(View + "table/MaterialCollectionItemScript(Clone)#2/labelName");
		Assert.Equal("豫州的特产，每次征收消耗军令1", game.Text(View + "labelCollectionInfo"));
		Assert.Equal("丝绸", game.Text(View + "table/MaterialCollectionItemScript(Clone)#1/labelName"));
		Assert.Equal("茶叶", game.Text(View + "table/MaterialCollectionItemScript(Clone)#2/labelName"));
		Assert.Equal(tokens + "/20", game.Text(View + "labelToken"));

		// a collection: a token for the goods' money, its store shown on the collection's screen
		money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + View + "table/MaterialCollectionItemScript(Clone)#1/OnSend");
		const string Detail = "MaterialDetailViewScript(Clone)/";
		WaitFor(Detail + "labelName");
		Assert.Equal("丝绸库存1[ff0000]", game.Text(Detail + "labelName"));
		Assert.Equal((tokens - 1).ToString(), game.Text(Detail + "labelToken"));
		Assert.Equal((money + 100).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.True(Host.RunUntil(() => game.Text(Detail + "aniItemInfo1/labelInfo") == "铜钱+100", 10f), GameFixture.Screen());

		// once more from the collection's screen: the goods, then their money
		game.Run("click " + Detail + "buttonMaterial");
		Assert.True(Host.RunUntil(() => game.Text(Detail + "aniItemInfo0/labelInfo") == "丝绸", 10f), GameFixture.Screen());
		Assert.Equal("丝绸库存2[ff0000]", game.Text(Detail + "labelName"));
		Assert.True(Host.RunUntil(() => game.Text(Detail + "aniItemInfo1/labelInfo") == "铜钱+100", 10f), GameFixture.Screen());

		// ten more: as many as the tokens left, then the button says they ran out
		game.Run("click " + Detail + "buttonMaterial10");
		Assert.True(Host.RunUntil(() => game.Text(Detail + "labelToken") == "0", 10f), GameFixture.Screen());
		Assert.True(Host.RunUntil(() => game.Text("MainUI(Clone)/labelMoney") == (money + 100 * tokens).ToString(), 5f), GameFixture.Screen());
		Assert.True(Host.RunUntil(() => game.Text(Detail + "labelName") == "丝绸库存" + tokens + "[ff0000]", 5f), GameFixture.Screen());
		Assert.Equal("军令不足", game.Text(Detail + "buttonMaterial/labelButtonName"));

		// back on the goods, no token left: the client's own tip; a token bought for gold (request 54)
		game.Run("click " + Detail + "OnBack");
		Assert.Equal("0/20", game.Text(View + "labelToken"));
		game.Run("click " + View + "table/MaterialCollectionItemScript(Clone)#2/OnSend");
		Assert.Equal("军令数量不足", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Null(Host.Find(Detail + "labelName"));
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + View + "OnBuyToken");
		Assert.Equal("1/20", game.Text(View + "labelToken"));
		Assert.Equal((gold - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));

		// the goods' screen leads to the region's campaign map
		game.Run("click " + View + "buttonDungeon");
		Assert.True(Host.RunUntil(() => game.Text(Campaign + "pointList/grid/PointItemScript(Clone)/labelPointInfo") == "已攻克", 10f), GameFixture.Screen());
		Assert.Null(Host.Find(View + "labelToken"));
		game.Run("click " + Campaign + "OnBack", "click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}
}

// The campaign map's chest takes all of the first region's points: a game of its own (the campaign
// test above finds the region's points untaken, the goods' test takes them without the chest).
[Collection("SocketClient")]
public class CampaignChestTests : IClassFixture<GameFixture>
{
	private const string Campaign = ConquestDungeonTests.Campaign;
	private readonly GameFixture game;

	public CampaignChestTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>The map's chest shows its awards while its points are not all taken (no request);
	/// once they are, it opens (request 32 type 7) for its money and gold, and the map goes back to the conquest map.</summary>
	[Fact]
	public void TheMapsChestShowsItsAwardsUntilItsPointsAreTakenThenOpensForThem()
	{
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/conquerMaps0");
		Assert.True(Host.RunUntil(() => Host.Find(Campaign + "pointList/objRewardBox") != null, 10f), GameFixture.Screen());
		string money = game.Text("MainUI(Clone)/labelMoney");
		game.Run("click " + Campaign + "pointList/OnReward");
		Assert.Equal("铜钱+1000", game.Text(Campaign + "pointList/pointReward/grid/DungeonReward(Clone)#1/labelText"));
		Assert.Equal("元宝+20", game.Text(Campaign + "pointList/pointReward/grid/DungeonReward(Clone)#2/labelText"));
		Assert.Equal(money, game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + Campaign + "pointList/OnReward");
		Assert.Null(Host.Find(Campaign + "pointList/pointReward"));

		ConquestDungeonTests.TakePoint(game, "#1", 0, 1, 2, 2);
		ConquestDungeonTests.TakePoint(game, "#2", 0, 1, 2);
		ConquestDungeonTests.TakePoint(game, "#3", 0, 1, 2);
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		long before = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + Campaign + "pointList/OnReward");
		Assert.Equal("铜钱+1000", game.Text("ProvinceBoxViewScript(Clone)/grid/DungeonRewardItem(Clone)#1/labelText"));
		Assert.Equal((before + 1000).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.Equal((gold + 20).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.True(Host.RunUntil(() => Host.Find("DungeonMapViewScript(Clone)") == null, 5f), GameFixture.Screen());
		game.Run("click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}
}
