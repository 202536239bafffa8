using Xunit;

// The generals' jobs from the main city, typed as the README says, against the server stand-in.
[Collection("SocketClient")]
public class GeneralsTests : IClassFixture<GameFixture>
{
	private const string Formation = "MatrixViewScript(Clone)";
	private readonly GameFixture game;

	public GeneralsTests(GameFixture game)
	{
		this.game = game;
	}

	private void OpenFormation()
	{
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#7");
	}

	[Fact]
	public void TheFormationListsTheGeneralsAndOpensAGeneralsDetails()
	{
		OpenFormation();
		Assert.Equal("刘备", game.Text(Formation + "/matrix0/GeneralListItem-0/labelName"));
		Assert.NotNull(game.Text("GeneralsListScript(Clone)/grid/GeneralListItem-a/labelName"));

		game.Run("click " + Formation + "/matrix0/GeneralListItem-0", "click " + Formation + "/OnGeneralAttribute");
		Assert.Equal("刘备", game.Text("GeneralAttributeViewScript(Clone)/labelName"));
		Assert.Equal("Lv.1", game.Text("GeneralAttributeViewScript(Clone)/labelLevel"));
		Assert.Equal("1000", game.Text("GeneralAttributeViewScript(Clone)/labelHp"));
		Assert.Equal("280", game.Text("GeneralAttributeViewScript(Clone)/labelFighting"));

		game.Run("click GeneralAttributeViewScript(Clone)/OnBack", "click " + Formation + "/OnBack");
		Assert.Null(game.Text(Formation + "/labelXG"));
	}

	[Fact]
	public void AGeneralPlacedInTheFormationIsKeptAndTheLastOneCannotLeaveIt()
	{
		OpenFormation();
		// the only general in the formation cannot leave it: the client's tip
		game.Run("click " + Formation + "/matrix0/GeneralListItem-0", "click " + Formation + "/OnArrage");
		Assert.Equal("最后一个武将不能下阵", game.Text(Formation + "/labelBZ/TipScript(Clone)/label"));
		Assert.Equal("刘备", game.Text(Formation + "/matrix0/GeneralListItem-0/labelName"));

		// a general dragged from the list into a cell is there when the formation opens again
		string moved = game.Text("GeneralsListScript(Clone)/grid/GeneralListItem-a/labelName");
		game.Run("drag GeneralsListScript(Clone)/grid/GeneralListItem-a " + Formation + "/matrix1", "click " + Formation + "/OnBack");
		OpenFormation();
		Assert.Equal(moved, game.Text(Formation + "/matrix1/GeneralListItem-1/labelName"));

		// and back into the list
		game.Run("drag " + Formation + "/matrix1/GeneralListItem-1 GeneralsListScript(Clone)", "click " + Formation + "/OnBack");
		OpenFormation();
		Assert.Null(game.Text(Formation + "/matrix1/GeneralListItem-1/labelName"));
		game.Run("click " + Formation + "/OnBack");
	}

	[Fact]
	public void ARetrainCostsItsPriceAndItsNewPointsAreKept()
	{
		// the formation's tab 培养 opens the retrain screen on the first general
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes1");
		const string culture = "CultureViewScript(Clone)";
		int power = int.Parse(game.Text(culture + "/clutrueAttribute/general_attribute0"));
		int gold = int.Parse(game.Text(culture + "/labelGold"));

		// a retrain for exploit, which a new player has none of: the server's warning
		game.Run("click " + culture + "/function0/buttonCulture");
		Assert.Equal("军功不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// for gold: new points shown, the price taken; kept, they are the general's
		game.Run("click " + culture + "/cultureType1/buttonGold", "click " + culture + "/function0/buttonCulture");
		Assert.Equal("" + (gold - 2), game.Text(culture + "/labelGold"));
		string added = game.Text(culture + "/clutrueAttribute/attribute_add0");
		Assert.StartsWith("+", added);
		game.Run("click " + culture + "/function1/buttonSave");
		Assert.Equal("" + (power + int.Parse(added)), game.Text(culture + "/clutrueAttribute/general_attribute0"));
		game.Run("click " + culture + "/OnBack");
	}

	[Fact]
	public void TheTrainingSitesOpenAndAGeneralTrainsBelowThePlayersLevelForItsSpeedUpsGold()
	{
		// the formation's tab 训练: the sites the server opened, one of them chosen
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes2");
		Assert.Equal("0", game.Text("TrainView(Clone)/labelExploit"));
		game.Run("click TrainView(Clone)/trainPositions0/TrainItemView(Clone)/OnActivate");
		Assert.Equal("[ffdb8b]收获经验：[-][ffb100]60", game.Text("TrainSelectView(Clone)/labelPrice"));

		// a general chosen shows the experience it lacks; at the player's level it may not train
		game.Run("click TrainSelectView(Clone)/generalListGroup/grid/GeneralListItem-a");
		string chosen = game.Text("TrainSelectView(Clone)/generalListGroup/grid/GeneralListItem-a/labelName");
		Assert.Equal(chosen + "[ffd88b]升级还需经验：[00ff00]100[-]", game.Text("TrainSelectView(Clone)/labelGeneralExp"));
		game.Run("click TrainSelectView(Clone)/objXunLianButton/buttonTrain");
		Assert.Equal("该武将已达等级上限无法训练", game.Text("MoveUpAlphaTip(Clone)/label"));
		game.Run("click TrainSelectView(Clone)/OnBack", "click TrainView(Clone)/OnBack");

		// the holy water's experience takes the player to level 2: the general trains, and its speed-up costs gold
		game.Run("click MainViewScript(Clone)/buildings/buildings4", "click BuildInfoViewScript(Clone)/functions0",
			"click CureWaterViewScript(Clone)/buttonTake", "click LevelUpView(Clone)/OnClose", "click CureWaterViewScript(Clone)/OnBack");
		Assert.Equal("2", game.Text("MainUI(Clone)/labelPlayerLevel"));
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes2",
			"click TrainView(Clone)/trainPositions0/TrainItemView(Clone)/OnActivate",
			"click TrainSelectView(Clone)/generalListGroup/grid/GeneralListItem-a", "click TrainSelectView(Clone)/objXunLianButton/buttonTrain");
		Assert.StartsWith("59:", game.Text("TrainView(Clone)/trainPositions0/TrainItemView(Clone)/cdGroup/labelCd"));
		int gold = int.Parse(game.Text("TrainView(Clone)/labelGold"));
		game.Run("click TrainView(Clone)/trainPositions0/TrainItemView(Clone)/cdGroup/buttonSpeedUp");
		Assert.Equal((gold - 5).ToString(), game.Text("TrainView(Clone)/labelGold"));
		Assert.Null(Host.Find("TrainView(Clone)/trainPositions0/TrainItemView(Clone)/cdGroup/labelCd"));

		// trained again, then taken out before his time: the site is free
		game.Run("click TrainView(Clone)/trainPositions0/TrainItemView(Clone)/OnActivate",
			"click TrainSelectView(Clone)/generalListGroup/grid/GeneralListItem-a", "click TrainSelectView(Clone)/objXunLianButton/buttonTrain");
		Assert.NotNull(Host.Find("TrainView(Clone)/trainPositions0/TrainItemView(Clone)/cdGroup/labelCd"));
		game.Run("click TrainView(Clone)/trainPositions0/TrainItemView(Clone)/generalGroup/buttonStop");
		Assert.Null(Host.Find("TrainView(Clone)/trainPositions0/TrainItemView(Clone)/cdGroup/labelCd"));
		Assert.Null(Host.Find("TrainView(Clone)/trainPositions0/TrainItemView(Clone)/generalGroup"));
		game.Run("click TrainView(Clone)/OnBack");
	}

	/// <summary>On the training grounds a better manual costs gold (the best one at once costs more), a locked site
	/// opens for gold only after the one before it, and a site's next level costs silver.</summary>
	[Fact]
	public void TrainingManualsSitesAndLevelsAreBoughtAndALockedSiteOpensOnlyAfterTheOneBeforeIt()
	{
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes2");
		const string site = "TrainView(Clone)/trainPositions";
		const string select = "TrainSelectView(Clone)/";
		int gold = int.Parse(game.Text("TrainView(Clone)/labelGold"));
		game.Run("click " + site + "1/TrainItemView(Clone)/OnActivate");
		Assert.Equal("5元宝", game.Text(select + "labelGold"));
		game.Run("click " + select + "buttonAdvance");
		Assert.Equal("[ffdb8b]当前练兵操典：[-]中级", game.Text(select + "labelName"));
		Assert.Equal("[ffdb8b]收获经验：[-][ffb100]80", game.Text(select + "labelPrice"));
		game.Run("click " + select + "btnOneKey");
		Assert.Equal("[ffdb8b]当前练兵操典：[-]神级", game.Text(select + "labelName"));
		Assert.Null(Host.Find(select + "btnOneKey"));
		Assert.Equal((gold - 20).ToString(), game.Text("TrainView(Clone)/labelGold"));
		game.Run("click " + select + "OnBack");

		// the third site before the second: refused; the second opens for gold
		game.Run("click " + site + "3/TrainItemView(Clone)/closeGroup/buttonOpen");
		Assert.Equal("请先开启前一个训练位", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click " + site + "2/TrainItemView(Clone)/closeGroup/buttonOpen");
		Assert.NotNull(Host.Find(site + "2/TrainItemView(Clone)/openGroup"));
		Assert.Equal((gold - 40).ToString(), game.Text("TrainView(Clone)/labelGold"));

		// a site's next level for silver
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click TrainView(Clone)/OnUpgrade");
		Assert.Equal("[00ff00]1[-]级升[ff0000]2[-]级", game.Text(site + "1/TrainItemView(Clone)/upgradeGroup/labelUpgradeDesc"));
		game.Run("click " + site + "1/TrainItemView(Clone)/upgradeGroup/buttonUpgrade");
		Assert.Equal((money - 2000).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.Equal("10148", Host.Find(site + "1/TrainItemView(Clone)/spriteBuilding").GetComponent<UISprite>().spriteName);
		Assert.Null(Host.Find(site + "1/TrainItemView(Clone)/upgradeGroup"));
		game.Run("click TrainView(Clone)/OnBack");
	}

	[Fact]
	public void AGeneralTakesTheNextRankWhenItsAttributeReachesIt()
	{
		// the formation's tab 觐见, on the first general: its attribute against the next rank's
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes3");
		const string investiture = "InvestitureViewSript(Clone)";
		Assert.Equal("武力", game.Text(investiture + "/labelAttributeYou"));
		Assert.Equal("偏将", game.Text(investiture + "/nextInvestiture/labelInvestiture"));

		game.Run("click " + investiture + "/buttonPromote");
		Assert.Equal("偏将", game.Text(investiture + "/currentInvestiture/labelInvestiture"));
		Assert.Equal("裨将", game.Text(investiture + "/nextInvestiture/labelInvestiture"));

		// the next rank asks for more than the general has: the server's warning
		game.Run("click " + investiture + "/buttonPromote");
		Assert.Equal("属性未达到要求", game.Dialog());
		Assert.Equal("偏将", game.Text(investiture + "/currentInvestiture/labelInvestiture"));
		game.Run("click MessageViewScript(Clone)/OnBack");

		// its retrain button opens the retrain screen on the same general
		game.Run("click " + investiture + "/buttonCulture");
		Assert.Equal("刘备", game.Text("CultureViewScript(Clone)/clutrueAttribute/transGeneral/GeneralListItem-0/labelName"));
		game.Run("click CultureViewScript(Clone)/OnBack", "click " + investiture + "/OnBack");
	}

	/// <summary>On the recruit screen: new cards for gold, turned and shuffled, one of them turned up.</summary>
	private void TurnUpACard()
	{
		const string recruit = "GeneralRecruitViewScript(Clone)";
		game.Run("click " + recruit + "/mCheckYunBao", "click " + recruit + "/buttonUpdate");
		Host.RunUntil(() => false, 1f);
		game.Run("click " + recruit + "/buttonRecruit");
		Host.RunUntil(() => false, 3f);
		game.Run("click " + recruit + "/grid/GeneralRecruitItemScript(Clone)/OnSelectionGeneral");
	}

	[Fact]
	public void ARecruitedGeneralJoinsTheListForItsPrice()
	{
		// the formation's tab 点将: the candidates, face up
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes4");
		const string recruit = "GeneralRecruitViewScript(Clone)";
		Host.RunUntil(() => false, 1f);
		int team = int.Parse(game.Text(recruit + "/labelTeamNum").Split('/')[0]);
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		Assert.NotEqual("", game.Text(recruit + "/grid/GeneralRecruitItemScript(Clone)/labelGeneralName"));

		// new candidates for jade, which a new player has none of: the server's warning
		game.Run("click " + recruit + "/buttonUpdate");
		Assert.Equal("玉石不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// new cards for gold; they turn and shuffle, one is turned up; it joins for its price
		TurnUpACard();
		game.Run("click " + recruit + "/grid/GeneralRecruitItemScript(Clone)/objFunctionButtons/buttonRecruit");
		Assert.Equal((team + 1) + " / 5", game.Text(recruit + "/labelTeamNum"));
		Assert.Equal("" + (money - 1000), game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + recruit + "/OnBack");
	}

	[Fact]
	public void AGeneralSentAwayGivesGeneralSoulsThatTheExchangeTakesAndADismissedOneLeaves()
	{
		// on the recruit tab, a card turned up is sent away: general souls
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes4");
		const string recruit = "GeneralRecruitViewScript(Clone)";
		Host.RunUntil(() => false, 1f);
		TurnUpACard();
		game.Run("click " + recruit + "/grid/GeneralRecruitItemScript(Clone)/objFunctionButtons/buttonDismiss");

		// the exchange screen: its generals for general souls
		game.Run("click " + recruit + "/buttonExchange");
		const string exchange = "RecruitViewScript(Clone)";
		const string offer = exchange + "/grid/RecruitListViewScript(Clone)/grid/RecruitItemViewScript(Clone)";
		Assert.Equal("典韦", game.Text(offer + "/labelName"));
		int team = int.Parse(game.Text(exchange + "/labelGroupInfo").Split('/')[0]);
		game.Run("click " + offer + "/ubeRecruit");
		Assert.Equal((team + 1) + "/5", game.Text(exchange + "/labelGroupInfo"));
		Assert.Equal("0", game.Text(exchange + "/labelPrestige"));

		// once more: the player has it already
		game.Run("click " + offer + "/ubeRecruit");
		Assert.Equal("已有这个武将", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click " + exchange + "/OnBack");

		// in the formation, a general out of it is dismissed
		OpenFormation();
		game.Run("click GeneralsListScript(Clone)/grid/GeneralListItem-a");
		Assert.Equal("解雇", game.Text(Formation + "/labelArrage"));
		string name = game.Text(Formation + "/labelGeneralName");
		game.Run("click " + Formation + "/OnArrage");
		Assert.NotEqual(name, game.Text("GeneralsListScript(Clone)/grid/GeneralListItem-a/labelName"));
		game.Run("click " + Formation + "/OnBack");
	}

	[Fact]
	public void AGeneralsNextTrialAsksForFeatsThatANewPlayerLacks()
	{
		// the formation's tab 试炼, a general chosen: its next trial and the feats it asks for
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes5");
		const string trial = "ShiLianViewScript(Clone)";
		game.Run("click " + trial + "/gls/grid/GeneralListItem-0");
		Assert.Equal("初级试炼", game.Text(trial + "/ShiLianParnt/ShiLianItemScript(Clone)/labelName"));
		Assert.Equal("10", game.Text(trial + "/labelShiLianInfo"));

		// without feats the client points at where to get them, and that opens the challenge screen
		game.Run("click " + trial + "/buttonShiLian");
		Assert.NotNull(Host.Find(trial + "/buttonGetFeat/GuideHightLight(Clone)"));
		game.Run("click " + trial + "/buttonGetFeat");
		Assert.NotNull(Host.Find("ChallengleViewScript(Clone)"));
		game.Run("click ChallengleViewScript(Clone)/OnBack", "click " + trial + "/OnBack");

		// the feats that the dice win pay for the trial: the general passes it, the next one shows
		game.Run("click MainUI(Clone)/leftButtons2", "click TouZiViewScript(Clone)/OnReleaseTouZi");
		Assert.True(Host.RunUntil(() => (game.Text("TouZiViewScript(Clone)/labelJiangLi1") ?? "").StartsWith("铜钱+"), 10f), GameFixture.Screen());
		game.Run("click TouZiViewScript(Clone)/buttonGetAward", "click TouZiViewScript(Clone)/OnBack");
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes5");
		game.Run("click " + trial + "/gls/grid/GeneralListItem-0", "click " + trial + "/buttonShiLian");
		Assert.True(Host.RunUntil(() => game.Text(trial + "/ShiLianParnt/nextS/labelName") == "中级试炼", 10f), GameFixture.Screen());
		Assert.Equal("初级试炼", game.Text(trial + "/ShiLianParnt/ShiLianItemScript(Clone)/labelName"));
		game.Run("click " + trial + "/OnBack");
	}

	[Fact]
	public void AnInheritancePassesTheGiversPointsOnToTheGeneralChosen()
	{
		// from the bag, its general gives; without a receiver chosen, the server's warning
		game.Run("click MainUI(Clone)/bottomButtons0", "click PackageViewScript(Clone)/ChuanCheng");
		const string inherit = "InheritanceViewScript(Clone)";
		game.Run("click " + inherit + "/buttonInheritance");
		Assert.Equal("请先选择被传承武将", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");

		// a receiver chosen: its power before and after (40% of the giver's) ...
		game.Run("click " + inherit + "/ComponentParents1/GeneralsListScript(Clone)/grid/GeneralListItem-a");
		Assert.Equal("40%", game.Text(inherit + "/labelSider"));
		int before = int.Parse(game.Text(inherit + "/iGeneralB/labelGeneralAttributs_old1"));
		int after = int.Parse(game.Text(inherit + "/iGeneralB/labelGeneralAttributs_new1"));
		Assert.Equal(before + int.Parse(game.Text(inherit + "/iGeneralA/labelGeneralAttributs_old1")) * 40 / 100, after);

		// ... which it has once inherited
		game.Run("click " + inherit + "/buttonInheritance");
		Assert.Equal("" + after, game.Text(inherit + "/iGeneralB/labelGeneralAttributs_old1"));
		game.Run("click " + inherit + "/OnBack");
	}

	/// <summary>The training's spurt: its screen shows the exploit it costs and the server's spurt wait (none
	/// running); a new player's spurt is refused for want of exploit. (A spurt takes the team battle's exploit:
	/// too slow here; the clearing of a wait for gold is tested with the build queue and the arena.)</summary>
	[Fact]
	public void ASpurtShowsItsPriceAndWaitAndAsksForExploitThatANewPlayerLacks()
	{
		OpenFormation();
		game.Run("click " + Formation + "/ComponentParents1/FrameWorkViewScript(Clone)/navipanes2", "click TrainView(Clone)/OnSpurt");
		const string spurt = "TrainSquartView(Clone)/";
		Assert.Equal("花费军功10", game.Text(spurt + "labelCostExploit"));
		Assert.Equal("00:00", game.Text(spurt + "labelCdTime"));
		game.Run("click " + spurt + "gls/grid/GeneralListItem-0", "click " + spurt + "OnSpurt");
		Assert.Equal("军功不足", game.Text(spurt + "tip/TipScript(Clone)/label"));
		Assert.Equal("0", game.Text(spurt + "labelExploit"));
		game.Run("click " + spurt + "OnBack", "click TrainView(Clone)/OnBack");
	}
}
