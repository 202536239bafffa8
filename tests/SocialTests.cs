using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The social jobs through the host as the user types them, from the main city of the
// class's game: chat, friends, messages, announcements, dialogs.
[Collection("SocketClient")]
public class SocialTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public SocialTests(GameFixture game)
	{
		this.game = game;
	}

	/// <summary>The names the rows under the grid show.</summary>
	private static List<string> Rows(string grid)
	{
		List<string> names = new List<string>();
		Transform t = Host.Find(grid).transform;
		for (int i = 0; i < t.childCount; i++)
		{
			UILabel label = t.GetChild(i).Find("labelName")?.GetComponent<UILabel>();
			if (label != null && t.GetChild(i).gameObject.activeSelf)
			{
				names.Add(label.text);
			}
		}
		return names;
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

		// a line's menu follows its sender
		game.Run("click ChatView(Clone)/table/ChatItem9998", "click ChatMenuView(Clone)/btnAddFriend");
		Assert.Null(Host.Find("ChatMenuView(Clone)"));
		game.Run("click FrameWorkViewScript(Clone)/navipanes3");
		Assert.Contains("貂蝉", Rows("ChatView(Clone)/FriendScript(Clone)/gridFriends"));
		game.Run("click FrameWorkViewScript(Clone)/navipanes2");

		// a face picked from the face screen goes on the end of the line
		game.Run("click ChatView(Clone)/OnFace", "click ChatFaceView(Clone)/table/ChatFaceItemView(Clone)");
		Assert.Null(Host.Find("ChatFaceView(Clone)"));
		Assert.Equal(6, game.Text("ChatView(Clone)/input").Length);
		Assert.StartsWith("hello", game.Text("ChatView(Clone)/input"));

		game.Run("click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}

	[Fact]
	public void FriendsListAddByNameChatAndTheBlackList()
	{
		const string friends = "ChatView(Clone)/FriendScript(Clone)";
		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes3");
		Assert.Contains("赵云", Rows(friends + "/gridFriends"));
		Assert.Equal("赵云", game.Text(friends + "/currentSelectionFriend/labelName"));
		string count = game.Text(friends + "/labelPlayerGuanZhu");

		// a line to the selected friend comes back in the conversation
		game.Run("input " + friends + "/input 明天见", "click " + friends + "/OnSubmit");
		Assert.Equal("明天见", game.Text(friends + "/currentSelectionFriend/chatGrid/chat999/labelChat"));
		// and in the main city's chat ticker, after the lines before it
		Assert.True(Host.RunUntil(() => game.Text("MainUI(Clone)/labelChat") == "明天见", 10f), GameFixture.Screen());
		// the next line stands above it
		game.Run("input " + friends + "/input 再见", "click " + friends + "/OnSubmit");
		string chats = friends + "/currentSelectionFriend/chatGrid/";
		Assert.Equal("再见", game.Text(chats + "chat998/labelChat"));
		Assert.True(Host.Find(chats + "chat998").transform.localPosition.y > Host.Find(chats + "chat999").transform.localPosition.y);

		// follow a player by name (he leaves the black list): a new row and the count
		game.Run("click " + friends + "/AddFriendByName", "input FriendAddView(Clone)/input 张飞", "click FriendAddView(Clone)/OnSubmit");
		Assert.Contains("张飞", Rows(friends + "/gridFriends"));
		Assert.Equal(int.Parse(count.Split('/')[0]) + 1 + "/" + count.Split('/')[1], game.Text(friends + "/labelPlayerGuanZhu"));

		// a name nobody has: the server's warning
		game.Run("click " + friends + "/AddFriendByName", "input FriendAddView(Clone)/input 无名氏", "click FriendAddView(Clone)/OnSubmit");
		Assert.Equal("该玩家不存在", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose");

		// the selected friend onto the black list, after the confirmation
		game.Run("click " + friends + "/currentSelectionFriend/btnBlack");
		Assert.Equal("你确定要将该好友拖入黑名单吗?", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.DoesNotContain("赵云", Rows(friends + "/gridFriends"));

		// the black list: he alone is on it, and is taken off it after the confirmation
		game.Run("click " + friends + "/BlakFriendList");
		Assert.Equal(new[] { "赵云" }, Rows("FriendBlackListView(Clone)/grid"));
		game.Run("click FriendBlackListView(Clone)/grid/FriendItem(Clone)");
		Assert.Equal("是否把该玩家从黑名单移除？", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnApply");
		Assert.Empty(Rows("FriendBlackListView(Clone)/grid"));

		game.Run("click FriendBlackListView(Clone)/OnBack", "click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}

	[Fact]
	public void MessagesAreReadAndAPlayersMessageFollowsHimBack()
	{
		const string row = "ShortMsgViewScript(Clone)/grid/ShortMsgEventScript(Clone)";
		game.Run("click MainUI(Clone)/rightButtons0");
		List<string> texts = new List<string>();
		foreach (Transform t in Host.Find("ShortMsgViewScript(Clone)/grid").transform)
		{
			texts.Add(t.Find("ContentLbl").GetComponent<UILabel>().text);
		}
		Assert.Contains("关羽关注了你，是否也关...", texts);
		Assert.Contains("欢迎主公来到本机一服！...", texts);

		// each message opens in the dialog and leaves the box; the player's one follows him on Apply
		// (the box also keeps what the games of other test classes were sent: their warnings are closed)
		texts.Clear();
		while (Host.Find(row) != null)
		{
			game.Run("click " + row + "/OpenMessage");
			texts.Add(game.Text("DialogViewScript(Clone)/labelDesc"));
			game.Run("click DialogViewScript(Clone)/OnApply");
			while (game.Dialog() != null)
			{
				game.Run("click MessageViewScript(Clone)/OnClose");
			}
		}
		Assert.Contains("关羽关注了你，是否也关注他？", texts);
		Assert.Contains("欢迎主公来到本机一服！", texts);
		game.Run("click ShortMsgViewScript(Clone)/OnBack");

		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes3");
		Assert.Contains("关羽", Rows("ChatView(Clone)/FriendScript(Clone)/gridFriends"));

		// following him again by name: the server's warning
		game.Run("click ChatView(Clone)/FriendScript(Clone)/AddFriendByName", "input FriendAddView(Clone)/input 关羽", "click FriendAddView(Clone)/OnSubmit");
		Assert.Equal("你已关注该玩家", game.Dialog());
		game.Run("click MessageViewScript(Clone)/OnClose", "click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}

	[Fact]
	public void TheAnnouncementsTheServerSentOpenAfterEnteringAndClose()
	{
		Assert.True(Host.RunUntil(() => Host.Find("AnnouncementViewer2(Clone)/labelTempContent") != null, 5f), GameFixture.Screen());
		Assert.Equal("天下大事", game.Text("AnnouncementViewer2(Clone)/labelTitle"));
		Assert.Equal("今日20点开放攻城战，请各位主公做好准备。", game.Text("AnnouncementViewer2(Clone)/labelTempContent"));
		// the second tab: the whole server's announcements
		game.Run("click AnnouncementViewer2(Clone)/annTypeButtons1");
		Assert.Equal("全服活动", game.Text("AnnouncementViewer2(Clone)/labelTitle"));
		Assert.Equal("双倍经验", game.Text("AnnouncementViewer2(Clone)/table/AnnouncementItem(Clone)00/labelTitle"));
		game.Run("click AnnouncementViewer2(Clone)/OnBack");
		Assert.Null(Host.Find("AnnouncementViewer2(Clone)"));
	}

	[Fact]
	public void TheEventDialogLeadsOnAndAConfirmationIsAskedAndAnswered()
	{
		// the story event on the main city's activity entry, its button to the message box
		game.Run("click MainUI(Clone)/aItem/OnFunction");
		Assert.Equal("主公请留步", game.Text("DialogEventViewScript(Clone)/labelTitle"));
		Assert.Equal("前往", game.Text("DialogEventViewScript(Clone)/labelButton"));
		game.Run("click DialogEventViewScript(Clone)/OnOperation");
		Assert.Null(Host.Find("DialogEventViewScript(Clone)"));
		Assert.NotNull(Host.Find("ShortMsgViewScript(Clone)"));
		game.Run("click ShortMsgViewScript(Clone)/OnBack");

		// more friend places: the server asks, Cancel sends nothing, Apply pays 10 gold
		const string friends = "ChatView(Clone)/FriendScript(Clone)";
		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes3");
		string[] count = game.Text(friends + "/labelPlayerGuanZhu").Split('/');
		int gold = int.Parse(game.Text("MainUI(Clone)/labelGold"));
		game.Run("click " + friends + "/AddMaxFocusOnNum");
		Assert.Equal("花费10元宝增加10个关注上限，是否继续？", game.Text("DialogViewScript(Clone)/labelDesc"));
		game.Run("click DialogViewScript(Clone)/OnCanel");
		Assert.Equal(string.Join("/", count), game.Text(friends + "/labelPlayerGuanZhu"));
		game.Run("click " + friends + "/AddMaxFocusOnNum", "click DialogViewScript(Clone)/OnApply");
		Assert.Equal(count[0] + "/" + (int.Parse(count[1]) + 10), game.Text(friends + "/labelPlayerGuanZhu"));
		Assert.Equal((gold - 10).ToString(), game.Text("MainUI(Clone)/labelGold"));
		game.Run("click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
	}
}

// Chat with the server stand-in's own level-30 role (veteran), logged in through the role list:
// past the client's level check for speaking.
[Collection("SocketClient")]
public class VeteranSocialTests : IClassFixture<VeteranFixture>
{
	private readonly VeteranFixture game;

	public VeteranSocialTests(VeteranFixture game)
	{
		this.game = game;
	}

	[Fact]
	public void ALineSentComesBackOnItsChannelAndInTheChatLine()
	{
		game.Run("click MainUI(Clone)/OnChat", "click FrameWorkViewScript(Clone)/navipanes2");
		game.Run("input ChatView(Clone)/input 大家好", "click ChatView(Clone)/OnSubmit");
		Assert.Equal("老将：大家好", game.Text("ChatView(Clone)/table/ChatItem9997/labelContent"));
		Assert.Equal("", game.Text("ChatView(Clone)/input"));
		Assert.True(Host.RunUntil(() => game.Text("MainUI(Clone)/labelChat") == "老将：大家好", 10f), GameFixture.Screen());
		// an empty line: the script sends nothing
		game.Run("click ChatView(Clone)/OnSubmit");
		Assert.Null(Host.Find("ChatView(Clone)/table/ChatItem9996"));
		Assert.Null(game.Dialog());
		game.Run("click ChatView(Clone)/ComponentParents0/FrameWorkViewScript(Clone)/OnBack");
		Assert.Null(Host.Find("ChatView(Clone)"));
	}
}
