using UnityEngine;
using Xunit;

// The country jobs through the host as the user types them, from the main city of the
// class's game: the country screen, its affairs, technology, store, election, officer arena and war.
[Collection("SocketClient")]
public class CountryTests : IClassFixture<GameFixture>
{
	private const string Detail = "CountryViewer(Clone)/transCountry/CountryDetail(Clone)";
	private const string Info = Detail + "/panelCountry/CountryInfo(Clone)";

	private readonly GameFixture game;

	public CountryTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>Opens the country screen from the function list (前往攻城, the fifth entry); a player of
	/// no country yet is offered the three and joins 魏国, the first.</summary>
	private void OpenCountry()
	{
		if (Host.Find("AnnouncementViewer2(Clone)") != null)
		{
			game.Run("click AnnouncementViewer2(Clone)/OnBack");
		}
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#5");
		if (Host.Find("CountryEntranceView(Clone)") != null)
		{
			Assert.Equal("[3]", "[" + Host.Find("CountryEntranceView(Clone)/spriteBanners0").GetComponent<UISprite>().spriteName + "]");
			Assert.True(Host.RunUntil(() => game.Text("CountryEntranceView(Clone)/labelCountryAward") == "加入吴国奖励：银币3000", 5f), GameFixture.Screen());
			game.Run("click CountryEntranceView(Clone)/buttonCountry1", "click CountryEntranceView(Clone)/OnAccept");
			Assert.True(Host.RunUntil(() => Host.Find(Info + "/labelCountryData") != null, 5f), GameFixture.Screen());
			Host.Settle();
			Assert.Equal("魏国", game.Text("MainUI(Clone)/labelGJ"));
		}
		Assert.True(Host.RunUntil(() => Host.Find(Info + "/labelCountryData") != null, 5f), GameFixture.Screen());
		if (Host.Find("CountryAnnouncementViewer(Clone)") != null)
		{
			// the proclamation shows the first time the player's own country shows
			Assert.Equal("魏国子民，同心协力，共图大业！", game.Text("CountryAnnouncementViewer(Clone)/labelAnnouncement"));
			game.Run("click CountryAnnouncementViewer(Clone)/OnBack");
		}
	}

	private void CloseCountry()
	{
		game.Run("click CountryViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryViewer(Clone)"));
	}

	[Fact]
	public void TheCountryScreenShowsTheCourtTakesAWorshipAndRefusesAChangeWithoutTheGold()
	{
		OpenCountry();
		Assert.Equal("国战", game.Text(Detail + "/labelFightName"));
		Assert.Equal("赵云", game.Text(Info + "/playerGuoWang/labelName1"));
		Assert.Equal("国王", game.Text(Info + "/playerGuoWang/labelName2"));
		Assert.Equal("貂蝉", game.Text(Info + "/playerChengXiang/labelName1"));
		Assert.Equal("官员选举：每周日20点", game.Text(Detail + "/mElectiontimelbl"));

		// worship the king: he answers, and the button is gone
		Assert.True(Host.Find(Detail + "/functionButtons2").activeSelf);
		game.Run("click " + Detail + "/functionButtons2");
		Assert.NotNull(game.Text(Info + "/playerGuoWang/GeneralTalk(Clone)/labelTalk"));
		Assert.Null(Host.Find(Detail + "/functionButtons2"));

		// the next country: another court, its button offers the change, which costs more gold than a new player has
		game.Run("click " + Detail + "/buttonNext");
		Assert.True(Host.RunUntil(() => game.Text(Info + "/playerGuoWang/labelName1") == "貂蝉", 5f), GameFixture.Screen());
		Assert.Equal("转国", game.Text(Detail + "/labelFightName"));
		game.Run("click " + Detail + "/functionButtons0");
		Assert.Equal("你确定要转投蜀国吗？转国会清空你的贡献！", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("魏国", game.Text("MainUI(Clone)/labelGJ"));
		CloseCountry();
	}

	[Fact]
	public void AffairsShowTheProclamationAndTheRankingsAndTakeADonation()
	{
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons3");
		Assert.Equal("魏国子民，同心协力，共图大业！", game.Text("CountryAffairsViewer(Clone)/CountryAnnouncement(Clone)/labelAnnouncement"));
		Assert.Equal("册封王后", game.Text("CountryAffairsViewer(Clone)/countryButtons0/labelButtonName"));
		string treasury = game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target");

		// the decrees are the king's: the script's own check
		game.Run("click CountryAffairsViewer(Clone)/countryButtons0");
		Assert.Equal("国王才能进行此操作!", game.Text("MoveUpAlphaTip(Clone)/label"));

		// the country's contribution ranking, the player among the members
		game.Run("click CountryAffairsViewer(Clone)/navipaneItems3");
		Assert.True(Host.RunUntil(() => game.Text("CountryContribution(Clone)/grid/StandingRankDetailItem(Clone)#3/labelRanks0") == "3", 5f), GameFixture.Screen());
		Assert.Equal("赵云", game.Text("CountryContribution(Clone)/grid/StandingRankDetailItem(Clone)#1/labelRanks2"));
		Assert.Equal("捐献铜钱", game.Text("CountryAffairsViewer(Clone)/countryButtons0/labelButtonName"));

		// a donation of 1000 money: the treasury and the player's contribution grow
		string contribution = game.Text("CountryAffairsViewer(Clone)/playerResourse/labelPlayerResourse/target");
		game.Run("click CountryAffairsViewer(Clone)/countryButtons0");
		Assert.Equal("捐献1000铜钱", game.Text("CountryDonationViewer(Clone)/labelButtonMoneys0"));
		Assert.Equal("贡献+10", game.Text("CountryDonationViewer(Clone)/labelPrices0"));
		long money = long.Parse(game.Text("CountryDonationViewer(Clone)/labelMoney"));
		game.Run("click CountryDonationViewer(Clone)/buttonDonation1");
		Assert.Equal("捐献成功，贡献+10", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal((money - 1000).ToString(), game.Text("CountryDonationViewer(Clone)/labelMoney"));
		Assert.Equal((long.Parse(treasury) + 1000).ToString(), game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target"));
		Assert.Equal((int.Parse(contribution) + 10).ToString(), game.Text("CountryAffairsViewer(Clone)/playerResourse/labelPlayerResourse/target"));
		game.Run("click CountryDonationViewer(Clone)/OnBack");

		// gold: 10 where the player has them (the war's inspire may have spent them), then 100, more than it has left
		game.Run("click CountryAffairsViewer(Clone)/countryButtons1");
		if (int.Parse(game.Text("MainUI(Clone)/labelGold")) >= 10)
		{
			game.Run("click CountryDonationViewer(Clone)/buttonDonation1");
			Assert.Equal("捐献成功，贡献+100", game.Dialog());
			game.Run("click MessageViewScript(Clone)/OnBack");
		}
		game.Run("click CountryDonationViewer(Clone)/buttonDonation3");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click CountryDonationViewer(Clone)/OnBack", "click CountryAffairsViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryAffairsViewer(Clone)"));
		CloseCountry();
	}

	/// <summary>The lit stars of a technology row.</summary>
	private static int Stars(string row)
	{
		int lit = 0;
		for (int i = 0; i < 5; i++)
		{
			GameObject star = Host.Find(row + "/technologyStar/stars" + i);
			lit += star != null && star.GetComponent<UISprite>().spriteName == "10210" ? 1 : 0;
		}
		return lit;
	}

	[Fact]
	public void TechnologyTakesAnInvestmentAndADevelopmentFromTheTreasuryAndRefusesOneBeyondIt()
	{
		const string Rows = "CountryTechnology(Clone)/grid/CountryTechnologyItem(Clone)";
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons3", "click CountryAffairsViewer(Clone)/navipaneItems2");
		Assert.True(Host.RunUntil(() => game.Text(Rows + "#4/labelTechnologyName") == "商业", 5f), GameFixture.Screen());
		Assert.Equal("农业", game.Text(Rows + "#1/labelTechnologyName"));
		Assert.Equal("注资", game.Text(Rows + "#1/buttonPress/labelBtnBG"));
		Assert.Equal("研发", game.Text(Rows + "#2/buttonPress/labelBtnBG"));
		Assert.Null(Host.Find(Rows + "#4/buttonPress"));
		long treasury = long.Parse(game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target"));

		// an investment: a level more, its price off the treasury
		int stars = Stars(Rows + "#1");
		game.Run("click " + Rows + "#1/buttonPress");
		Assert.Equal("你需要消耗[FFC000]10000[-]国库资源，确定吗？", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Equal(stars + 1, Stars(Rows + "#1"));
		Assert.Equal((treasury - 10000).ToString(), game.Text("CountryAffairsViewer(Clone)/labelCountryResourse/target"));

		// a development at the top level: it runs for 30 minutes, which gold may speed up
		game.Run("click " + Rows + "#2/buttonPress", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("加速", game.Text(Rows + "#2/buttonPress/labelBtnBG"));
		Assert.Matches("^(30:00|29:5[0-9])$", game.Text(Rows + "#2/labelTechnologyTime"));

		// the city wall costs more than the treasury holds
		game.Run("click " + Rows + "#3/buttonPress", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("国库资源不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click CountryAffairsViewer(Clone)/OnBack");
		CloseCountry();
	}

	[Fact]
	public void TheCountryStoreSellsForContributionAndRefusesWhatTheContributionDoesNotCover()
	{
		const string Rows = "CountryStore(Clone)/grid/CountryStoreItem(Clone)";
		const string Contribution = "CountryAffairsViewer(Clone)/playerResourse/labelPlayerResourse/target";
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons3", "click CountryAffairsViewer(Clone)/navipaneItems1");
		Assert.True(Host.RunUntil(() => game.Text(Rows + "#2/labelName") == "虎符", 5f), GameFixture.Screen());
		Assert.Equal("国家令牌", game.Text(Rows + "#1/labelName"));
		Assert.Equal("10", game.Text(Rows + "#1/labelNowMoney"));
		Assert.Equal("5000", game.Text(Rows + "#2/labelNowMoney"));

		// 5000 contribution is more than the player has
		game.Run("click " + Rows + "#2/buttonBuy");
		Assert.Equal("购买虎符", game.Text("ShopNumBuyPanelScript(Clone)/mShopTitle"));
		game.Run("click ShopNumBuyPanelScript(Clone)/mBuy1");
		Assert.Equal("贡献不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// a donation earns 10, which buys one token
		game.Run("click CountryAffairsViewer(Clone)/countryButtons0", "click CountryDonationViewer(Clone)/buttonDonation1",
			"click MessageViewScript(Clone)/OnBack", "click CountryDonationViewer(Clone)/OnBack");
		int contribution = int.Parse(game.Text(Contribution));
		game.Run("click " + Rows + "#1/buttonBuy", "click ShopNumBuyPanelScript(Clone)/mBuy1");
		Assert.Null(game.Dialog());
		Assert.Equal((contribution - 10).ToString(), game.Text(Contribution));
		game.Run("click CountryAffairsViewer(Clone)/OnBack");
		CloseCountry();
	}

	[Fact]
	public void TheElectionTakesOneVoteAndItsAward()
	{
		const string Rows = "CountryElectionViewer(Clone)/grid/CountryElectionPlayer(Clone)";
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons4");
		Assert.Equal("魏王选举", game.Text("CountryElectionViewer(Clone)/labelTitle"));
		Assert.Equal("赵云", game.Text(Rows + "#1/labelPlayerName"));
		Assert.Equal("选我可获得30贡献", game.Text(Rows + "#2/labelAward"));
		Assert.Equal("选我，国库充盈！", game.Text(Rows + "#2/labelDeclaration"));
		Assert.Equal("投票", game.Text(Rows + "#2/buttonVote/labelButtonName"));
		int votes = int.Parse(game.Text(Rows + "#2/labelPlayerVote/target"));

		// one vote: the candidate's count grows, and every button says it is cast
		game.Run("click " + Rows + "#2/buttonVote");
		Assert.Equal((votes + 1).ToString(), game.Text(Rows + "#2/labelPlayerVote/target"));
		Assert.Equal("已投票", game.Text(Rows + "#1/buttonVote/labelButtonName"));

		// a second one is not sent (the script's own check)
		game.Run("click " + Rows + "#1/buttonVote");
		Assert.Equal("12", game.Text(Rows + "#1/labelPlayerVote/target"));
		game.Run("click CountryElectionViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryElectionViewer(Clone)"));
		CloseCountry();
	}

	[Fact]
	public void TheOfficerArenaSeatsThePlayerInAVacantOfficeAndPutsAHeldOneToAFight()
	{
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons1");
		Assert.Equal("你当前没有官职", game.Text("OfficerArenaViewer(Clone)/labelSelfOfficeerInfo"));

		// the lowest office is vacant: the player moves in
		game.Run("click OfficerArenaViewer(Clone)/transOffice/office3");
		Assert.Equal("虚位以待", game.Text("OfficerArenaPlayerViewer(Clone)/labelPlayerName"));
		Assert.Equal("入驻", game.Text("OfficerArenaPlayerViewer(Clone)/buttonChallenge/labelButtonName"));
		game.Run("click OfficerArenaPlayerViewer(Clone)/buttonChallenge");
		Assert.Null(Host.Find("OfficerArenaPlayerViewer(Clone)"));
		Assert.Equal("你当前的官职：偏将军，每日俸禄：银币1000", game.Text("OfficerArenaViewer(Clone)/labelSelfOfficeerInfo"));

		// the highest is 赵云's: a fight that a new player's generals lose, the office stays his
		game.Run("click OfficerArenaViewer(Clone)/transOffice/office1");
		Assert.Equal("赵云", game.Text("OfficerArenaPlayerViewer(Clone)/labelPlayerName"));
		Assert.Equal("挑战", game.Text("OfficerArenaPlayerViewer(Clone)/buttonChallenge/labelButtonName"));
		game.Run("click OfficerArenaPlayerViewer(Clone)/buttonChallenge");
		Assert.Equal("赵云", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult", "click FightResultOperationScript(Clone)/OnBack");
		Assert.Null(Host.Find("FightQueueScript(Clone)"));
		Assert.Equal("你当前的官职：偏将军，每日俸禄：银币1000", game.Text("OfficerArenaViewer(Clone)/labelSelfOfficeerInfo"));
		game.Run("click OfficerArenaViewer(Clone)/OnBack");
		CloseCountry();
	}

	private const string Notice = "CountryFightNoticeViewer(Clone)";
	private const string Map = "CountryFightMapViewer(Clone)";

	/// <summary>Opens the war map from the country home through the war notice's entry; the player (of
	/// 魏国, the attacker) enters in its camp, stronghold 1. The map's back button leads to the world
	/// map, so the tests leave the map open under the country screen; entering again refreshes it.</summary>
	private void OpenWarMap()
	{
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons0");
		Assert.Equal("进入国战", game.Text(Notice + "/labelButton"));
		game.Run("click " + Notice + "/buttonInput");
		Assert.Null(Host.Find(Notice));
		Assert.True(Host.RunUntil(() => Host.Find(Map + "/transStronghold/point01/labelPointName") != null, 5f), GameFixture.Screen());
		Host.Settle();
	}

	/// <summary>Walks the player to the stronghold (of the attacker's road, 1 to 9) unless it stands there.</summary>
	private void WalkTo(int point)
	{
		string stronghold = Map + "/transStronghold/point0" + point;
		game.Run("click " + stronghold);
		if (Host.Find(stronghold + "/CountryStrongholdMenu(Clone)/buttonGo") != null)
		{
			game.Run("click " + stronghold + "/CountryStrongholdMenu(Clone)/buttonGo");
		}
		else
		{
			game.Run("click " + stronghold + "/CountryStrongholdMenu(Clone)/OnBack");
		}
	}

	[Fact]
	public void TheWarNoticeShowsTodaysBattlesAndEntersTheOneOnNow()
	{
		OpenCountry();
		game.Run("click " + Detail + "/functionButtons0");
		Assert.Equal("魏国进攻蜀国，每晚三场战役", game.Text(Notice + "/labelFightNotice"));
		Assert.Equal("19:00-19:30", game.Text(Notice + "/fightInfos0/labelInfo"));
		Assert.Equal("胜方：", game.Text(Notice + "/fightInfos0/labelInfo2"));
		Assert.Equal("10", Host.Find(Notice + "/fightInfos0/spriteCountryBanner").GetComponent<UISprite>().spriteName);
		Assert.Equal("08", Host.Find(Notice + "/fightInfos1/spriteCountryBanner").GetComponent<UISprite>().spriteName);
		Assert.Equal("20:00-20:30", game.Text(Notice + "/fightInfos2/labelInfo"));
		Assert.Equal("进入国战", game.Text(Notice + "/labelButton"));

		// the last battle is on now: the entry opens its map
		game.Run("click " + Notice + "/buttonInput");
		Assert.True(Host.RunUntil(() => Host.Find(Map + "/transStronghold/point01/labelPointName") != null, 5f), GameFixture.Screen());
		Assert.Equal("魏营1", game.Text(Map + "/transStronghold/point01/labelPointName"));
		CloseCountry();
	}

	[Fact]
	public void TheWarMapMovesThePlayerAlongARoadAndRefusesAStrongholdNoRoadReaches()
	{
		OpenWarMap();
		Assert.Equal("10", Host.Find(Map + "/FightMain/spriteBanners0").GetComponent<UISprite>().spriteName);
		Assert.Equal("7", game.Text(Map + "/FightMain/labelFightScore0"));
		Assert.Equal("25", game.Text(Map + "/FightMain/labelFightScore1"));
		Assert.Equal("据点2", game.Text(Map + "/transStronghold/point02/labelPointName"));

		// the next stronghold on the road: the player walks there, and stands in it
		WalkTo(1);
		game.Run("click " + Map + "/transStronghold/point02");
		Assert.NotNull(Host.Find(Map + "/transStronghold/point02/CountryStrongholdMenu(Clone)/buttonGo"));
		game.Run("click " + Map + "/transStronghold/point02/CountryStrongholdMenu(Clone)/buttonGo");
		game.Run("click " + Map + "/transStronghold/point02");
		Assert.Null(Host.Find(Map + "/transStronghold/point02/CountryStrongholdMenu(Clone)/buttonGo"));

		// a stronghold of the far side, that no road of the server's reaches
		game.Run("click " + Map + "/transStronghold/point14", "click " + Map + "/transStronghold/point14/CountryStrongholdMenu(Clone)/buttonGo");
		Assert.Equal("不能到达!", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// the detail of the stronghold it stands in
		game.Run("click " + Map + "/transStronghold/point02", "click " + Map + "/transStronghold/point02/CountryStrongholdMenu(Clone)/functionButtons1");
		Assert.Equal("据点2", game.Text("CountryPointDetailViewer(Clone)/labelName"));
		Assert.Equal("0/100", game.Text("CountryPointDetailViewer(Clone)/labelExp"));
		Assert.Equal("每分钟积分+2", game.Text("CountryPointDetailViewer(Clone)/labelOther"));
		Assert.Equal("国战据点", game.Text("CountryPointDetailViewer(Clone)/labelSkillAttribute"));
		game.Run("click CountryPointDetailViewer(Clone)/OnBack");
		Assert.Null(Host.Find("CountryPointDetailViewer(Clone)"));
		CloseCountry();
	}

	/// <summary>The times the defenders' best beat the player, as the war's score shows them (0: none yet).</summary>
	private int DefendersBest()
	{
		game.Run("click " + Map + "/FightMain/OnPlayerDetailInfo");
		string best = game.Text("CountryPartScore(Clone)/labelDefences2");
		game.Run("click CountryPartScore(Clone)/OnBack");
		return string.IsNullOrEmpty(best) ? 0 : int.Parse(System.Text.RegularExpressions.Regex.Match(best, "^蜀军校尉（(\\d+)连杀）$").Groups[1].Value);
	}

	[Fact]
	public void TheBattleInAStrongholdPlaysItsDuelsTillItsKeeperFellsThePlayerAndTheScoreCountsHim()
	{
		const string War = "CountryFightWarViewer(Clone)";
		OpenWarMap();
		// the enemy's garrison holds stronghold 2: the player walks on to 3, and back into the battle
		WalkTo(3);
		WalkTo(2);
		// the defenders' best in the score: none before the first fight
		int beaten = DefendersBest();
		// the stronghold it stands in burns: a press on it joins the battle, the two lines face each other
		game.Run("click " + Map + "/transStronghold/point02");
		string name = game.Text("MainUI(Clone)/labelPlayerName");
		Assert.Equal("1、蜀军斥候", game.Text(War + "/FightList1/grid/10000/labelPlayerName"));
		Assert.Equal("我方  1  人", game.Text(War + "/FightList0/labelPlayerNum"));
		Assert.Equal("你前面还有0个人", game.Text(War + "/labelFightTip"));
		Assert.Equal(name, game.Text(War + "/attackRoot/我方100001/labelName"));
		Assert.Equal("蜀军斥候", game.Text(War + "/defenceRoot/敌人100001/labelName"));

		// the two walk into each other and fight: the scout falls, the player's streak counts him
		Assert.True(Host.RunUntil(() => Host.Find(War + "/defenceRoot/敌人100001") == null, 10f), GameFixture.Screen());
		Assert.Equal("连杀1", game.Text(War + "/attackRoot/我方100001/labelKillNum"));
		Assert.Equal("敌方  0  人", game.Text(War + "/FightList1/labelPlayerNum"));

		// then the stronghold's keeper comes as its boss and fells the player: the revive opens by itself
		Assert.True(Host.RunUntil(() => Host.Find("CountryFightResurrection(Clone)") != null, 15f), GameFixture.Screen());
		Assert.Equal("蜀军校尉", game.Text(War + "/defenceRoot/我方100001(Clone)/labelName"));
		Assert.Equal("蜀军校尉", game.Text("CountryFightResurrection(Clone)/labelKillTip"));
		if (int.Parse(game.Text("MainUI(Clone)/labelGold")) < 10)
		{
			// the affairs' test gave all the gold away: the client's own check refuses a revive for gold
			game.Run("click CountryFightResurrection(Clone)/OnResurrection");
			Assert.Equal("元宝不足！", game.Text("MoveUpAlphaTip(Clone)/label"));
		}
		// its back button waits out the countdown, and closes the battle with it (the gold stays for the
		// affairs' test, whatever the order)
		game.Run("click CountryFightResurrection(Clone)/OnBack");
		Assert.Null(Host.Find("CountryFightResurrection(Clone)"));
		Assert.Null(Host.Find(War));

		// the fallen player is back in its camp: the map's battle button cannot take it into the battle again
		game.Run("click " + Map + "/FightMain/functionButtons2");
		Assert.Equal("该据点没有战斗", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		// the score counts the keeper's win among the defenders' best
		Assert.Equal(beaten + 1, DefendersBest());
		CloseCountry();
	}

	[Fact]
	public void TheWarScoreShowsBothSidesStrongholdsAndTheRewards()
	{
		const string Score = "CountryPartScore(Clone)";
		OpenWarMap();
		// a step on the map brings the war's score
		WalkTo(4);
		WalkTo(3);
		game.Run("click " + Map + "/FightMain/OnPlayerDetailInfo");
		Assert.Equal("魏", game.Text(Score + "/labelAttacks0"));
		Assert.Equal("蜀", game.Text(Score + "/labelDefences0"));
		Assert.Equal("70", game.Text(Score + "/labelAttacks5"));
		Assert.Equal("250", game.Text(Score + "/labelDefences5"));
		Assert.Equal("5000", game.Text(Score + "/labelAwardResourse0"));
		Assert.Equal("每占领一个据点，每分钟积分+10", game.Text(Score + "/labelZhanDianDetail"));
		game.Run("click " + Score + "/OnBack");
		Assert.Null(Host.Find(Score));
		CloseCountry();
	}

	[Fact]
	public void TheFallOfTheEnemysCityEndsTheWarWithItsCensusAndTheRankings()
	{
		const string Census = "CountryCensusViewer(Clone)";
		const string Reward = "CountryFightRewardViewer(Clone)";
		OpenWarMap();
		int money = int.Parse(game.Text("MainUI(Clone)/labelMoney"));
		// along the attacker's road to its end, and on into the defender's city: the player's blow takes it
		WalkTo(5);
		WalkTo(9);
		Assert.Equal("蜀城19", game.Text(Map + "/transStronghold/point19/labelPointName"));
		game.Run("click " + Map + "/transStronghold/point19", "click " + Map + "/transStronghold/point19/CountryStrongholdMenu(Clone)/buttonGo");
		// the map turns to the fallen city, then the census shows the war's end and its rewards
		Assert.True(Host.RunUntil(() => Host.Find(Census) != null, 10f), GameFixture.Screen());
		// the city's attack effect plays on it and goes by itself
		const string Effect = Map + "/transStronghold/point19/CityAttackEffect(Clone)";
		Assert.NotNull(Host.Find(Effect));
		Assert.True(Host.RunUntil(() => Host.Find(Effect) == null, 5f), GameFixture.Screen());
		Assert.Equal("魏国战胜", game.Text(Census + "/labelFightTip"));
		Assert.Equal(game.Text("MainUI(Clone)/labelPlayerName"), game.Text(Census + "/labelKillName"));
		Assert.Equal("银币", game.Text(Census + "/censusItems0/labelName"));
		Assert.Equal("5000", game.Text(Census + "/censusItems0/labelNum"));
		Assert.Equal((money + 5000).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// its button: the war's rankings of the two countries
		game.Run("click " + Census + "/OnOperacion");
		Assert.Null(Host.Find(Census));
		Assert.Equal(game.Text("MainUI(Clone)/labelPlayerName"), game.Text(Reward + "/rankPlayers0/labelName"));
		Assert.Equal("1", game.Text(Reward + "/rankPlayers0/labelRank"));
		// the defender's: the garrison, the keeper first once he has beaten the player (in the battle's test)
		game.Run("click " + Reward + "/spriteBanner1");
		bool fought = game.Text(Reward + "/rankPlayers0/labelKill") != "0";
		Assert.Equal(fought ? "蜀军校尉" : "蜀军斥候", game.Text(Reward + "/rankPlayers0/labelName"));
		Assert.Equal(fought ? "蜀军斥候" : "蜀军校尉", game.Text(Reward + "/rankPlayers1/labelName"));
		// (its back button leaves the war map too, for the world map: the tests leave both open, as the
		// war map left by its back button does not come back alive on the next entry)
		CloseCountry();
	}

	[Fact]
	public void TheCampOffersTheSkillsAndRefusesOneBeyondTheMorale()
	{
		const string Skills = "CountryFightSkillViewer(Clone)";
		OpenWarMap();
		WalkTo(1);
		game.Run("click " + Map + "/transStronghold/point01", "click " + Map + "/transStronghold/point01/CountryStrongholdMenu(Clone)/functionButtons2");
		Assert.Equal("20", game.Text(Skills + "/itemGrid/CountryFightSkillItem(Clone)#1/labelFeatureValue"));
		Assert.Equal("10", game.Text(Skills + "/itemGrid/CountryFightSkillItem(Clone)#2/labelFeatureValue"));
		game.Run("click " + Skills + "/itemGrid/CountryFightSkillItem(Clone)#1/OnCheckSkill");
		Assert.Equal("火攻", game.Text(Skills + "/SkillDetail/labelFeatureName"));
		Assert.Equal("对据点内敌军造成伤害", game.Text(Skills + "/SkillDetail/labelDesc"));

		// the player's side has no morale yet
		game.Run("click " + Skills + "/itemGrid/CountryFightSkillItem(Clone)#2/OnSelection");
		Assert.Equal("技能所需士气值不够!", game.Text("MoveUpAlphaTip(Clone)/label"));
		game.Run("click " + Skills + "/OnBack");
		Assert.Null(Host.Find(Skills));
		CloseCountry();
	}

	/// <summary>The war map's inspire (request 96 type 2): its bonus shown, its price taken, refused once the gold is short.</summary>
	[Fact]
	public void TheWarsInspireAddsToTheAttackForGoldTillTheGoldIsShort()
	{
		const string Inspire = Map + "/FightMain/LabelInspire";
		OpenWarMap();
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		int bonus = int.Parse(System.Text.RegularExpressions.Regex.Match(game.Text(Inspire), "^鼓舞：攻击\\+(\\d+)%$").Groups[1].Value);
		// each inspire takes 50 gold and adds 10% to the attack, while the gold lasts
		for (; gold >= 50; gold -= 50, bonus += 10)
		{
			game.Run("click " + Map + "/FightMain/functionButtons0");
			Assert.Equal("鼓舞：攻击+" + (bonus + 10) + "%", game.Text(Inspire));
			Assert.Equal((gold - 50).ToString(), game.Text("MainUI(Clone)/labelGold"));
		}
		// then it is refused, and the bonus stays
		game.Run("click " + Map + "/FightMain/functionButtons0");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
		Assert.Equal("鼓舞：攻击+" + bonus + "%", game.Text(Inspire));
		CloseCountry();
	}
}
