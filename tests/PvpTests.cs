using UnityEngine;
using Xunit;

// The PvP jobs through the host as the user types them, from the main city of the class's
// game: the arena, leaderboards, viewing a player, the kings war, the cross-server tournament, the GVG battlefield.
[Collection("SocketClient")]
public class PvpTests : IClassFixture<GameFixture>
{
	private const string Board = "StandingViewScript(Clone)/gridRankListDetail/StandingRankDetailItem(Clone)#";
	private readonly GameFixture game;

	public PvpTests(GameFixture game)
	{
		this.game = game;
		if (Host.Find("AnnouncementViewer2(Clone)") != null)
		{
			game.Run("click AnnouncementViewer2(Clone)/OnBack");
		}
	}

	/// <summary>Opens the function menu and clicks its entry of the function table's event (its place follows the table).</summary>
	private void Function(int keyEvent)
	{
		game.Run("click MainViewScript(Clone)/OnFunctionList");
		Transform table = Host.Find("FunctionListViewScript2(Clone)/table").transform;
		for (int i = 0; i < table.childCount; i++)
		{
			if (table.GetChild(i).GetComponent<UIButtonEventScript>().keyEvent == keyEvent)
			{
				game.Run("click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#" + (i + 1));
				return;
			}
		}
		Assert.Fail("no function " + keyEvent + GameFixture.Screen());
	}

	/// <summary>Opens the cross-server tournament: its row of the activity list (the first).</summary>
	private void CrossWar()
	{
		game.Run("click MainUI(Clone)/rightButtons1", "click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)#1/OnSend");
	}

	[Fact]
	public void ArenaShowsTheRanksAroundThePlayerAndAChallengeMovesHimThenWaitsOrIsClearedForGold()
	{
		const string arena = "ArenaViewScript(Clone)/";
		game.Run("click MainViewScript(Clone)/OnBiWu");
		// the new player joins last (rank 7): the five ranks up to his
		Assert.Equal("7", game.Text(arena + "labelPlayerRank"));
		Assert.Equal("5", game.Text(arena + "labelPlayerFightNum"));
		Assert.Equal("张飞", game.Text(arena + "grid/9997/labelName"));
		Assert.Equal("华雄", game.Text(arena + "grid/9994/labelName"));
		Assert.Equal("7", game.Text(arena + "grid/9993/labelRank"));

		// himself: the script's own check
		game.Run("click " + arena + "grid/9993/OnPressFight");
		Assert.Equal("不能挑战自己", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Equal("5", game.Text(arena + "labelPlayerFightNum"));

		// 华雄 (rank 6) is no stronger: a challenge used, the fight won, and the heroes' list
		// has the player in his place
		game.Run("click " + arena + "grid/9994/OnPressFight");
		Assert.Equal("4", game.Text(arena + "labelPlayerFightNum"));
		Assert.Equal("华雄", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult", "click FightResultOperationScript(Clone)/OnBack");
		Assert.Null(Host.Find("FightQueueScript(Clone)"));
		game.Run("click " + arena + "OnHeroesList");
		Assert.Equal("华雄", game.Text("ArenaHeroesScript(Clone)/grid/HeroesInfoScript(Clone)#7/labelName"));
		Assert.Equal("6", game.Text("ArenaHeroesScript(Clone)/grid/HeroesInfoScript(Clone)#6/labelRank"));
		game.Run("click ArenaHeroesScript(Clone)/OnBack");

		// one more challenge for 10 gold
		game.Run("click " + arena + "OnNum");
		Assert.Equal("5", game.Text(arena + "labelPlayerFightNum"));
		Assert.Equal("90", game.Text(arena + "labelPlayerGold"));

		// the challenge started the arena's wait: no other challenge meanwhile; cleared for gold (a gold for each 10 s left)
		Assert.StartsWith("00:", game.Text(arena + "CDItem/labelTime"));
		game.Run("click " + arena + "grid/9995/OnPressFight");
		Assert.Equal("竞技冷却中，请稍候", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click " + arena + "CDItem/OnDisableCD");
		Assert.Equal("可挑战", game.Text(arena + "CDItem/labelTime"));
		Assert.InRange(int.Parse(game.Text(arena + "labelPlayerGold")), 87, 89);
		Assert.Equal("5", game.Text(arena + "labelPlayerFightNum"));

		// a rival's generals
		game.Run("click " + arena + "grid/9997/OnPressGeneralInfo");
		Assert.Equal("张飞", game.Text("PlayerViewer(Clone)/info/labelPlayerName"));
		game.Run("click PlayerViewer(Clone)/OnBack", "click " + arena + "OnBack");
	}

	[Fact]
	public void LeaderboardsListTheBoardsAndABoardItsPlayers()
	{
		Function(80047);
		Assert.Equal("等级榜", game.Text("StandingViewScript(Clone)/gridRank/StandingItem(Clone)#1/labelRankName"));
		Assert.Equal("战力榜", game.Text("StandingViewScript(Clone)/gridRank/StandingItem(Clone)#2/labelRankName"));

		// by level: the highest first, the new player (level 1) sixth (before 华雄, level 1 and weaker)
		game.Run("click StandingItem(Clone)#1/checkBox");
		Assert.Equal("等级", game.Text("StandingViewScript(Clone)/labelRank"));
		Assert.Equal("关羽", game.Text(Board + "1/labelRanks2"));
		Assert.Equal("40", game.Text(Board + "1/labelRanks1"));
		Assert.Equal("7", game.Text(Board + "7/labelRanks0"));
		Assert.Equal("1", game.Text(Board + "6/labelRanks1"));
		Assert.Equal(game.Text("MainUI(Clone)/labelPlayerName"), game.Text(Board + "6/labelRanks2"));

		// by fighting power: the numbers go down the board
		game.Run("click StandingItem(Clone)#2/checkBox");
		Assert.Equal("战力", game.Text("StandingViewScript(Clone)/labelRank"));
		Assert.True(int.Parse(game.Text(Board + "1/labelRanks1")) >= int.Parse(game.Text(Board + "2/labelRanks1")));

		// the player's own row opens no view of him (the script's own check)
		game.Run("click StandingItem(Clone)#1/checkBox", "click " + Board + "6/OnSelection");
		Assert.Null(Host.Find("PlayerViewer(Clone)"));
		game.Run("click StandingViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("StandingViewScript(Clone)"));
	}

	[Fact]
	public void APlayerOfTheLeaderboardIsViewedAndFollowed()
	{
		Function(80047);
		game.Run("click StandingItem(Clone)#1/checkBox");
		// 赵云 (second by level) is followed already: the button says so and sends nothing
		game.Run("click " + Board + "2/OnSelection");
		Assert.Equal("赵云", game.Text("PlayerViewer(Clone)/info/labelPlayerName"));
		Assert.Equal("Lv.30", game.Text("PlayerViewer(Clone)/info/labelPlayerLevel"));
		Assert.Equal("赵云", game.Text("PlayerViewer(Clone)/grid/GeneralListItem-0/labelName"));
		Assert.Equal("Lv.30", game.Text("PlayerViewer(Clone)/detail/generalAttribute/labelLevel"));
		Assert.Equal("已关注", game.Text("PlayerViewer(Clone)/info/labelGuanZhu"));
		game.Run("click PlayerViewer(Clone)/OnBack");

		// 貂蝉 (third) is not: following her turns the button
		game.Run("click " + Board + "3/OnSelection");
		Assert.Equal("貂蝉", game.Text("PlayerViewer(Clone)/labelPlayerName"));
		Assert.NotEqual("已关注", game.Text("PlayerViewer(Clone)/info/labelGuanZhu"));
		game.Run("click PlayerViewer(Clone)/info/buttonGuanzhu");
		Assert.Equal("已关注", game.Text("PlayerViewer(Clone)/info/labelGuanZhu"));
		game.Run("click PlayerViewer(Clone)/OnBack", "click StandingViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("PlayerViewer(Clone)"));
		Assert.Null(Host.Find("StandingViewScript(Clone)"));
	}

	[Fact]
	public void APlayersGeneralShowsItsStarAndThePlayersAndTheirGeneralsAreCompared()
	{
		Function(80047);
		game.Run("click StandingItem(Clone)#1/checkBox", "click " + Board + "3/OnSelection");
		Assert.Equal("貂蝉", game.Text("PlayerViewer(Clone)/labelPlayerName"));
		// the star card's tab: her general's star (level 25 wears the third)
		game.Run("click PlayerViewer(Clone)/tab2");
		Assert.Equal("3", Host.Find("PlayerViewer(Clone)/GeneralJunPai(Clone)/transGeneralStar/GeneralStarItem(Clone)/spriteIcon").GetComponent<UISprite>().spriteName);
		Assert.Equal("+60", game.Text("PlayerViewer(Clone)/GeneralJunPai(Clone)/generalAttribute1"));

		// the comparison's tab: the two players, then their generals side by side
		const string compare = "PlayerViewer(Clone)/GeneralDuiBi(Clone)/";
		game.Run("click PlayerViewer(Clone)/tab3");
		Assert.Equal(game.Text("MainUI(Clone)/labelPlayerName"), game.Text(compare + "mView1Labels0"));
		Assert.Equal("貂蝉", game.Text(compare + "mView1Labels3"));
		Assert.Equal("7000", game.Text(compare + "mView1Labels4"));
		game.Run("click " + compare + "mViews0/mBtnGotoView2");
		Assert.Equal("貂蝉", game.Text(compare + "mViews1/mGeneralGrid/GeneralDuiBiItem(Clone)/TargetName"));
		Assert.Equal("25", game.Text(compare + "mViews1/mGeneralGrid/GeneralDuiBiItem(Clone)/TargetLV"));
		Assert.False(string.IsNullOrEmpty(game.Text(compare + "mViews1/mGeneralGrid/GeneralDuiBiItem(Clone)/SourceName")));
		// one pair in detail: both generals' stars
		game.Run("click " + compare + "mViews1/mGeneralGrid/GeneralDuiBiItem(Clone)/mBtnDetails");
		Assert.NotNull(Host.Find(compare + "mViews2"));
		Assert.Equal("10210", Host.Find(compare + "playerTargetStar0").GetComponent<UISprite>().spriteName);
		Assert.Equal("10209", Host.Find(compare + "playerSourceStar4").GetComponent<UISprite>().spriteName);

		game.Run("click PlayerViewer(Clone)/OnBack", "click StandingViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("PlayerViewer(Clone)"));
		Assert.Null(Host.Find("StandingViewScript(Clone)"));
	}

	[Fact]
	public void KingsWarSignUpRoundsChampionBetAndHistory()
	{
		Function(80033);
		Assert.Equal("第3届王者争霸", game.Text("KingSignUpViewScript(Clone)/labelTitle"));
		Assert.Equal("报名中", game.Text("KingSignUpViewScript(Clone)/labelState"));
		game.Run("click KingSignUpViewScript(Clone)/buttonSignUp");
		Assert.Equal("已报名", game.Text("KingSignUpViewScript(Clone)/labelState"));
		// the field is full: the round of 8, the strongest first, the player among them
		Assert.Equal("8强", game.Text("KingWarRankViewScript(Clone)/labelRound"));
		Assert.StartsWith("关羽\n赵云", game.Text("KingWarRankViewScript(Clone)/labelPlayers"));
		Assert.Equal(8, game.Text("KingWarRankViewScript(Clone)/labelPlayers").Split('\n').Length);
		Assert.Contains(game.Text("MainUI(Clone)/labelPlayerName"), game.Text("KingWarRankViewScript(Clone)/labelPlayers"));

		// the round's fights, then the next round's (the stronger side went through)
		game.Run("click KingWarRankViewScript(Clone)/buttonInfo");
		Assert.StartsWith("8强第1场 关羽 VS 华雄", game.Text("KingWarInfoViewScript(Clone)/labelFights"));
		game.Run("click KingWarInfoViewScript(Clone)/tab4");
		Assert.StartsWith("4强第1场 关羽 VS 张飞", game.Text("KingWarInfoViewScript(Clone)/labelFights"));

		// the final, and with it the champion's board: a salute gives silver, a second one is refused
		game.Run("click KingWarInfoViewScript(Clone)/tab5");
		Assert.Equal("决赛第1场 关羽 VS 赵云", game.Text("KingWarInfoViewScript(Clone)/labelFights"));
		Assert.Equal("关羽", game.Text("KingChampionViewScript(Clone)/labelChampionName"));
		Assert.Equal("赵云", game.Text("KingChampionViewScript(Clone)/labelRunnerUpName"));
		long silver = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click KingChampionViewScript(Clone)/buttonMB");
		Assert.Equal("已膜拜", game.Text("KingChampionViewScript(Clone)/labelButton"));
		Assert.Equal(silver + 100, long.Parse(game.Text("MainUI(Clone)/labelMoney")));
		game.Run("click KingChampionViewScript(Clone)/buttonMB");
		Assert.Equal("今日已膜拜", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click KingChampionViewScript(Clone)/OnBack", "click KingWarInfoViewScript(Clone)/OnBack");

		// the player's own fight (with 赵云, 8400 against his 280), played again
		game.Run("click KingWarRankViewScript(Clone)/buttonFightLog");
		Assert.Equal("赵云 VS " + game.Text("MainUI(Clone)/labelPlayerName"), game.Text("KingWarFightLogViewScript(Clone)/grid/KingItemFightLogScript(Clone)/LabelDuiShou"));
		game.Run("click KingWarFightLogViewScript(Clone)/grid/KingItemFightLogScript(Clone)/buttonCheckFight");
		Assert.Equal("赵云", game.Text("FightQueueScript(Clone)/targetLabel"));
		Assert.Equal("8400", game.Text("FightQueueScript(Clone)/labelFightCapacity_Enemy"));
		game.Run("click FightQueueScript(Clone)/OnResult", "click FightResultOperationScript(Clone)/OnBack");
		game.Run("click KingWarFightLogViewScript(Clone)/OnBack");

		// a bet: more silver than the player has is refused, then 500 on 关羽 are taken
		game.Run("click KingWarRankViewScript(Clone)/buttonBet");
		Assert.Equal("未押注", game.Text("KingWarBetViewScript(Clone)/labelBet"));
		string money = game.Text("MainUI(Clone)/labelMoney");
		game.Run("input KingWarBetViewScript(Clone)/inputMoney 99999999", "click KingWarBetViewScript(Clone)/buttonBet1");
		Assert.Equal("银币不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");
		game.Run("input KingWarBetViewScript(Clone)/inputMoney 500", "click KingWarBetViewScript(Clone)/buttonBet1");
		Assert.Equal("已押注关羽：500", game.Text("KingWarBetViewScript(Clone)/labelBet"));
		Assert.Equal(long.Parse(money) - 500, long.Parse(game.Text("MainUI(Clone)/labelMoney")));
		game.Run("click KingWarBetViewScript(Clone)/OnBack");

		game.Run("click KingWarRankViewScript(Clone)/buttonHistory");
		Assert.Equal("2:赵云\n1:关羽", game.Text("KingHistoryViewScript(Clone)/labelHistory"));
		game.Run("click KingHistoryViewScript(Clone)/OnBack", "click KingWarRankViewScript(Clone)/OnBack", "click KingSignUpViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("KingSignUpViewScript(Clone)"));
	}

	// The bracket opens once the weed-out is over, so one test takes the weed-out and the bracket.
	[Fact]
	public void CrossServerTournamentFromSignUpThroughTheWeedOutToTheBracket()
	{
		const string war1 = "CrossServerWar1ViewScript(Clone)/";
		const string war2 = "CrossServerWar2ViewScript(Clone)/";
		const string row = war1 + "mGrid/CSKuaFuPlayerInfoItem(Clone)#2/";
		const string table = "BattleCrossFightTableViewScript(Clone)/";
		const string pair = table + "BattleCrossFightTableListScript(Clone)/battlePlayers0/";
		string me = game.Text("MainUI(Clone)/labelPlayerName");
		CrossWar();
		Assert.Equal("关羽", game.Text(war1 + "mGrid/CSKuaFuPlayerInfoItem(Clone)#1/mPlayerName"));
		Assert.StartsWith("距离跨服战开战还有", game.Text(war1 + "mLblTaoTaiTime"));

		// a cheer counts; a second one for the same player is refused
		game.Run("click " + row + "mBtnCheer");
		Assert.Equal("1", game.Text(row + "mSupportNum"));
		game.Run("click " + row + "mBtnCheer");
		Assert.Equal("今日已为该玩家助威", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// signed up, the weed-out has begun: three foes, the weakest first
		game.Run("click " + war1 + "mBtnApply", "click " + war1 + "OnBack");
		CrossWar();
		Assert.Equal("跨服战已开启，报名的主公们可以点击参战。", game.Text(war1 + "mLblTaoTaiTime"));
		game.Run("click " + war1 + "mBtnApply");
		Assert.Null(Host.Find("CrossServerWar1ViewScript(Clone)"));
		Assert.Equal("华雄", game.Text(war2 + "mPlayerItems0/mLblPlayerName"));
		Assert.Equal("张飞", game.Text(war2 + "mPlayerItems2/mLblPlayerName"));
		Assert.Equal("[" + game.Text("MainUI(Clone)/labelPlayerFightPower") + "]", "[" + game.Text(war2 + "mLblZhanli") + "]");
		Assert.Equal("1", game.Text(war2 + "mLblSurplusNum"));

		// a round in the places' order: 华雄 (first, 8) beaten, the stronger two not; taken, it counts
		game.Run("click " + war2 + "mBtnReady", "click " + war2 + "mBtnAttack", "click " + war2 + "mBtnMoveFight",
			"click " + war2 + "mBtnConfirm");
		Assert.Equal("8", game.Text(war2 + "mLblScore"));
		Assert.Equal("0", game.Text(war2 + "mLblSurplusNum"));
		game.Run("click " + war2 + "mBtnLookFightDetails");
		Assert.Equal("胜", game.Text("CrossServerWar6ViewScript(Clone)/mCSResultItems0/mLblResult"));
		Assert.Equal("败", game.Text("CrossServerWar6ViewScript(Clone)/mCSResultItems2/mLblResult"));
		game.Run("click CrossServerWar6ViewScript(Clone)/mBtnBack");

		// the score ranking: the player's score and the round's record
		game.Run("click " + war2 + "mBtnScoreList");
		Assert.Equal("8", game.Text("CrossServerWar4ViewScript(Clone)/mSelfInfo2"));
		// asked again, the ranking keeps its seven rows
		game.Run("click " + war2 + "mBtnScoreList");
		Assert.NotNull(Host.Find("CrossServerWar4ViewScript(Clone)/mDragScoreList/mGriScoreList/CSkuaFuPlayerGradeItem(Clone)#7"));
		Assert.Null(Host.Find("CrossServerWar4ViewScript(Clone)/mDragScoreList/mGriScoreList/CSkuaFuPlayerGradeItem(Clone)#8"));
		game.Run("click CrossServerWar4ViewScript(Clone)/mBtnRecordView");
		Assert.StartsWith("第1轮，军需+8\n      偷袭守军  华雄  大营成功", game.Text("CrossServerWar4ViewScript(Clone)/mDragResultList/mGriResultList/CSKuaFuPlayerResultItem(Clone)/mLbl"));
		game.Run("click CrossServerWar4ViewScript(Clone)/mBtnBack");

		// no fight is left for the next round
		game.Run("click " + war2 + "mBtnNext");
		Assert.Equal("今日挑战次数已用完", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click " + war2 + "mBtnBack");
		Assert.Null(Host.Find("CrossServerWar2ViewScript(Clone)"));

		// the bracket: the player (8) against the best, 关羽; his own name opens no view of him
		CrossWar();
		game.Run("click " + war1 + "mBtnApply");
		Assert.Equal("4强赛", game.Text(table + "labelBattleTitle"));
		Assert.Equal("关羽", game.Text(pair + "labelPlayerName"));
		Assert.Equal(me, game.Text(pair + "labelTargetName"));
		game.Run("click " + pair + "buttonTarget");
		Assert.Null(Host.Find("PlayerViewer(Clone)"));
		game.Run("click " + pair + "buttonPlayer");
		Assert.Equal("关羽", game.Text("PlayerViewer(Clone)/info/labelPlayerName"));
		game.Run("click PlayerViewer(Clone)/OnBack");

		// the player's fights: the weed-out's three and the bracket's, lost to 关羽 (8400 against his 280)
		game.Run("click " + table + "btnFightLogSelf");
		Assert.Equal("1", game.Text("BattleCrossRecordSelfScript(Clone)/winNum"));
		Assert.Equal("关羽 VS  " + me, game.Text("BattleCrossRecordSelfScript(Clone)/grid/BattleCrossRecordSelfItemTop(Clone)#4/labelUserName"));
		Assert.Equal("负", game.Text("BattleCrossRecordSelfScript(Clone)/grid/BattleCrossRecordSelfItemTop(Clone)#4/labelResult"));
		// its help, over the bracket
		game.Run("click BattleCrossRecordSelfScript(Clone)/OnHelp");
		Assert.Equal("列出王者之战中的每场对战与胜负。", game.Text("HelpViewer(Clone)/labelHelp"));
		game.Run("click HelpViewer(Clone)/OnBack", "click BattleCrossRecordSelfScript(Clone)/btnBack");

		// the pairing's fight played again, then back to the bracket
		game.Run("click " + pair + "buttonBet");
		Assert.Equal("关羽", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult", "click FightResultOperationScript(Clone)/OnBack", "click " + table + "buttonExit");
		Assert.Null(Host.Find("FightQueueScript(Clone)"));
		Assert.Null(Host.Find("BattleCrossFightTableViewScript(Clone)"));
	}

	[Fact]
	public void GvgBattlefieldTakesSoldiersAndSkills()
	{
		const string gvg = "GvgSceneView(Clone)/";
		Function(60084);
		// the defenders' three units, the points even
		Assert.Equal("3", game.Text(gvg + "GvgPlayer(Clone)#3/labelName"));
		Assert.Equal("0", game.Text(gvg + "labelAttackerScore"));

		// a horseman into the first row: he beats its defender (200) and stands in the row; a point
		game.Run("click " + gvg + "parentSoliderList/solider1/OnSelectSolider", "click " + gvg + "cells7/OnSelectCell");
		Assert.Equal("1", game.Text(gvg + "labelAttackerScore"));
		Assert.Equal("4", game.Text(gvg + "GvgPlayer(Clone)#3/labelName"));
		// the next soldier waits for the cooldown (the script's own check)
		game.Run("click " + gvg + "cells57/OnSelectCell");
		Assert.Null(Host.Find(gvg + "GvgPlayer(Clone)#4"));

		// a skill on the empty first row is refused; on the third it takes half the defender's life
		game.Run("click " + gvg + "skills0/OnSelecSkill", "click " + gvg + "cells12/OnSelectCell");
		Assert.Equal("该处没有敌军", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click " + gvg + "skills1/OnSelecSkill", "click " + gvg + "cells112/OnSelectCell");
		Assert.Equal(0.5f, Host.Find(gvg + "GvgPlayer(Clone)#2/sliderHp").GetComponent<UISlider>().sliderValue);
		game.Run("click " + gvg + "OnBack");
		Assert.Null(Host.Find("GvgSceneView(Clone)"));
	}
}
