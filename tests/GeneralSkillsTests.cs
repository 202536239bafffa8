using Xunit;

// Jobs 27-34 (secret skills, stars, unique skills, strategies, knowledge, advisers, harem) through the
// host as the user types them, from the main city of a new player, against the server stand-in.
[Collection("SocketClient")]
public class GeneralSkillsTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public GeneralSkillsTests(GameFixture game)
	{
		this.game = game;
	}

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
		int gold = int.Parse(game.Text("HouGongViewScript(Clone)/labelMyGold"));
		string progress = game.Text("HouGongViewScript(Clone)/girls0/labelProgress");

		game.Run("click HouGongViewScript(Clone)/girls0/doTouch");
		Assert.Equal((gold - 20).ToString(), game.Text("HouGongViewScript(Clone)/labelMyGold"));
		Assert.NotEqual(progress, game.Text("HouGongViewScript(Clone)/girls0/labelProgress"));

		game.Run("click HouGongViewScript(Clone)/OnHouGongs");
		Assert.Equal("元宝不足", game.Dialog());
		CloseDialog();
		game.Run("click HouGongViewScript(Clone)/OnBack");
		Assert.Null(game.Text("HouGongViewScript(Clone)/labelMyGold"));
	}
}
