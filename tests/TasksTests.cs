using Xunit;

// Jobs 85-95 (quests, activities, awards, sign-in and the small games) through the host, from the main city.
[Collection("SocketClient")]
public class TasksTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public TasksTests(GameFixture game)
	{
		this.game = game;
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
}
