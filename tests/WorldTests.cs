using UnityEngine;
using Xunit;

// The world's jobs through the host as the user types them, against the server stand-in:
// the game started once for the class, in the main city with a new player.
[Collection("SocketClient")]
public class WorldTests : IClassFixture<GameFixture>
{
	private const string Map = "ConquerMapViewScript(Clone)/";
	private readonly GameFixture game;

	public WorldTests(GameFixture game)
	{
		this.game = game;
	}

	[Fact]
	public void TheConquestMapShowsTheHeldRegionsAndALockedStrongholdItsPreview()
	{
		game.Run("click MainViewScript(Clone)/OnWord");
		// the regions' state from the stand-in: the third is held by another player
		Assert.Equal("董", game.Text(Map + "conquerMaps2/banner/labelBannerName"));
		Assert.Null(game.Text(Map + "conquerMaps1/banner/labelBannerName"));
		// the second region is locked and has a stronghold: its preview, no entering yet
		game.Run("click " + Map + "conquerMaps1");
		Assert.Equal("虎牢关", game.Text("NewConquerMapViewScript(Clone)/labelTitle"));
		Assert.Equal("吕布", game.Text("NewConquerMapViewScript(Clone)/labelPlayerName"));
		Assert.Equal("铜钱+5000", game.Text("NewConquerMapViewScript(Clone)/objResourse"));
		Assert.Null(Host.Find("NewConquerMapViewScript(Clone)/buttonEvent"));
		game.Run("click NewConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("NewConquerMapViewScript(Clone)"));
		// the fourth is locked with no stronghold: its introduction is the client's own refusal below level 10
		game.Run("click " + Map + "conquerMaps3");
		Assert.Null(Host.Find("CountyIntroduceViewScript(Clone)"));
		game.Run("click " + Map + "OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}

	[Fact]
	public void CollectingFromTheFunctionMenuWithNoRegionTakenIsRefused()
	{
		// the function menu's third row: collect every region's yield (request 65 type 1)
		string money = game.Text("MainUI(Clone)/labelMoney");
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#3");
		Assert.Equal("没有可采集的资源", game.Dialog());
		Assert.Equal(money, game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click MessageViewScript(Clone)/OnClose");
	}

	/// <summary>The challenge hub (the top bar's last button, the function opened last), its first row: plunder players.</summary>
	private void OpenPlunder()
	{
		game.Run("click MainUI(Clone)/topButtons4", "click ChallengleViewScript(Clone)/grid/ChallengeListItem(Clone)#1");
	}

	[Fact]
	public void PlunderFromTheChallengeHubShowsTheBannerAndKeepsTheSlogan()
	{
		const string Entrance = "PlunderEntranceViewer(Clone)";
		OpenPlunder();
		// the first banner, or the second once upgraded (by the order of the tests)
		string banner = game.Text(Entrance + "/banner/labelBannerName");
		Assert.Contains(banner, new[] { "黄龙旗", "青龙旗" });
		Assert.EndsWith(banner == "黄龙旗" ? " / 100" : " / 300", game.Text(Entrance + "/banner/labelBannerIntegration"));
		// the banner's details: this one and the next
		game.Run("click " + Entrance + "/banner/buttonBanner");
		Assert.Equal(banner, game.Text("PlunderBannerVierew(Clone)/labelBannerName"));
		Assert.Equal(banner == "黄龙旗" ? "青龙旗" : "白虎旗", game.Text("PlunderBannerVierew(Clone)/labelBannerNameNext"));
		game.Run("click PlunderBannerVierew(Clone)/OnBack");
		Assert.Null(Host.Find("PlunderBannerVierew(Clone)"));
		game.Run("input " + Entrance + " 勇往直前", "click " + Entrance + "/OnBack");
		Assert.Null(Host.Find(Entrance));
		// opened again, the slogan is the one the server kept
		OpenPlunder();
		Assert.Equal("勇往直前", Host.Find(Entrance).GetComponent<UILabel>().text);
		game.Run("click " + Entrance + "/OnBack");
		Assert.Null(Host.Find(Entrance));
	}

	[Fact]
	public void PlunderShowsAPlayerToPlunderWithHisRegionsAndTheNextOne()
	{
		const string View = "PlunderMapView(Clone)/";
		OpenPlunder();
		game.Run("click PlunderEntranceViewer(Clone)/OnPlunderOneration");
		Assert.Equal("张飞", game.Text(View + "enemy/labelName"));
		Assert.Equal("800", game.Text(View + "enemy/labelForce"));
		// his regions from the third: money on the third, another player's banner on the fourth
		Assert.Equal("10084", Host.Find(View + "mapGroups0/mapItems2/flag/spriteCollectionFlag").GetComponent<UISprite>().spriteName);
		Assert.Equal("董", game.Text(View + "mapGroups0/mapItems3/banner/labelBannerName"));
		// his third region won in a fight; holding it for gold costs more than the player has
		WinRegion(View + "mapGroups0/mapItems2", "铜钱");
		Assert.Equal("(120元宝)", game.Text("FightPlunder(Clone)/labelGold"));
		game.Run("click FightPlunder(Clone)/buttonCoerce");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");
		// once the plunder's wait has passed, the next player, after the clouds
		WaitPlunder(View);
		game.Run("click " + View + "OnNext");
		Assert.True(Host.RunUntil(() => game.Text(View + "enemy/labelName") == "马超", 5f), GameFixture.Screen());
		Assert.Equal("LV[FFFFFF]15", game.Text(View + "enemy/labelLevel"));
		game.Run("click " + View + "OnBack", "click PlunderEntranceViewer(Clone)/OnBack");
		Assert.Null(Host.Find("PlunderMapView(Clone)"));
	}

	[Fact]
	public void APlunderedRegionHeldForItsSoulsBearsThePlayersBanner()
	{
		const string View = "PlunderMapView(Clone)/";
		OpenPlunder();
		game.Run("click PlunderEntranceViewer(Clone)/OnPlunderOneration");
		Assert.Equal("张飞", game.Text(View + "enemy/labelName"));
		WinRegion(View + "mapGroups0/mapItems4", "粮食");
		Assert.Equal("12将魂", game.Text("FightPlunder(Clone)/labelJianghun1"));
		game.Run("click FightPlunder(Clone)/buttonGarrison");
		Assert.True(Host.RunUntil(() => game.Text(View + "labelCdTime") == "已占领", 10f), GameFixture.Screen());
		Assert.Null(Host.Find(View + "mapGroups0/mapItems4/flag/spriteCollectionFlag"));
		WaitPlunder(View);
		game.Run("click " + View + "OnBack", "click PlunderEntranceViewer(Clone)/OnBack");
		// the entrance tells of it (last, after the other tests' plunders)
		OpenPlunder();
		Assert.EndsWith("你掠夺了张飞的青州", game.Text("PlunderEntranceViewer(Clone)/plunderInfo/labelPlunderDetail"));
		game.Run("click PlunderEntranceViewer(Clone)/OnBack");
	}

	/// <summary>The plunder banner's upgrade (request 87 type 9) for the score won in plunders; too little of it, no upgrade.</summary>
	[Fact]
	public void APlundersScoreUpgradesTheBannerAndTooLittleOffersNoUpgrade()
	{
		const string Banner = "PlunderEntranceViewer(Clone)/banner/";
		// a won plunder brings its score (10 a level of the player plundered), shown on the entrance opened again
		OpenPlunder();
		string before = game.Text(Banner + "labelBannerIntegration");
		game.Run("click PlunderEntranceViewer(Clone)/OnPlunderOneration");
		WinRegion("PlunderMapView(Clone)/mapGroups0/mapItems2", "铜钱");
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		WaitPlunder("PlunderMapView(Clone)/");
		// the slogan's answer draws the banner again on the entrance still open: the score won shows
		game.Run("click PlunderMapView(Clone)/OnBack", "input PlunderEntranceViewer(Clone) 勇往直前");
		Assert.NotEqual(before, game.Text(Banner + "labelBannerIntegration"));
		game.Run("click PlunderEntranceViewer(Clone)/OnBack");
		OpenPlunder();
		Assert.Equal("黄龙旗", game.Text(Banner + "labelBannerName"));
		int score = int.Parse(game.Text(Banner + "labelBannerIntegration").Replace(" / 100", ""));
		Assert.True(score >= 120, score.ToString());
		// the upgrade takes its price; the new banner's attack shows as a tip
		game.Run("click " + Banner + "buttonUpgrade");
		Assert.True(Host.RunUntil(() => game.Text(Banner + "labelBannerName") == "青龙旗", 10f), GameFixture.Screen());
		Assert.Equal((score - 100) + " / 300", game.Text(Banner + "labelBannerIntegration"));
		Assert.True(Host.RunUntil(() => game.Text("PlunderEntranceViewer(Clone)/MoveUpAlphaTip(Clone)/label") == "物攻+20", 10f), GameFixture.Screen());
		// too little score for the next banner: the client offers no upgrade
		Assert.Null(Host.Find(Banner + "buttonUpgrade"));
		game.Run("click PlunderEntranceViewer(Clone)/OnBack");
		Assert.Null(Host.Find("PlunderEntranceViewer(Clone)"));
	}

	/// <summary>A plunder's fight carries both sides' banners, shown beside their names.</summary>
	[Fact]
	public void APlundersFightShowsBothSidesBanners()
	{
		const string Fight = "FightQueueScript(Clone)/bannerInfo/";
		OpenPlunder();
		string banner = Host.Find("PlunderEntranceViewer(Clone)/banner/spriteBannerName").GetComponent<UISprite>().spriteName;
		game.Run("click PlunderEntranceViewer(Clone)/OnPlunderOneration", "click PlunderMapView(Clone)/mapGroups0/mapItems2");
		Assert.True(Host.RunUntil(() => game.Text("FightQueueScript(Clone)/targetLabel") == "张飞", 10f), GameFixture.Screen());
		// the player's banner as the entrance shows it, beside his name's first letter; the enemy's
		Assert.Equal(game.Text("FightQueueScript(Clone)/attLable").Substring(0, 1), game.Text(Fight + "labelBannerPlayer"));
		Assert.Equal(banner, Host.Find(Fight + "spritePlayer0").GetComponent<UISprite>().spriteName);
		Assert.Equal("张", game.Text(Fight + "labelBannerEnemy"));
		Assert.Equal("1", Host.Find(Fight + "spriteEnemy0").GetComponent<UISprite>().spriteName);
		game.Run("click FightQueueScript(Clone)/OnResult");
		Assert.True(Host.RunUntil(() => Host.Find("FightResultItem(Clone)/buttonBack") != null, 10f), GameFixture.Screen());
		game.Run("click FightResultItem(Clone)/buttonBack", "click FightResultOperationScript(Clone)/OnBack");
		WaitPlunder("PlunderMapView(Clone)/");
		game.Run("click PlunderMapView(Clone)/OnBack", "click PlunderEntranceViewer(Clone)/OnBack");
		Assert.Null(Host.Find("PlunderMapView(Clone)"));
	}

	/// <summary>A fight for the region, won, its result, then the choice to hold it.</summary>
	private void WinRegion(string region, string resource)
	{
		game.Run("click " + region);
		Assert.True(Host.RunUntil(() => game.Text("FightQueueScript(Clone)/targetLabel") != null, 10f), GameFixture.Screen());
		game.Run("click FightQueueScript(Clone)/OnResult");
		Assert.True(Host.RunUntil(() => game.Text("FightResultItem(Clone)/fightVictory/labenItemName0") == resource, 10f), GameFixture.Screen());
		game.Run("click FightResultItem(Clone)/buttonBack");
	}

	/// <summary>Waits out the plunder's wait (a raid or plunder of this or the next test needs it passed).</summary>
	private void WaitPlunder(string view)
	{
		Assert.True(Host.RunUntil(() => game.Text(view + "labelPlunderCd") == "00:00", 15f), GameFixture.Screen());
	}

	/// <summary>The challenge hub's fifth row: the state treasury.</summary>
	private void OpenTreasury()
	{
		game.Run("click MainUI(Clone)/topButtons4", "click ChallengleViewScript(Clone)/grid/ChallengeListItem(Clone)#5");
	}

	[Fact]
	public void TheTreasuryGivesEachResourceOnceAndThenWaits()
	{
		const string Row = "GuoKuViewer(Clone)/gridResource/GuoKuItemView(Clone)";
		OpenTreasury();
		Assert.Equal("铜钱", game.Text(Row + "#1/labelResourceName"));
		Assert.Equal("3000", game.Text(Row + "#1/labelResourceSum"));
		Assert.Equal("[ffffff]可领取", game.Text(Row + "#1/labelCDTime"));
		int money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + Row + "#1/OnGather");
		Assert.Equal(money + 3000, int.Parse(game.Text("MainUI(Clone)/labelMoney")));
		// taken: the rows wait for the next time; taking it again is the client's own refusal
		Assert.NotEqual("[ffffff]可领取", game.Text(Row + "#1/labelCDTime"));
		Assert.Equal("[ffffff]可领取", game.Text(Row + "#2/labelCDTime"));
		game.Run("click " + Row + "#1/OnGather");
		Assert.Equal(money + 3000, int.Parse(game.Text("MainUI(Clone)/labelMoney")));
		game.Run("click GuoKuViewer(Clone)/OnBack");
		Assert.Null(Host.Find("GuoKuViewer(Clone)"));
	}

	[Fact]
	public void ARaidFromTheTreasuryFightsAPlayerForHisResourceAndTheNextWaits()
	{
		OpenTreasury();
		game.Run("click GuoKuViewer(Clone)/gridResource/GuoKuItemView(Clone)#2/OnAttack");
		Assert.Equal("粮食", game.Text("PlunderViewer(Clone)/labelResourceType"));
		Assert.Equal("张飞", game.Text("PlunderViewer(Clone)/players0/labelName"));
		Assert.Equal("600", game.Text("PlunderViewer(Clone)/players0/labelResourceSum"));
		game.Run("click PlunderViewer(Clone)/players0/OnPlunder");
		Assert.True(Host.RunUntil(() => game.Text("FightQueueScript(Clone)/targetLabel") == "张飞", 10f), GameFixture.Screen());
		game.Run("click FightQueueScript(Clone)/OnResult");
		Assert.True(Host.RunUntil(() => game.Text("FightResultItem(Clone)/fightVictory/labelItem0") == "600", 10f), GameFixture.Screen());
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		// a raid during the wait is refused; once it has passed, a refresh brings other players
		game.Run("click PlunderViewer(Clone)/players0/OnPlunder");
		Assert.Equal("攻击时间未到", game.Dialog());
		Assert.Null(Host.Find("FightQueueScript(Clone)"));
		game.Run("click MessageViewScript(Clone)/OnClose");
		Assert.True(Host.RunUntil(() => game.Text("PlunderViewer(Clone)/labelCDTime") == "00:00", 15f), GameFixture.Screen());
		game.Run("click PlunderViewer(Clone)/OnFresh");
		Assert.True(Host.RunUntil(() => game.Text("PlunderViewer(Clone)/players0/labelName") == "马超", 5f), GameFixture.Screen());
		// its way back is the conquest map (whose own way back leads to it again)
		game.Run("click GuoKuViewer(Clone)/OnBack", "click PlunderViewer(Clone)/OnBack");
		Assert.NotNull(Host.Find("ConquerMapViewScript(Clone)"));
		game.Run("click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("GuoKuViewer(Clone)"));
	}
}

// The world's jobs that ask for a higher level than a new player's (the world map, its expedition and
// world boss, and a locked region's introduction), with the server stand-in's own level-30 role (veteran), logged in
// and picked from the role list.
[Collection("SocketClient")]
public class VeteranWorldTests : IClassFixture<VeteranFixture>
{
	private const string Menu = "WorldMenuViewer(Clone)/";
	private const string Row = Menu + "grid/FriendItem(Clone)";
	private readonly VeteranFixture game;

	public VeteranWorldTests(VeteranFixture game)
	{
		this.game = game;
	}

	[Fact]
	public void ALockedRegionWithNoStrongholdShowsItsIntroduction()
	{
		// the fourth region is locked and has no stronghold: above level 9 its introduction (request 65 type 2)
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/conquerMaps3");
		Assert.Equal("徐州", game.Text("CountyIntroduceViewScript(Clone)/labelTitleName"));
		Assert.Equal("曹操", game.Text("CountyIntroduceViewScript(Clone)/labelBossName"));
		Assert.Equal("铜钱+500", game.Text("CountyIntroduceViewScript(Clone)/labelReward0"));
		game.Run("click CountyIntroduceViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("CountyIntroduceViewScript(Clone)"));
		game.Run("click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ConquerMapViewScript(Clone)"));
	}

	/// <summary>The conquest map's world button, the world map's current region: its expedition's menu;
	/// a helper hired for gold joins its rows.</summary>
	private void OpenExpedition()
	{
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/OnGoWorld", "click WorldMapViewer(Clone)/conquerMaps0");
		Assert.Equal("张角", game.Text(Menu + "labels6"));
		Assert.Equal("2-3", game.Text(Menu + "labels4"));
		int rows = Host.Find(Menu + "grid").transform.childCount;
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + Menu + "OnRecurit");
		Assert.Equal(gold - 50, int.Parse(game.Text("MainUI(Clone)/labelGold")));
		Assert.Equal(rows + 1, Host.Find(Menu + "grid").transform.childCount);
		Assert.Equal("赵云", game.Text(Row + "#1/labelName"));
	}

	[Fact]
	public void TheWorldMapsExpeditionShowsAFriendsViewAndWantsEnoughPeople()
	{
		OpenExpedition();
		Assert.Equal("50元宝", game.Text(Menu + "labels7"));
		// a friend's row: his view
		game.Run("click " + Row + "#1");
		Assert.Equal("赵云", game.Text("PlayerViewer(Clone)/labelPlayerName"));
		game.Run("click PlayerViewer(Clone)/OnBack");
		// one friend chosen is too few: the client's own refusal
		game.Run("click " + Row + "#1/selectionCheckbox");
		Assert.Equal("1队", game.Text(Menu + "labels2"));
		game.Run("click " + Menu + "OnStartFight");
		Assert.Equal("参战人数不足", game.Text("MoveUpAlphaTip(Clone)/label"));
		game.Run("click " + Menu + "OnBack", "click WorldMapViewer(Clone)/OnBack", "click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("WorldMapViewer(Clone)"));
	}

	/// <summary>The boss's hit points left, as the expedition's menu tells them (剩余兵力).</summary>
	private int BossLeft()
	{
		return int.Parse(System.Text.RegularExpressions.Regex.Match(game.Text(Menu + "labels1"), "剩余兵力(\\d+)/").Groups[1].Value);
	}

	[Fact]
	public void TheWorldBossTakesTheTeamsHarmOnceAndItsResultRanksIt()
	{
		const string Boss = "BossFightViewScript(Clone)/";
		OpenExpedition();
		string count = game.Text(Menu + "labels5");
		int left = BossLeft();
		game.Run("click " + Menu + "parentSelectAll", "click " + Menu + "OnStartFight");
		Assert.True(Host.RunUntil(() => game.Text(Boss + "bossViewInfo/labelName") == "张角", 10f), GameFixture.Screen());
		// the team's first attack: the player's soldiers go in, the boss's hit points go down
		Assert.True(Host.RunUntil(() => !game.Text(Boss + "bossViewInfo/labelHP").StartsWith(left + "/"), 10f), GameFixture.Screen());
		Assert.Contains("/labelSignals \"老将\"", GameFixture.Screen());
		// the blows played, the bar has taken the attack off once (each blow in thirds, rounded down)
		Assert.True(Host.RunUntil(() => !GameFixture.Screen().Contains("/labelSignals"), 15f), GameFixture.Screen());
		int bar = int.Parse(game.Text(Boss + "bossViewInfo/labelHP").Split('/')[0]);
		Assert.Equal("200元宝", game.Text(Boss + "bossWorldInfo/labelConsume"));
		// the revival cleared at once wants more gold than the player has: the stand-in's warning
		game.Run("click " + Boss + "bossWorldInfo/OnFight");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");
		// leaving ends it: the boss lives, the harm ranked and paid
		game.Run("click " + Boss + "OnBack", "click DialogViewScript(Clone)/OnApply");
		Assert.True(Host.RunUntil(() => game.Text(Boss + "bossWorldResult/labelTitle") != null, 15f), GameFixture.Screen());
		Assert.Equal("[ff0000]战斗失败[-]", game.Text(Boss + "bossWorldResult/labelTitle"));
		Assert.Equal("老将", game.Text(Boss + "bossWorldResult/labelNames0"));
		Assert.Equal("1200", game.Text(Boss + "bossWorldResult/labelHarms0"));
		Assert.Equal("120铜钱", game.Text(Boss + "bossWorldResult/labelAward1"));
		// back to the world map: the expedition counted, the boss's hit points kept
		game.Run("click " + Boss + "OnBackWorld");
		Assert.True(Host.RunUntil(() => Host.Find("BossFightViewScript(Clone)") == null, 10f), GameFixture.Screen());
		game.Run("click WorldMapViewer(Clone)/conquerMaps0");
		Assert.NotEqual(count, game.Text(Menu + "labels5"));
		Assert.True(BossLeft() < left);
		Assert.InRange(bar, BossLeft(), BossLeft() + 6);
		game.Run("click " + Menu + "OnBack", "click WorldMapViewer(Clone)/OnBack", "click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("WorldMapViewer(Clone)"));
	}
}
