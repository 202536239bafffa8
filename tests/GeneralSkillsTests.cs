/*
 * Exercises the generals' screens through the same command interface as the city tests: game.Run
 * types clicks and drags by object path, game.Text and Host.Find read what is on screen and give
 * null once it is gone, and GameFixture.Screen dumps the screen as text for Contains checks and
 * for failure messages. A refusal shows up in one of two ways: a message dialog, read with
 * game.Dialog and closed with OnClose, or a floating MoveUpAlphaTip label. One fixture serves the
 * whole class, so each test reads the amounts it will spend before acting and closes every view it
 * opened, which returns it to the main city.
 */
using Xunit;

// Secret skills, stars, unique skills, strategies, knowledge, advisers and the harem through the
// host as the user types them, from the main city of a new player, against the server stand-in.
[Collection("SocketClient")]
public class GeneralSkillsTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public GeneralSkillsTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>
	/// Closes the message dialog with its OnClose button; callers check the dialog's text with
	/// game.Dialog first.
	/// </summary>
	private void CloseDialog()
	{
		game.Run("click MessageViewScript(Clone)/OnClose");
	}

	[Fact]
	public void TheHaremTouchesAConsortForGoldAndWarnsWhenAllCostMoreThanThePlayerHas()
	{
		game.Run("click MainViewScript(Clone)/OnHouGong");
		Assert.Equal("貂蝉", game.Text("HouGongViewScript(Clone)/girls0/labelName"));
		Assert.Equal("110元宝", game.Text("HouGongViewScript(Clone)/labelGolds"));
		// The harem screen shows the player's gold on its own label, and the single touch below
		// must lower it by exactly 20.
		int gold = int.Parse(game.Text("HouGongViewScript(Clone)/labelMyGold"));
		string progress = game.Text("HouGongViewScript(Clone)/girls0/labelProgress");

		game.Run("click HouGongViewScript(Clone)/girls0/spriteGirl");
		Assert.Equal((gold - 20).ToString(), game.Text("HouGongViewScript(Clone)/labelMyGold"));
		// Only a change in the consort's progress text is required, not any particular value.
		Assert.NotEqual(progress, game.Text("HouGongViewScript(Clone)/girls0/labelProgress"));

		// OnHouGongs, which acts on all consorts, is refused with 元宝不足, while the single touch
		// went through.
		game.Run("click HouGongViewScript(Clone)/OnHouGongs");
		Assert.Equal("元宝不足", game.Dialog());
		CloseDialog();
		game.Run("click HouGongViewScript(Clone)/OnBack");
		Assert.Null(game.Text("HouGongViewScript(Clone)/labelMyGold"));
	}

	[Fact]
	public void KnowledgeRaisesALevelForKnowledgeValueAndWarnsWhenItIsShort()
	{
		game.Run("click MainUI(Clone)/leftButtons0");
		Assert.Equal("农业", game.Text("KnowledgeViewScript(Clone)/labelNames0"));
		string level = game.Text("KnowledgeViewScript(Clone)/labelLevels0");
		// labelLevels0 reads like Lv.3/10: IndexOf('/') is 4, so Substring(3, 1) gives 3, the
		// current level.
		int n = int.Parse(level.Substring(3, level.IndexOf('/') - 3));

		// buttonUpgradeN raises the row shown in labelLevels N − 1, so button 1 raises the first
		// row and button 3 the third.
		game.Run("click KnowledgeViewScript(Clone)/buttonUpgrade1");
		Assert.Equal("Lv." + (n + 1) + "/10", game.Text("KnowledgeViewScript(Clone)/labelLevels0"));

		// The third row costs more 政绩值 than the player has, so it is refused and stays at Lv.1/10.
		game.Run("click KnowledgeViewScript(Clone)/buttonUpgrade3");
		Assert.Equal("政绩值不足", game.Dialog());
		Assert.Equal("Lv.1/10", game.Text("KnowledgeViewScript(Clone)/labelLevels2"));
		CloseDialog();
		game.Run("click KnowledgeViewScript(Clone)/OnBack");
		Assert.Null(game.Text("KnowledgeViewScript(Clone)/labelNames0"));
	}

	[Fact]
	public void StrategiesLevelUpForKnowledgeAndTheClientTellsWhenItIsShort()
	{
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes1");
		Assert.Equal("鱼鳞阵", game.Text("StrategyViewScript(Clone)/stragtes0/labelName"));
		// Knowledge before any spending; the level-up below must take exactly 30 of it.
		int technique = int.Parse(game.Text("StrategyViewScript(Clone)/labelTechnique"));
		string level = game.Text("StrategyViewScript(Clone)/stragtes0/labelLv");

		game.Run("click StrategyViewScript(Clone)/stragtes0/OnStrategyDetail");
		Assert.Equal("鱼鳞阵", game.Text("StrategyDetailScript(Clone)/labelName"));
		// The attribute text ends with a newline, and the expected value keeps it.
		Assert.Equal("+5物攻\n", game.Text("StrategyDetailScript(Clone)/labelAttribute"));
		game.Run("click StrategyDetailScript(Clone)/OnBack");

		game.Run("click StrategyViewScript(Clone)/stragtes0/OnLevelUp");
		Assert.NotEqual(level, game.Text("StrategyViewScript(Clone)/stragtes0/labelLv"));
		Assert.Equal((technique - 30).ToString(), game.Text("StrategyViewScript(Clone)/labelTechnique"));
		// The second strategy costs more than is left, so only the floating tip appears and its
		// level stays at 1级.
		game.Run("click StrategyViewScript(Clone)/stragtes1/OnLevelUp");
		Assert.Equal("知识点不够，无法升级", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Equal("1级", game.Text("StrategyViewScript(Clone)/stragtes1/labelLv"));

		// knowledge bought with all the tokens (the slider to its end: 20, five knowledge each), then none are left to buy with
		game.Run("click StrategyViewScript(Clone)/buttonToken", "click TechniqueBuyViewScript(Clone)/OnMax");
		Assert.Equal("花费[e2e2e2]20[-]军令，购买[71c800]100[-]知识", game.Text("TechniqueBuyViewScript(Clone)/labelInfo"));
		game.Run("click TechniqueBuyViewScript(Clone)/OnBuy");
		// For example, 200 knowledge at the start gives 200 − 30 + 100 = 270 after the purchase.
		Assert.Equal((technique - 30 + 100).ToString(), game.Text("StrategyViewScript(Clone)/labelTechnique"));
		game.Run("click StrategyViewScript(Clone)/buttonToken");
		// With no tokens left the buy screen does not open at all; only the tip shows, so its
		// labelInfo is null.
		Assert.Equal("军令不足，无法兑换", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Null(game.Text("TechniqueBuyViewScript(Clone)/labelInfo"));
		game.Run("click StrategyViewScript(Clone)/OnBack");
		Assert.Null(game.Text("StrategyViewScript(Clone)/labelTechnique"));
	}

	[Fact]
	public void AUniqueSkillPointLightsForDragonSoulsAndTheClientTellsWhenTheyAreShort()
	{
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes2");
		Assert.Equal("+50生命", game.Text("UniqueSkillGroupViewScript(Clone)/grid/page - 0/points0/labelInfo1"));
		// The first point costs 60 of the 100 dragon souls held.
		Assert.Equal("需要龙魂60", game.Text("page - 0/points0/labelNeed"));
		Assert.Equal("100", game.Text("UniqueSkillGroupViewScript(Clone)/labelAdamwar"));

		game.Run("click page - 0/points0/OnSelection");
		// 100 − 60 leaves 40, and the lit point no longer shows what it needs.
		Assert.Equal("40", game.Text("UniqueSkillGroupViewScript(Clone)/labelAdamwar"));
		Assert.Null(game.Text("page - 0/points0/labelNeed"));

		game.Run("click page - 0/points1/OnSelection");
		// The second point costs more than the 40 left, so the tip shows and the count is
		// unchanged.
		Assert.Equal("龙魂不足", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Equal("40", game.Text("UniqueSkillGroupViewScript(Clone)/labelAdamwar"));
		game.Run("click UniqueSkillGroupViewScript(Clone)/OnBack");
		Assert.Null(game.Text("UniqueSkillGroupViewScript(Clone)/labelAdamwar"));
	}

	[Fact]
	public void AnAdviserIsInvitedForHisSilverAndGoesToFight()
	{
		// Rows are picked by #n among the same-named Adviser3Item(Clone) children, with the path
		// starting from UI Root.
		const string row = "UI Root/Adviser3View(Clone)/parentAdvisers/gridAdvisers/Adviser3Item(Clone)#";
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes5");
		Assert.Equal("司马懿", game.Text(row + "4/labelName"));
		Assert.Equal("邀请", game.Text(row + "4/button/labelButtonName"));
		// Read as a long; the invitation must take exactly 5000 of it.
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));

		// an adviser of the player's opens his information
		game.Run("click " + row + "1/OnInfomation");
		Assert.Equal("徐庶愿为主公效力", game.Text("AdviserInfomationView(Clone)/descPanel/descBox/labelDesc"));
		game.Run("click AdviserInfomationView(Clone)/OnBack");

		// Row 4's button opens his information, which shows the 5000 silver condition, instead of
		// inviting at once.
		game.Run("click " + row + "4/button");
		Assert.Equal("司马懿", game.Text("AdviserInfomationView(Clone)/labelName"));
		Assert.Equal("银币5000", game.Text("AdviserInfomationView(Clone)/conditionPanel/tableCondition/AdviserConditionItem(Clone)/label"));

		// buttonGet closes the information view and shows the new adviser in AdviserShowView.
		game.Run("click AdviserInfomationView(Clone)/buttonGet");
		Assert.Null(game.Text("AdviserInfomationView(Clone)/labelName"));
		Assert.Equal("司马懿", game.Text("AdviserShowView(Clone)/labelName"));
		Assert.Equal((money - 5000).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.Equal("司马懿", game.Text(row + "4/labelName"));
		// Screen() puts each object on its own line, so row 1's name followed directly by row 2's
		// click line means row 1 has no button: 徐庶 is the one fighting.
		Assert.Contains(row + "1/labelName \"徐庶\"\n" + row + "2 click:", GameFixture.Screen());

		// the invited one fights: he loses his button, the one who fought gets it back
		game.Run("click AdviserShowView(Clone)/OnToFight");
		Assert.Null(game.Text("AdviserShowView(Clone)/labelName"));
		// Now row 1's name is followed by its 出战 button, and row 4's name by no button line.
		Assert.Contains(row + "1/labelName \"徐庶\"\n" + row + "1/button/labelButtonName \"出战\"", GameFixture.Screen());
		Assert.DoesNotContain(row + "4/labelName \"司马懿\"\n" + row + "4/button", GameFixture.Screen());
		game.Run("click Adviser3View(Clone)/OnBack");
		Assert.Null(game.Text("gridAdvisers/Adviser3Item(Clone)/labelName"));
	}

	/// <summary>The advisers' sign-in panel slides open on its advisers; without sign-ins the first leads to the sign-in
	/// screen, where one needing more sign-ins has no claim button; signed in, the first is invited from the panel.</summary>
	[Fact]
	public void TheSignInPanelLeadsToTheSignInScreenAndInvitesAnAdviserWhenTheSignInsAreEnough()
	{
		// The panel's items exist only after OnOpenQianDao; before that Host.Find gives null.
		const string panel = "UI Root/Adviser3View(Clone)/parentQianDaoAdvisers/";
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes5");
		Assert.Null(Host.Find(panel + "qianDaoItems0"));
		game.Run("click Adviser3View(Clone)/OnOpenQianDao");
		// The panel slides open over several frames, so RunUntil keeps the game running for up to
		// 5f until the fourth item exists; the screen dump serves as the failure message.
		Assert.True(Host.RunUntil(() => Host.Find(panel + "qianDaoItems3") != null, 5f), GameFixture.Screen());
		Assert.Equal("郭嘉", game.Text(panel + "qianDaoItems0/labelName"));
		Assert.Equal("签到4次可邀请", game.Text(panel + "qianDaoItems1/labelQianDaoNumTip"));
		Assert.Equal("前往签到", game.Text(panel + "qianDaoItems0/button/labelButtonName"));

		// the sign-in screen: signed in today; the adviser sign-in screen offers the first alone, not one needing four
		game.Run("click " + panel + "qianDaoItems0/button",
			"click QianDaoViewScript(Clone)/datas" + (System.DateTime.Today.Day - 1) + "/OnPressData", "click QianDaoViewScript(Clone)/OnGetAdviser");
		const string view = "AdviserQianDaoView(Clone)/";
		// Days of the month count from 1 and the calendar cells from 0, so the click above on
		// datas(Day − 1) is today's cell, for instance datas14 on the 15th; that one sign-in makes
		// the count 1.
		Assert.Equal("当前签到1次", game.Text(view + "labelQianDaoCount"));
		Assert.Equal("签到1次可领取", game.Text(view + "items0/desc/labelDesc"));
		// Only items0, which needs a single sign-in, gets a claim button; items1 needs more and
		// has none.
		Assert.NotNull(Host.Find(view + "items0/parentButton"));
		Assert.Null(Host.Find(view + "items1/parentButton"));

		// the panel again: the first is invited and joins the advisers
		game.Run("click " + view + "OnBack", "click Adviser3View(Clone)/OnBack",
			"click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes5", "click Adviser3View(Clone)/OnOpenQianDao");
		// The reopened panel needs the same wait before its items can be read.
		Assert.True(Host.RunUntil(() => Host.Find(panel + "qianDaoItems3") != null, 5f), GameFixture.Screen());
		Assert.Equal("邀请", game.Text(panel + "qianDaoItems0/button/labelButtonName"));
		game.Run("click " + panel + "qianDaoItems0/button");
		// The invited adviser's button is removed, and the next adviser still points to the
		// sign-in screen.
		Assert.Null(Host.Find(panel + "qianDaoItems0/button"));
		Assert.Equal("前往签到", game.Text(panel + "qianDaoItems1/button/labelButtonName"));
		game.Run("click Adviser3View(Clone)/OnBack", "click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes5");
		// The invited adviser becomes the fifth row and carries the 出战 button.
		const string row = "gridAdvisers/Adviser3Item(Clone)#5/";
		Assert.Equal("郭嘉", game.Text(row + "labelName"));
		Assert.Equal("出战", game.Text(row + "button/labelButtonName"));
		game.Run("click Adviser3View(Clone)/OnBack");
		Assert.Null(game.Text(row + "labelName"));
	}

	/// <summary>An adviser's information shows his skills, and a skill opens its own.</summary>
	[Fact]
	public void AnAdvisersInformationShowsHisSkills()
	{
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes5", "click gridAdvisers/Adviser3Item(Clone)#1/OnInfomation");
		const string info = "AdviserInfomationView(Clone)/";
		Assert.Equal("鼓舞", game.Text(info + "skills0/labelName"));
		Assert.Equal("全军武将防御+5%", game.Text(info + "skills1/labelDesc"));
		// He has only two skills: there is no third slot, and the screen dump lists no click for
		// one.
		Assert.Null(Host.Find(info + "skills2/labelName"));
		Assert.DoesNotContain(info + "skills2 click", GameFixture.Screen());
		game.Run("click " + info + "skills1/OnInfomation");
		Assert.Equal("坚守", game.Text("AdviserSkillInfomationView(Clone)/labelName"));
		// The three views are closed innermost first.
		game.Run("click AdviserSkillInfomationView(Clone)/OnBack", "click " + info + "OnBack", "click Adviser3View(Clone)/OnBack");
		Assert.Null(game.Text(info + "skills0/labelName"));
	}

	[Fact]
	public void AStarDraggedOntoTheGeneralLeavesTheBagAndAStarTooHighForHimIsRefused()
	{
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes4");
		Assert.Equal("刘备", game.Text("GeneralStarUpgradeViewer(Clone)/labelGeneral"));
		// Count of star999998 in the bag; wearing one takes one away, and removing it puts it
		// back.
		int nums = int.Parse(game.Text("gridStar/star999998/labelNum"));

		// drag takes the path of the dragged object, then the path of the drop target.
		game.Run("drag star999998 GeneralStarUpgradeViewer(Clone)/cellGeneral");
		Assert.Equal("天机星", game.Text("GeneralStarUpgradeViewer(Clone)/labelName"));
		Assert.Equal("Lv.1", game.Text("GeneralStarUpgradeViewer(Clone)/labelLv"));
		Assert.Equal("术攻：20", game.Text("GeneralStarUpgradeViewer(Clone)/labelAttribute"));
		Assert.Equal((nums - 1).ToString(), game.Text("gridStar/star999998/labelNum"));

		game.Run("drag star999996 GeneralStarUpgradeViewer(Clone)/cellGeneral");
		// star999996 needs a higher general level, so a dialog refuses it and the worn star stays.
		Assert.Equal("武将等级不足，无法佩戴该将星", game.Dialog());
		Assert.Equal("天机星", game.Text("GeneralStarUpgradeViewer(Clone)/labelName"));
		CloseDialog();

		// the worn star dragged back from the general's cell returns to the bag
		game.Run("drag GeneralStarUpgradeViewer(Clone)/cellGeneral/GeneralStarItem(Clone) GeneralStarUpgradeViewer(Clone)/cellBag");
		// The label stays but is emptied, so Text gives an empty string rather than null.
		Assert.Equal("", game.Text("GeneralStarUpgradeViewer(Clone)/labelName"));
		Assert.Equal(nums.ToString(), game.Text("gridStar/star999998/labelNum"));
		game.Run("click GeneralStarUpgradeViewer(Clone)/OnBack");
		Assert.Null(game.Text("GeneralStarUpgradeViewer(Clone)/labelGeneral"));
	}

	[Fact]
	public void FourStarsOfAKindMakeOneOfTheNextLevelAndFewerAreRefusedAndALuckyCharmIsBoughtForGold()
	{
		game.Run("click MainUI(Clone)/leftButtons0", "click FrameWorkViewScript(Clone)/navipanes3");
		Assert.Equal("四枚同级将星可合成一枚高一级的将星。", game.Text("synthesisInfo/labelSynthesisTip"));
		int nums = int.Parse(game.Text("starPack/gridStar/star999998/labelNum"));
		// No star999997 is in the bag yet; the synthesis below makes one.
		Assert.Null(Host.Find("starPack/gridStar/star999997"));

		game.Run("click star999998/checkBox");
		Assert.Equal("100%", game.Text("synthesisInfo/labelprobabilitySpecial"));
		game.Run("click synthesisInfo/OnSynthesis");
		// Four star999998 are used up and one star999997 appears.
		Assert.Equal((nums - 4).ToString(), game.Text("starPack/gridStar/star999998/labelNum"));
		Assert.NotNull(Host.Find("starPack/gridStar/star999997"));

		game.Run("click star999996/checkBox");
		// Ticking star999996 reports three 军牌 short, and the synthesis is then refused with a
		// dialog.
		Assert.Equal("还差3个军牌", game.Text("synthesisInfo/labelNoEnoughText"));
		game.Run("click synthesisInfo/OnSynthesis");
		Assert.Equal("军牌不足，无法合成", game.Dialog());
		CloseDialog();

		// lucky charms bought for gold: twenty cost more than the player has, one goes into the bag
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click synthesisInfo/buttonLucky");
		// The second option, labelBuyNum1 and labelCharmPrice1, is bought through buy2 and is
		// refused.
		Assert.Equal("购买20个", game.Text("GeneralStarCharmBuyViewer(Clone)/labelBuyNum1"));
		Assert.Equal("180元宝", game.Text("GeneralStarCharmBuyViewer(Clone)/labelCharmPrice1"));
		game.Run("click GeneralStarCharmBuyViewer(Clone)/buy2");
		Assert.Equal("元宝不足", game.Dialog());
		CloseDialog();
		int lucky = int.Parse(game.Text("synthesisInfo/labelNumLucky"));
		// The buy view is opened again and buy1 is taken: one charm for 10 gold, after which the
		// view closes.
		game.Run("click synthesisInfo/buttonLucky", "click GeneralStarCharmBuyViewer(Clone)/buy1");
		Assert.Null(game.Text("GeneralStarCharmBuyViewer(Clone)/labelCharmName"));
		Assert.Equal((lucky + 1).ToString(), game.Text("synthesisInfo/labelNumLucky"));
		Assert.Equal((gold - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));
		game.Run("click GeneralStarSynthesisViewer(Clone)/OnBack");
		Assert.Null(game.Text("synthesisInfo/labelSynthesisTip"));
	}

	[Fact]
	public void TheSecretSkillsShowTheGeneralsPotentialsAndABookExchangedForFragmentsRaisesOne()
	{
		// from the formation's investiture tab: the general's points against their potentials, the books
		game.Run("click MainViewScript(Clone)/OnFunctionList", "click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#7",
			"click MatrixViewScript(Clone)/ComponentParents1/FrameWorkViewScript(Clone)/navipanes3", "click InvestitureViewSript(Clone)/buttonToMi");
		const string secret = "MJViewScript(Clone)";
		// attribute0 reads points / potential: 0 of 30 before any book.
		Assert.Equal("0 / 30", game.Text(secret + "/MJResponse/attribute0"));
		// slotN pairs with the labels of index N − 1, so slot1's book shows in labelStates0 and
		// labelItems0.
		Assert.Equal("兑换", game.Text(secret + "/mIIs/labelStates0"));

		// the second book asks for a dungeon a new player has not passed: the client's tip
		game.Run("click " + secret + "/mIIs/slot2");
		Assert.Equal("您必须挑战完第二章才能兑换武力秘笈中", game.Text("MoveUpAlphaTip(Clone)/label"));

		// the first one on the keyboard, two of them: their price in fragments, which a new player lacks
		game.Run("click " + secret + "/mIIs/slot1", "click KeyboardViewScript(Clone)/key3");
		// key3 enters 2 here and key2 enters 1 below, so each book costs 100 fragments and two
		// cost 200.
		Assert.Equal("兑换[29ff30]2[-]武力秘笈上\n需要[29ff30]200[-]秘笈残页", game.Text("KeyboardViewScript(Clone)/labelInfo"));
		// key12 confirms the exchange; 200 fragments are more than the player holds.
		game.Run("click KeyboardViewScript(Clone)/key12");
		Assert.Equal("秘笈残卷不足", game.Dialog());
		CloseDialog();

		// one is within the fragments: it is exchanged, then used on the general, whose power potential grows
		int fragments = int.Parse(game.Text(secret + "/labelMiJi"));
		game.Run("click " + secret + "/mIIs/slot1", "click KeyboardViewScript(Clone)/key2", "click KeyboardViewScript(Clone)/key12");
		// For example, 350 fragments become 250 after the single book.
		Assert.Equal((fragments - 100).ToString(), game.Text(secret + "/labelMiJi"));
		Assert.Equal("X1", game.Text(secret + "/mIIs/labelItems0"));
		Assert.Equal("使用", game.Text(secret + "/mIIs/labelStates0"));
		game.Run("click " + secret + "/mIIs/slot1");
		// Using the book raises the power points by 5, to 5 / 30, and the count drops back to X0.
		Assert.Equal("5 / 30", game.Text(secret + "/MJResponse/attribute0"));
		Assert.Equal("X0", game.Text(secret + "/mIIs/labelItems0"));
		Assert.Equal("兑换", game.Text(secret + "/mIIs/labelStates0"));
		// Closes the secret-skill view, then the investiture view it was opened from.
		game.Run("click " + secret + "/OnBack", "click InvestitureViewSript(Clone)/OnBack");
	}
}
