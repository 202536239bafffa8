using Xunit;

// Quests, activities, awards, sign-in and the small games through the host, from the main city.
[Collection("SocketClient")]
public class TasksTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public TasksTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>Opens a function table entry as the user does: its main-city button (its place follows the
	/// table's order), else its row of the function menu.</summary>
	private void Open(int keyEvent)
	{
		string button = Button("MainUI(Clone)", keyEvent);
		if (button == null)
		{
			game.Run("click MainViewScript(Clone)/OnFunctionList");
			button = Button("FunctionListViewScript2(Clone)/table", keyEvent);
		}
		game.Run("click " + (button ?? "no button " + keyEvent));
	}

	/// <summary>The path of the parent's child button of the function event, numbered where rows share its name.</summary>
	private static string Button(string parent, int keyEvent)
	{
		UnityEngine.Transform t = Host.Find(parent).transform;
		for (int i = 0; i < t.childCount; i++)
		{
			UnityEngine.GameObject go = t.GetChild(i).gameObject;
			UIButtonEventScript button = go.GetComponent<UIButtonEventScript>();
			if (go.activeSelf && button != null && button.keyEvent == keyEvent)
			{
				int before = 0, same = 0;
				for (int j = 0; j < t.childCount; j++)
				{
					if (t.GetChild(j).name == go.name && t.GetChild(j).gameObject.activeSelf)
					{
						same++;
						before += j < i ? 1 : 0;
					}
				}
				return parent + "/" + go.name + (same > 1 ? "#" + (before + 1) : "");
			}
		}
		return null;
	}

	[Fact]
	public void TheQuestListShowsTheQuestsAndQuickCompletionWantsGold()
	{
		game.Run("click MainUI(Clone)/OnTask");
		Assert.Contains("招贤纳士", GameFixture.Screen());
		Assert.Equal("寻找目标", game.Text("TaskViewScript(Clone)/grid/TaskListItemViewScript(Clone)/labelTaskOperation"));

		// completing a quest at once costs more gold than a new player has
		game.Run("click TaskViewScript(Clone)/grid/TaskListItemViewScript(Clone)/OnPressTaskRapidCompletion");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click TaskViewScript(Clone)/OnBack");
		Assert.DoesNotContain("TaskViewScript(Clone)", GameFixture.Screen());
	}

	[Fact]
	public void TheActivityListJoinsTheDailyActiveness()
	{
		Open(80001);
		Assert.Contains("世界BOSS", GameFixture.Screen());
		Assert.Equal("每日活跃", game.Text("ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)/labelActiveName"));
		game.Run("click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)/OnSend");
		Assert.Equal("每日签到", game.Text("DialySceneView(Clone)/grid/DialyViewItem(Clone)/labelName"));
		game.Run("click DialySceneView(Clone)/OnBack");
		Assert.DoesNotContain("DialySceneView(Clone)", GameFixture.Screen());
	}

	/// <summary>Pressing an activeness box shows what it holds; its 60 points are more than a day's sign-in gives.</summary>
	[Fact]
	public void AnActivenessBoxShowsItsAwardsButOpensOnlyWithItsPoints()
	{
		Open(80001);
		game.Run("click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)/OnSend",
			"click DialySceneView(Clone)/transBox1/OnActivateAward");
		Assert.Equal("元宝+10", game.Text("DialySceneView(Clone)/DialyBoxDetailView(Clone)/labelDetail"));
		game.Run("click DialyBoxDetailView(Clone)/OnBack");
		Assert.DoesNotContain("DialyBoxDetailView(Clone)", GameFixture.Screen());

		// before the sign-in no box opens, after it the first is taken and the second wants 60
		game.Run("click DialySceneView(Clone)/OnLingJiang");
		Assert.Equal("活跃度不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click DialySceneView(Clone)/OnBack");
	}

	// The day's activeness comes from signing in, so one test takes the sign-in and the activeness, before and after.
	[Fact]
	public void SigningInCountsOpensBoxesAndDoesTheQuestButTwiceADayIsRefused()
	{
		// no points yet: no activeness box opens; the row leads to the sign-in screen
		Open(80001);
		game.Run("click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)/OnSend",
			"click DialySceneView(Clone)/OnLingJiang");
		Assert.Equal("活跃度不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click DialySceneView(Clone)/grid/DialyViewItem(Clone)/OnActive");

		string today = "QianDaoViewScript(Clone)/datas" + (System.DateTime.Today.Day - 1);
		game.Run("click " + today + "/OnPressData");
		Assert.Equal("1次", game.Text("QianDaoViewScript(Clone)/labelQianDanDate"));
		Assert.Equal("[22ff00]提交任务[-]", game.Text("MainUI(Clone)/labelTaskState"));

		// signing twice a day
		game.Run("click " + today + "/OnPressData");
		Assert.Equal("已经签到过了", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// one sign-in opens the first box: its money
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click QianDaoViewScript(Clone)/boxs0/OnPressBox");
		Assert.Equal((money + 500).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// the second box waits for three sign-ins: its detail (60046) shows what it holds
		game.Run("click QianDaoViewScript(Clone)/boxs1/OnPressBox");
		Assert.Equal("元宝: [ffffff]20[-]", game.Text("QianDaoItemDetailViewScript(Clone)/labelAttributes"));
		game.Run("click QianDaoItemDetailViewScript(Clone)/OnBack", "click QianDaoViewScript(Clone)/OnBack");

		// the sign-in's 20 points open the first activeness box
		Open(80001);
		game.Run("click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)/OnSend",
			"click DialySceneView(Clone)/OnLingJiang");
		Assert.Equal("20", game.Text("DialySceneView(Clone)/labelActivityData"));
		Assert.Equal("已领取", game.Text("DialySceneView(Clone)/transBox0/labelType"));
		Assert.Equal((money + 800).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click DialySceneView(Clone)/OnBack");

		// the sign-in quest, done, is handed in from the main city's quest tracker: its gold
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click MainUI(Clone)/OnTask");
		Assert.Equal((gold + 10).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.Equal("升级官府到2级", game.Text("MainUI(Clone)/labelTaskName"));
	}

	[Fact]
	public void TheAwardCentreClaimsAnAwardOnceAndItsGoldIsAdded()
	{
		Open(90001);
		Assert.Equal("新手礼包", game.Text("UI Root/AwardsViewScript(Clone)/table/UIButtonEventScript(Clone)/labelButtonName"));
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click UI Root/AwardsViewScript(Clone)/table/UIButtonEventScript(Clone)");
		Assert.Equal((gold + 20).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.Equal("每日奖励", game.Text("UI Root/AwardsViewScript(Clone)/table/UIButtonEventScript(Clone)/labelButtonName"));

		// the main city's award button still lists the claimed one: claimed twice
		game.Run("click UI Root/AwardsViewScript(Clone)/OnBack", "click MainUI(Clone)/topButtons1/AwardsViewScript(Clone)/table/UIButtonEventScript(Clone)");
		Assert.Equal("奖励已领取", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");
	}

	[Fact]
	public void AnActivationCodeGivesItsGoldOnceAndAnUnknownOneIsRefused()
	{
		Open(80128);
		game.Run("input SerialNumberViewScript(Clone)/labelSerialNumber nosuchcode",
			"click SerialNumberViewScript(Clone)/OnAccept");
		Assert.Equal("激活码无效", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		Open(80128);
		game.Run("input SerialNumberViewScript(Clone)/labelSerialNumber xinshou2026",
			"click SerialNumberViewScript(Clone)/OnAccept");
		Assert.Equal("兑换成功, 获得元宝50", game.Dialog());
		Assert.Equal((gold + 50).ToString(), game.Text("MainUI(Clone)/labelGold"));
		game.Run("click MessageViewScript(Clone)/OnClose");

		Open(80128);
		game.Run("input SerialNumberViewScript(Clone)/labelSerialNumber xinshou2026",
			"click SerialNumberViewScript(Clone)/OnAccept");
		Assert.Equal("该激活码已使用", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");
	}

	[Fact]
	public void HuaRongDaoPassesAGuardAndInvitingWantsGold()
	{
		Open(80026);
		Assert.Equal("当前难度：1级", game.Text("HuaRongDaoViewScript(Clone)/labelNanDu"));
		Assert.Equal("当前上阵武将：5", game.Text("HuaRongDaoViewScript(Clone)/labelGeneralNum"));

		// the general's fighting capacity passes a level-1 guard: one fewer left when the screen comes back
		game.Run("click HuaRongDaoViewScript(Clone)/OnTollFight", "click HuaRongDaoViewScript(Clone)/OnBack");
		Open(80026);
		Assert.Equal("当前上阵武将：4", game.Text("HuaRongDaoViewScript(Clone)/labelGeneralNum"));

		game.Run("click HuaRongDaoViewScript(Clone)/OnBarrierOperating");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click HuaRongDaoViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheLuckyWheelGivesTheMoneyOfTheSectorItStopsOnOnceADay()
	{
		Open(80051);
		Assert.Equal("铜钱800", game.Text("TurntableAwardScript(Clone)/labelAwards7"));
		Assert.Equal("0 / 1", game.Text("TurntableAwardScript(Clone)/labelAwardNum"));
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click TurntableAwardScript(Clone)/OnViewOpceration");
		Assert.Equal("1 / 1", game.Text("TurntableAwardScript(Clone)/labelAwardNum"));
		long won = long.Parse(game.Text("MainUI(Clone)/labelMoney")) - money;
		Assert.True(won >= 100 && won <= 800 && won % 100 == 0, won.ToString());

		// the client's own check: no spins left
		game.Run("click TurntableAwardScript(Clone)/OnViewOpceration");
		Assert.Equal("次数已用完!", game.Text("MoveUpAlphaTip(Clone)/label"));
		game.Run("click TurntableAwardScript(Clone)/OnBack");
	}

	[Fact]
	public void SpecialEventsHandADoneOneInAndNotOneInProgress()
	{
		Open(90003);
		game.Run("click WonderfulActivityViewScript(Clone)/grid/0/OnSelectActive");
		Assert.Equal("登录有礼", game.Text("WonderfulActivityViewScript(Clone)/labelActivityTitle"));
		Assert.Equal("冲级达人", game.Text("WonderfulActivityViewScript(Clone)/grid/1/labelActivityName"));
		long gold = long.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click WonderfulActivityViewScript(Clone)/OnAcceptReward");
		Assert.Equal((gold + 30).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.Null(game.Text("WonderfulActivityViewScript(Clone)/grid/0/labelActivityName"));

		// the client's own check: one still in progress is not handed in
		game.Run("click WonderfulActivityViewScript(Clone)/grid/1/OnSelectActive", "click WonderfulActivityViewScript(Clone)/OnAcceptReward");
		Assert.Equal("主公等级达到10级", game.Text("WonderfulActivityViewScript(Clone)/labelActivityInfo"));
		Assert.Equal((gold + 30).ToString(), game.Text("MainUI(Clone)/labelGold"));
		Assert.Equal("冲级达人", game.Text("WonderfulActivityViewScript(Clone)/grid/1/labelActivityName"));
		game.Run("click WonderfulActivityViewScript(Clone)/OnBack");
	}

	[Fact]
	public void TheDiceRollComputedByTheServerGivesItsAwardAndRollingAgainWantsGold()
	{
		Open(80050);
		Assert.Equal("3", game.Text("TouZiViewScript(Clone)/labelTouCiShu"));
		game.Run("click TouZiViewScript(Clone)/OnReleaseTouZi");
		Assert.True(Host.RunUntil(() => (game.Text("TouZiViewScript(Clone)/labelJiangLi1") ?? "").StartsWith("铜钱+"), 10f), GameFixture.Screen());
		Assert.Equal("2", game.Text("TouZiViewScript(Clone)/labelTouCiShu"));
		int award = int.Parse(game.Text("TouZiViewScript(Clone)/labelJiangLi1").Substring(3));

		// rolling the dice below six again costs more gold than the player has: the client's own check
		game.Run("click TouZiViewScript(Clone)/buttonUpdate", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("元宝不足", game.Text("MoveUpAlphaTip(Clone)/label"));

		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click TouZiViewScript(Clone)/buttonGetAward");
		Assert.Equal((money + award).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		Assert.Equal((award / 10).ToString(), game.Text("TouZiViewScript(Clone)/labelPlayerGongXun"));
		game.Run("click TouZiViewScript(Clone)/OnBack");
	}

	[Fact]
	public void ThePrizeWheelSpinsForMoneyThenWantsGoldAndRanksThePrize()
	{
		Open(80053);
		Assert.Equal("铜钱+4000", game.Text("TurntableViewScript(Clone)/rewardNames7"));
		Assert.Equal("1", game.Text("TurntableViewScript(Clone)/labelMoneyNum"));
		Assert.Contains("赵云", game.Text("TurntableViewScript(Clone)/labelRank"));
		long money = long.Parse(game.Text("MainUI(Clone)/labelMoney"));
		long pond = long.Parse(game.Text("TurntableViewScript(Clone)/labelMoney"));

		// a spin for money: the stand-in's sector gives 500 to 4000
		game.Run("click TurntableViewScript(Clone)/buttonStart", "click DialogViewScript(Clone)/OnApply");
		long won = long.Parse(game.Text("MainUI(Clone)/labelMoney")) - money + 1000;
		Assert.True(won >= 500 && won <= 4000 && won % 500 == 0, won.ToString());
		Assert.Equal("0", game.Text("TurntableViewScript(Clone)/labelMoneyNum"));
		Assert.Equal((pond + 1000).ToString(), game.Text("TurntableViewScript(Clone)/labelMoney"));
		TurntableViewScript wheel = Host.Find("TurntableViewScript(Clone)").GetComponent<TurntableViewScript>();
		Assert.True(Host.RunUntil(() => !wheel.IsStartLottery, 10f));

		// no money spin left: a gold one, more gold than the player has (the client's own check)
		game.Run("click TurntableViewScript(Clone)/buttonStart", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal("元宝不足", game.Text("MoveUpAlphaTip(Clone)/label"));

		// the ranking of the player's prizes
		game.Run("click TurntableViewScript(Clone)/buttonRank");
		Assert.Equal("珍品榜", game.Text("TurntableRankViewScript(Clone)/labelTitle"));
		Assert.Contains("[ffff00]" + won + "铜钱[-]", game.Text("TurntableRankViewScript(Clone)/labelRankInfo"));
		game.Run("click TurntableRankViewScript(Clone)/OnBack", "click TurntableViewScript(Clone)/OnBack");
	}
}
