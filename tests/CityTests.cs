/*
 * Drives the running client through a shared GameFixture: game.Run types commands such as "click
 * path", game.Text reads a label by its object path and gives null once the object is gone, and
 * game.Dialog gives the open message dialog's text. The fixture and the player's state last for
 * the whole class, so each test closes every screen it opens, and amounts other tests also change,
 * such as money and gold, are read first and checked as differences. The SocketClient collection
 * keeps xUnit from running these tests at the same time as the other classes in that collection.
 */
using UnityEngine;
using Xunit;

// The main city's jobs through the host as the user types them, against the server stand-in:
// the game started once for the class, in the main city with a new player.
[Collection("SocketClient")]
public class CityTests : IClassFixture<GameFixture>
{
	/// <summary>
	/// Path prefix of the HUD labels; tests read money and gold through it even while a building's
	/// screen is open.
	/// </summary>
	private const string Hud = "MainViewScript(Clone)/ComponentParents0/MainUI(Clone)/";
	private readonly GameFixture game;

	public CityTests(GameFixture game)
	{
		this.game = game;
	}

	private int Number(string path)
	{
		// int.Parse throws on the null that Text gives for a missing label, so an absent label
		// fails the test here.
		return int.Parse(game.Text(path));
	}

	/// <summary>Opens the building's screen from the main city, then the screen its first function button opens.</summary>
	private void OpenFunction(int building, int function)
	{
		// For example, OpenFunction(2, 2) clicks buildings2 on the main city and then functions2
		// on that building's screen.
		game.Run("click MainViewScript(Clone)/buildings/buildings" + building, "click BuildInfoViewScript(Clone)/functions" + function);
	}

	/// <summary>
	/// Checks the message dialog's text, then closes the dialog with its OnBack button.
	/// </summary>
	private void CloseDialog(string text)
	{
		Assert.Equal(text, game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheMainCityShowsItsBuildingsAndABuildingOpensItsScreen()
	{
		// buildings0 to buildings5 must each show a level label; Text gives null for an absent
		// one.
		for (int i = 0; i < 6; i++)
		{
			Assert.NotNull(game.Text("MainViewScript(Clone)/buildings/buildings" + i + "/Label - Level"));
		}
		game.Run("click MainViewScript(Clone)/buildings/buildings3");
		Assert.Equal("校场", game.Text("BuildInfoViewScript(Clone)/labels0"));
		Assert.Equal("升级校场", game.Text("BuildInfoViewScript(Clone)/labelUpgradeName"));
		game.Run("click BuildInfoViewScript(Clone)/OnBack");
		// Once the screen is closed its objects are gone, so Text returns null.
		Assert.Null(game.Text("BuildInfoViewScript(Clone)/labels0"));
		// the HUD's left button: the city's resources
		game.Run("click MainUI(Clone)/leftButtons1");
		// Host.Find gives null for a missing object, so if the city info screen did not open this
		// line fails with a NullReferenceException.
		Transform rows = Host.Find("CityInfoViewScript(Clone)/grid").transform;
		Assert.Equal(4, rows.childCount);
		// GetChild(1) is the grid's second row.
		Assert.StartsWith("兵力 : ", rows.GetChild(1).GetComponentInChildren<UILabel>().text);
		game.Run("click CityInfoViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheHudShowsWhatTheServerSentAfterEnteringTheGame()
	{
		Assert.Equal("升级官府到2级", game.Text(Hud + "labelTaskName"));
		Assert.Equal("每日奖励", game.Text(Hud + "topButtons1/AwardsViewScript(Clone)/table/UIButtonEventScript(Clone)#1/labelButtonName"));
		// the function opened last (the challenge hub, icon 7) on the top bar's last button
		Assert.Equal("7", Host.Find(Hud + "topButtons4/spriteBackground").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void TheFunctionMenuListsTheFunctionsAndTheChallengeHubItsChallenges()
	{
		game.Run("click MainViewScript(Clone)/OnFunctionList");
		Assert.Equal(13, Host.Find("FunctionListViewScript2(Clone)/table").transform.childCount);
		// the sixth entry: the challenge hub
		game.Run("click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#6");
		// Picking an entry closes the list before the challenge hub opens.
		Assert.Null(Host.Find("FunctionListViewScript2(Clone)"));
		Assert.Equal("血战", game.Text("ChallengleViewScript(Clone)/grid/ChallengeListItem(Clone)#3/labelName"));
		Assert.Equal(5, Host.Find("ChallengleViewScript(Clone)/grid").transform.childCount);
		game.Run("click ChallengleViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheGuanfuGoesUpALevelForItsMoneyAndNoOtherBuildingPassesItAndTheBuildQueueWaitsOrIsClearedForGold()
	{
		// 民居 at the 官府's level: the screen's own limit
		game.Run("click MainViewScript(Clone)/buildings/buildings1");
		Assert.Equal("官府等级不足", game.Text("BuildInfoViewScript(Clone)/labelLimit"));
		game.Run("click BuildInfoViewScript(Clone)/OnBack", "click MainViewScript(Clone)/buildings/buildings0");
		Assert.Equal("修建", game.Text("BuildInfoViewScript(Clone)/cdList/panel/grid/CDListItemViewScript(Clone)#1/labelType"));
		int money = Number(Hud + "labelMoney");
		game.Run("click BuildInfoViewScript(Clone)/btnUpgrade");
		// ltuLevel/target shows the building's level after the click: 2 here, while below 民居 stays
		// at 1 until the queue is cleared.
		Assert.Equal("2", game.Text("BuildInfoViewScript(Clone)/ltuLevel/target"));
		Assert.Equal("[ffffff]升级需要 [-]10000铜钱", game.Text("BuildInfoViewScript(Clone)/labels1"));
		Assert.Equal(money - 5000, Number(Hud + "labelMoney"));
		// the next level costs more than is left: the screen's own limit
		Assert.Equal("铜钱不足", game.Text("BuildInfoViewScript(Clone)/labelLimit"));
		game.Run("click BuildInfoViewScript(Clone)/btnUpgrade");
		// The refused second click leaves the money unchanged.
		Assert.Equal(money - 5000, Number(Hud + "labelMoney"));
		Assert.Equal("[22ff00]提交任务[-]", game.Text(Hud + "labelTaskState"));
		game.Run("click BuildInfoViewScript(Clone)/OnBack");
		Assert.Equal("2", game.Text("MainViewScript(Clone)/buildings/buildings0/Label - Level"));

		// the upgrade keeps the build queue busy: 民居 waits, the screen points at 强行开工, which clears
		// the queue for gold (a gold for each 10 s left)
		const string queue = "BuildInfoViewScript(Clone)/cdList/panel/grid/CDListItemViewScript(Clone)#1/";
		game.Run("click MainViewScript(Clone)/buildings/buildings1");
		// The queue row still shows a running time; once it is cleared it shows 空闲.
		Assert.StartsWith("00:", game.Text(queue + "labelTime"));
		game.Run("click BuildInfoViewScript(Clone)/btnUpgrade");
		Assert.Equal("强行开工", game.Text("BuildInfoViewScript(Clone)/guideView/labelMsg"));
		Assert.Equal("1", game.Text("BuildInfoViewScript(Clone)/ltuLevel/target"));
		int gold = Number(Hud + "labelGold");
		game.Run("click " + queue + "OnDisableCD");
		Assert.Equal("空闲", game.Text(queue + "labelTime"));
		// The cost depends on how much of the countdown is left at the click, hence a range: at a
		// gold per 10 s, 1 to 3 gold covers up to about 30 s left.
		Assert.InRange(gold - Number(Hud + "labelGold"), 1, 3);
		game.Run("click BuildInfoViewScript(Clone)/btnUpgrade");
		Assert.Equal("2", game.Text("BuildInfoViewScript(Clone)/ltuLevel/target"));
		game.Run("click BuildInfoViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TaxBringsMoneyInUntilTheDaysCollectionsAreDone()
	{
		OpenFunction(1, 0);
		Assert.Equal("剩余征收次数： 3 / 3", game.Text("CollectionViewScript(Clone)/viewInfo0"));
		int money = Number(Hud + "labelMoney");
		game.Run("click CollectionViewScript(Clone)/OnPressColltion");
		Assert.Equal("剩余征收次数： 2 / 3", game.Text("CollectionViewScript(Clone)/viewInfo0"));
		Assert.Equal(money + 500, Number(Hud + "labelMoney"));
		game.Run("click CollectionViewScript(Clone)/OnPressColltion", "click CollectionViewScript(Clone)/OnPressColltion");
		Assert.Equal("今日征收次数已完", game.Text("CollectionViewScript(Clone)/viewInfo0"));
		game.Run("click CollectionViewScript(Clone)/OnPressColltion");
		CloseDialog("今日征收次数已完");
		// Three collections of 500 each give 1500, and the refused fourth adds nothing.
		Assert.Equal(money + 1500, Number(Hud + "labelMoney"));
		game.Run("click CollectionViewScript(Clone)/OnBack");
	}

	[Fact]
	public void ConscriptionFillsTheBarracksForFoodUntilTheyAreFull()
	{
		OpenFunction(2, 2);
		Assert.Equal("征兵100需粮草100", game.Text("CollectSoliderViewScript(Clone)/labelDesc"));
		Assert.Equal("兵力:1000/2000", game.Text("CollectSoliderViewScript(Clone)/labelForce"));
		game.Run("click CollectSoliderViewScript(Clone)/OnFunction");
		// A single click fills the barracks from 1000 to the 2000 cap.
		Assert.Equal("兵力:2000/2000", game.Text("CollectSoliderViewScript(Clone)/labelForce"));
		game.Run("click CollectSoliderViewScript(Clone)/OnFunction");
		CloseDialog("兵力已满");
		game.Run("click CollectSoliderViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheGrainMarketSellsFoodForMoneyUpToTheDaysVolume()
	{
		OpenFunction(5, 0);
		Assert.Equal("0 / 1000", game.Text("GarinViewScript(Clone)/viewInfo1"));
		string[] food = game.Text("GarinViewScript(Clone)/viewInfo2").Split('/');
		int money = Number(Hud + "labelMoney");
		game.Run("click GarinViewScript(Clone)/buttonBuyGood");
		Assert.Equal("100 / 1000", game.Text("GarinViewScript(Clone)/viewInfo1"));
		// The int sum is formed before the string is joined, so for 3000/5000 the expected text is
		// 3100/5000.
		Assert.Equal(int.Parse(food[0]) + 100 + "/" + food[1], game.Text("GarinViewScript(Clone)/viewInfo2"));
		Assert.Equal(money - 100, Number(Hud + "labelMoney"));
		// the rest of the day's volume, then no more
		game.Run("click GarinViewScript(Clone)/buttonBuyGoodAll", "click GarinViewScript(Clone)/buttonBuyGood");
		// buttonBuyGoodAll buys the remaining 900 of the day's 1000, so the single buy that
		// follows is refused.
		Assert.Equal("1000 / 1000", game.Text("GarinViewScript(Clone)/viewInfo1"));
		Assert.Equal("当前交易量已满", game.Text("GarinViewScript(Clone)/GrainOpertionInfo0"));
		game.Run("click GarinViewScript(Clone)/OnBack");
	}

	[Fact]
	public void HolyWaterSpeedsUpForGoldAndItsExperienceIsTakenOnce()
	{
		OpenFunction(4, 0);
		Assert.Equal("0/5", game.Text("CureWaterViewScript(Clone)/labels0"));
		Assert.Equal("120", game.Text("CureWaterViewScript(Clone)/labels6"));
		int gold = Number(Hud + "labelGold");
		game.Run("click CureWaterViewScript(Clone)/buttonOnce");
		Assert.Equal("1/5", game.Text("CureWaterViewScript(Clone)/labels0"));
		// One speed-up for 5 gold adds 100 experience, from 120 to 220, and uses one of the five.
		Assert.Equal("220", game.Text("CureWaterViewScript(Clone)/labels6"));
		Assert.Equal(gold - 5, Number(Hud + "labelGold"));
		game.Run("click CureWaterViewScript(Clone)/buttonTake");
		Assert.Equal("0", game.Text("CureWaterViewScript(Clone)/labels6"));
		// Taking has emptied the store to 0, so a second take is refused with a dialog.
		game.Run("click CureWaterViewScript(Clone)/buttonTake");
		CloseDialog("没有可领取的经验");
		game.Run("click CureWaterViewScript(Clone)/OnBack");
	}
}
