using Xunit;

// The social jobs (80-84) through the host as the user types them, from the main city of the
// class's game: chat, friends, messages, announcements, dialogs.
[Collection("SocketClient")]
public class SocialTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public SocialTests(GameFixture game)
	{
		this.game = game;
	}

	[Fact]
	public void ChatShowsTheWorldChannelAndRefusesALineBelowLevel15()
	{
		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes2");
		Assert.Equal("世界", game.Text("ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/navipanes2/labelName"));
		Assert.Equal("赵云：今晚一起攻城，城门下集合", game.Text("ChatView(Clone)/table/ChatItem9999/labelContent"));
		Assert.Equal("貂蝉：新来的主公，欢迎！", game.Text("ChatView(Clone)/table/ChatItem9998/labelContent"));

		// a new player (level 1) may not speak: the script's own check, the line stays in the input
		game.Run("input ChatView(Clone)/input hello", "click ChatView(Clone)/OnSubmit");
		Assert.Equal("君主等级达到15级以后才能发言", game.Text("MoveUpAlphaTip(Clone)/label"));
		Assert.Equal("hello", game.Text("ChatView(Clone)/input"));

		game.Run("click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}
}
