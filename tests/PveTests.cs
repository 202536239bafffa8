using UnityEngine;
using Xunit;

// Team battle, multiplayer rooms, tollgate, bloody battle, legion replay and boss fight through the
// host, as the user types them from the main city.
[Collection("SocketClient")]
public class PveTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public PveTests(GameFixture game)
	{
		this.game = game;
		if (Host.Find("AnnouncementViewer2(Clone)") != null)
		{
			game.Run("click AnnouncementViewer2(Clone)/OnBack");
		}
	}

	private void WaitFor(string path)
	{
		Assert.True(Host.RunUntil(() => Host.Find(path) != null, 10f), path + GameFixture.Screen());
	}

	/// <summary>Opens the challenge hub (the function menu's 挑战 row) and picks its row.</summary>
	private void Challenge(string name)
	{
		game.Run("click MainViewScript(Clone)/OnFunctionList");
		Transform table = Host.Find("FunctionListViewScript2(Clone)/table").transform;
		int row = 0;
		for (int i = 0; i < table.childCount; i++)
		{
			if (table.GetChild(i).GetComponent<UIButtonEventScript>().keyEvent == 60090)
			{
				row = i + 1;
			}
		}
		game.Run("click FunctionListViewScript2(Clone)/table/UIButtonEventScript(Clone)#" + row);
		Transform grid = Host.Find("ChallengleViewScript(Clone)/grid").transform;
		for (int i = 0; i < grid.childCount; i++)
		{
			if (grid.GetChild(i).GetComponent<ChallengeListItem>().labelName.text == name)
			{
				row = i + 1;
			}
		}
		game.Run("click ChallengleViewScript(Clone)/grid/ChallengeListItem(Clone)#" + row);
	}

	[Fact]
	public void TheTollgateFightsItsGeneralsInOrderAndAPassedOneGivesMoney()
	{
		Challenge("过关斩将");
		const string view = "TollgateViewScript(Clone)";
		WaitFor(view + "/grid/Tollgale3004/labelName");
		Assert.Equal("过五关", game.Text(view + "/tollGateName"));
		Assert.Equal("孔秀", game.Text(view + "/grid/Tollgale3002/labelName"));
		Assert.Equal("本关进度:卞喜", game.Text(view + "/tollGateProgressRate"));

		// a general further on, once the hero stands at the current one: the server's warning
		Assert.True(Host.RunUntil(() => Host.Find(view).GetComponent<TollgateViewScript>().IsCanFight, 5f));
		game.Run("click " + view + "/grid/Tollgale3004/OnTollFight");
		Assert.Equal("请先通过前面的关卡", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the current one: the fight, its result, then the next general is the current one
		string money = game.Text("MainUI(Clone)/labelMoney");
		game.Run("click " + view + "/grid/Tollgale3001/OnTollFight");
		WaitFor("FightQueueScript(Clone)/targetLabel");
		Assert.Equal("卞喜", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultOperationScript(Clone)");
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		Assert.Equal("本关进度:孔秀", game.Text(view + "/tollGateProgressRate"));
		Assert.Equal((int.Parse(money) + 50).ToString(), game.Text("MainUI(Clone)/labelMoney"));
		game.Run("click " + view + "/OnBack");
	}

	/// <summary>From the bloody battle's menu: the stage's fight screen (the player's formation against
	/// its three squads), its fight button, the fight's result, and back on the menu.</summary>
	private void FightBloodyStage()
	{
		game.Run("click Pve3MenuView(Clone)/grid/Pve3MenuItem(Clone)#1/OnActive");
		WaitFor("Pve3FightView(Clone)/enemyCells2/labelName");
		Assert.Equal("刘备", game.Text("Pve3FightView(Clone)/attackerCells/cells0/Pve3FightGeneralItem(Clone)/labelName"));
		Assert.Equal("吕布", game.Text("Pve3FightView(Clone)/enemyCells2/labelName"));
		game.Run("click Pve3FightView(Clone)/buttons3");
		WaitFor("FightQueueScript(Clone)/targetLabel");
		Assert.Equal("华雄", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultOperationScript(Clone)");
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		WaitFor("Pve3MenuView(Clone)/grid/Pve3MenuItem(Clone)#1/labelProgress");
	}

	[Fact]
	public void TheBloodyBattleFightsAStageSquadBySquadAndItsResetIsOnceADay()
	{
		Challenge("血战");
		const string menu = "Pve3MenuView(Clone)/grid/Pve3MenuItem(Clone)";
		WaitFor(menu + "#2/labelLockDesc");
		Assert.Equal("虎牢关", game.Text(menu + "#1/labelName"));
		Assert.Equal("0/3", game.Text(menu + "#1/labelProgress"));
		Assert.Equal("通关虎牢关后开启", game.Text(menu + "#2/labelLockDesc"));

		// the first squad beaten: money, and the stage's progress on the menu
		string money = game.Text("MainUI(Clone)/labelMoney");
		FightBloodyStage();
		Assert.Equal("1/3", game.Text(menu + "#1/labelProgress"));
		Assert.Equal((int.Parse(money) + 100).ToString(), game.Text("MainUI(Clone)/labelMoney"));

		// the reset takes its gold and brings the squads back; a second one the same day is refused
		const string view = "Pve3FightView(Clone)";
		string gold = game.Text("MainUI(Clone)/labelGold");
		game.Run("click " + menu + "#1/OnActive", "click " + view + "/buttons1");
		Assert.Equal((int.Parse(gold) - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + view + "/OnBack");
		Challenge("血战");
		Assert.Equal("0/3", game.Text(menu + "#1/labelProgress"));
		FightBloodyStage();
		game.Run("click " + menu + "#1/OnActive", "click " + view + "/buttons1");
		Assert.Equal("今日重置次数已用完", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click " + view + "/OnBack");
		Assert.Null(Host.Find(view));
	}

	[Fact]
	public void TheBloodyBattlesFormationTakesAGeneralOnASiteMovesOneAndTakesOneOff()
	{
		Challenge("血战");
		game.Run("click Pve3MenuView(Clone)/grid/Pve3MenuItem(Clone)#1/OnActive");
		const string cells = "Pve3FightView(Clone)/attackerCells/cells";
		const string name = "/Pve3FightGeneralItem(Clone)/labelName";
		WaitFor(cells + "0" + name);

		// 关羽 from the list onto site 1; 刘备 dragged onto it: the two change places
		game.Run("drag Pve3FightView(Clone)/generalList/grid/GeneralListItem-a#1 " + cells + "1");
		Assert.Equal("关羽", game.Text(cells + "1" + name));
		game.Run("drag " + cells + "0/Pve3FightGeneralItem(Clone) " + cells + "1");
		Assert.Equal("刘备", game.Text(cells + "1" + name));
		Assert.Equal("关羽", game.Text(cells + "0" + name));

		// a site not open yet: the server's warning
		game.Run("drag " + cells + "0/Pve3FightGeneralItem(Clone) " + cells + "6");
		Assert.Equal("该位置尚未开启", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// back as it was: 刘备 on site 0, 关羽 off the formation
		game.Run("drag " + cells + "1/Pve3FightGeneralItem(Clone) " + cells + "0",
			"drag " + cells + "1/Pve3FightGeneralItem(Clone) Pve3FightView(Clone)/generalList");
		Assert.Equal("刘备", game.Text(cells + "0" + name));
		Assert.Null(Host.Find(cells + "1" + name));
		game.Run("click Pve3FightView(Clone)/OnBack");
		Assert.Null(Host.Find("Pve3FightView(Clone)"));
	}

	[Fact]
	public void AMultiplayerRoomIsOpenedFoughtByItsCaptainLeftAndAnotherJoined()
	{
		Challenge("多人副本");
		const string dungeon = "PropleDungeonListScript(Clone)/grid/PropleDungeonInfoScript(Clone)";
		WaitFor(dungeon + "#2/labelDungeonName");
		Assert.Equal("黄巾会战", game.Text(dungeon + "#1/labelDungeonName"));

		// the player's room for the dungeon, beside a stand-in's; a stand-in player joins it
		game.Run("click " + dungeon + "#1/OnSelection");
		const string rooms = "PeopleVierScript(Clone)/gridDungeonList/PropleListItemScript(Clone)";
		const string team = "PeopleVierScript(Clone)/teamList/listInfo";
		WaitFor(team + "1/labelName");
		Assert.Equal("队长：张飞", game.Text(rooms + "#1/labelDuiZhang"));
		Assert.Equal("黄巾会战", game.Text(rooms + "#2/labelDungeonName"));
		Assert.Equal("人数：2 / 3", game.Text(rooms + "#2/labelPlayerNum"));
		Assert.Equal("关平", game.Text(team + "1/labelName"));
		Assert.Equal("退出", game.Text(team + "0/objButton/labelButton"));

		// joining another room while in one: the server's warning
		game.Run("click " + rooms + "#1/OnPressTaskOperation");
		Assert.Equal("你已在队伍中，请先退出", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the captain starts the fight
		game.Run("click PeopleVierScript(Clone)/teamList/OnFight");
		WaitFor("FightQueueScript(Clone)/targetLabel");
		Assert.Equal("黄巾会战", game.Text("FightQueueScript(Clone)/targetLabel"));
		game.Run("click FightQueueScript(Clone)/OnResult");
		WaitFor("FightResultOperationScript(Clone)");
		game.Run("click FightResultOperationScript(Clone)/OnBack");
		WaitFor(team + "0/objButton/labelButton");

		// leaving closes the room; then the stand-in's room takes the player
		game.Run("click " + team + "0/objButton");
		Assert.Null(Host.Find(rooms + "#2"));
		Assert.Equal("?等待加入", game.Text(team + "1/labelName"));
		Assert.Null(Host.Find(team + "0/objButton/labelButton"));
		game.Run("click " + rooms + "/OnPressTaskOperation");
		Assert.Equal("人数：3 / 3", game.Text(rooms + "/labelPlayerNum"));
		Assert.Equal("张飞", game.Text(team + "0/labelName"));
		Assert.Equal("退出", game.Text(team + "1/objButton/labelButton"));
		game.Run("click PeopleVierScript(Clone)/OnBack");
	}

	[Fact]
	public void ACaptainRecruitsAFriendIntoAnEmptyPlaceOfHisRoomAndKicksHimOut()
	{
		// a dungeon outside the activity: the player's room is his alone, its places recruit
		Challenge("多人副本");
		const string dungeon = "PropleDungeonListScript(Clone)/grid/PropleDungeonInfoScript(Clone)";
		WaitFor(dungeon + "#2/labelDungeonName");
		game.Run("click " + dungeon + "#2/OnSelection");
		const string team = "PeopleVierScript(Clone)/teamList/listInfo";
		WaitFor(team + "0/labelName");
		Assert.Equal("招募", game.Text(team + "1/objButton/labelButton"));

		// a friend joins the place; with no other friend left, the server's warning
		game.Run("click " + team + "1/objButton");
		Assert.Equal("马岱", game.Text(team + "1/labelName"));
		Assert.Equal("踢出", game.Text(team + "1/objButton/labelButton"));
		Assert.NotNull(Host.Find("PeopleVierScript(Clone)/teamList/objFight"));
		game.Run("click " + team + "2/objButton");
		Assert.Equal("没有可招募的好友", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the captain kicks him out: his place is empty again
		game.Run("click " + team + "1/objButton");
		Assert.Equal("?等待加入", game.Text(team + "1/labelName"));
		Assert.Equal("招募", game.Text(team + "1/objButton/labelButton"));
		// alone again, the captain has no fight to start
		Assert.Null(Host.Find("PeopleVierScript(Clone)/teamList/objFight"));
		game.Run("click PeopleVierScript(Clone)/OnBack");
	}

	[Fact]
	public void ATeamFromTheCampaignMapFightsOnceItHasTwoAndItsReplayPlaysToTheResult()
	{
		// the campaign map's type-1 dungeon opens the team battle; 赵云's team asks for level 30
		game.Run("click MainViewScript(Clone)/OnWord", "click ConquerMapViewScript(Clone)/conquerMaps0");
		WaitFor("DungeonMapViewScript(Clone)/pointList/grid/PointItemScript(Clone)#4");
		game.Run("click DungeonMapViewScript(Clone)/pointList/grid/PointItemScript(Clone)#4/OnFight");
		Assert.Equal("黄巾余党 Lv5", game.Text("GroupViewScript(Clone)/infomationView/labelName"));
		game.Run("click GroupViewScript(Clone)/listView/grid/GroupListItemViewScript(Clone)#2/OnJoin");
		Assert.Equal("等级不足30级，无法加入", game.Dialog());

		// a team of one may not fight; with the one invited, the legion fight's replay plays to its result
		game.Run("click MessageViewScript(Clone)/OnBack", "click GroupViewScript(Clone)/createView/OnCreate", "click GroupViewScript(Clone)/teamView/OnAttack");
		Assert.Equal("队伍人数不足2人", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnBack", "click GroupViewScript(Clone)/teamView/OnInvite");
		Assert.Equal("人数:2/3", game.Text("GroupViewScript(Clone)/teamView/labelNumber"));
		game.Run("click GroupViewScript(Clone)/teamView/OnAttack");
		Assert.True(Host.RunUntil(() => Host.Find("LegionResultViewScript(Clone)/labelCombatReward") != null, 60f), GameFixture.Screen());
		Assert.Equal("你获得了,军功*50,铜钱*300", game.Text("LegionResultViewScript(Clone)/labelCombatReward"));
		game.Run("click LegionResultViewScript(Clone)/OnBack", "click GroupViewScript(Clone)/OnBack", "click DungeonMapViewScript(Clone)/OnBack",
			"click ConquerMapViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("GroupViewScript(Clone)"));
	}
	// The activity list's boss row opens the boss fight behind the lock screen; inspiring takes
	// gold until there is none, and an attack's harm walks the player's soldiers in, takes the boss's
	// hit points down, pays jade and ranks the player's harm among the others'
	[Fact]
	public void TheBossFightsInspiringWantsGoldAndAnAttackTakesTheBossHpDown()
	{
		const string view = "BossFightViewScript(Clone)/bossViewInfo";
		game.Run("click MainUI(Clone)/rightButtons1", "click ActiveteListViewScript(Clone)/grid/ActiveteInfoScript(Clone)#2/OnSend");
		WaitFor(view + "/labelName");
		Assert.Equal("董卓", game.Text(view + "/labelName"));
		Assert.EndsWith("/1000000", game.Text(view + "/labelHP"));

		// each inspiration takes 50 gold and adds 10% to the attack; without the gold, the server's warning
		int gold = int.Parse(game.Text("BossFightViewScript(Clone)/YuanBao"));
		for (int i = 0; i < gold / 50; i++)
		{
			game.Run("click " + view + "/oG1");
		}
		Assert.Equal("攻击加成 " + gold / 50 * 10 + "%", game.Text(view + "/labelFight1"));
		Assert.Equal((gold % 50).ToString(), game.Text("BossFightViewScript(Clone)/YuanBao"));
		game.Run("click " + view + "/oG1");
		Assert.Equal("元宝不足", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the attack: the cooldown starts and the soldiers' blows take the boss's hit points down
		string hp = game.Text(view + "/labelHP");
		int jade = int.Parse(game.Text("BossFightViewScript(Clone)/Yushi"));
		game.Run("click " + view + "/OnStartFight");
		Assert.StartsWith("00:", game.Text(view + "/blFightWaitTime"));
		Assert.True(Host.RunUntil(() => game.Text(view + "/labelHP") != hp, 10f), GameFixture.Screen());
		Assert.True(int.Parse(game.Text(view + "/labelHP").Split('/')[0]) < int.Parse(hp.Split('/')[0]));
		Assert.DoesNotContain("我军杀敌:0(", game.Text("BossFightViewScript(Clone)/bossFightInfo/labelFight"));
		Assert.True(int.Parse(game.Text("BossFightViewScript(Clone)/Yushi")) > jade);
		// 张角's soldiers came in beside the player's: his 3000 more harm leads the ranking
		Assert.Equal("1.张角55000[5.50%]", game.Text("BossFightViewScript(Clone)/bossFightInfo/fightInfos0"));
		Assert.Contains("\"张角加入战斗\"", GameFixture.Screen());
		// its back leaves (request 7) behind the back-from-a-fight lock, which closes it and itself
		game.Run("click BossFightViewScript(Clone)/OnBack");
		Assert.True(Host.RunUntil(() => Host.Find("BossFightViewScript(Clone)") == null && Host.Find("LoadingViewScript(Clone)") == null, 10f), GameFixture.Screen());
	}
}
