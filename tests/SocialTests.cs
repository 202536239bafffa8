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

	[Fact]
	public void FriendsListAddByNameChatAndTheBlackList()
	{
		const string friends = "ChatView(Clone)/FriendScript(Clone)";
		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes3");
		Assert.Equal("赵云", game.Text(friends + "/gridFriends/A0/labelName"));
		Assert.Equal("赵云", game.Text(friends + "/currentSelectionFriend/labelName"));
		Assert.Equal("1/20", game.Text(friends + "/labelPlayerGuanZhu"));

		// a line to the selected friend comes back in the conversation
		game.Run("input " + friends + "/input 明天见", "click " + friends + "/OnSubmit");
		Assert.Equal("明天见", game.Text(friends + "/currentSelectionFriend/chatGrid/chat999/labelChat"));

		// follow a player by name: a new row and the count
		game.Run("click " + friends + "/AddFriendByName", "input FriendAddView(Clone)/input 貂蝉", "click FriendAddView(Clone)/OnSubmit");
		Assert.Equal("貂蝉", game.Text(friends + "/gridFriends/A1/labelName"));
		Assert.Equal("2/20", game.Text(friends + "/labelPlayerGuanZhu"));

		// a name nobody has: the server's warning
		game.Run("click " + friends + "/AddFriendByName", "input FriendAddView(Clone)/input 无名氏", "click FriendAddView(Clone)/OnSubmit");
		Assert.Equal("该玩家不存在", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the black list: a player taken off it after the confirmation
		game.Run("click " + friends + "/BlakFriendList");
		Assert.Equal("张飞", game.Text("FriendBlackListView(Clone)/grid/FriendItem(Clone)/labelName"));
		game.Run("click FriendBlackListView(Clone)/grid/FriendItem(Clone)");
		Assert.Equal("是否把该玩家从黑名单移除？", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Null(Host.Find("FriendBlackListView(Clone)/grid/FriendItem(Clone)"));

		game.Run("click FriendBlackListView(Clone)/OnBack", "click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}
}
