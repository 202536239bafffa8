using com.think.io;
using UnityEngine;
using Xunit;

// The start's jobs after the first login: change password, server list, role list. Each test starts the
// game again (as a new process) on the fixture's server and data, so the login screen holds the account saved before.
[Collection("SocketClient")]
public class StartTests : IClassFixture<GameFixture>
{
	private readonly GameFixture game;

	public StartTests(GameFixture game)
	{
		this.game = game;
	}

	private void Restart()
	{
		SocketClient.instance.Disconnect();
		foreach (GameObject root in GameObject.AllRoots())
		{
			Object.DestroyImmediate(root);
		}
		string data = Application.persistentDataPath;
		GameFixture.NewProcess();
		Host.Setup("127.0.0.1", game.Server.LoginPort, data);
		Application.LoadLevel("Splash");
		Assert.True(Host.RunUntil(() => Host.Find("StartGameScript(Clone)/inputUserName") != null, 15f), GameFixture.Screen());
		Host.Settle();
	}

	private void WaitFor(string path)
	{
		Assert.True(Host.RunUntil(() => Host.Find(path) != null, 10f), path + GameFixture.Screen());
	}

	private void CloseDialog()
	{
		game.Run("click MessageViewScript(Clone)/OnClose");
		Assert.Null(game.Dialog());
	}

	[Fact]
	public void ChangingThePasswordLetsTheNewOneLogInAndNotTheOldOne()
	{
		Restart();
		string name = game.Text("StartGameScript(Clone)/inputUserName");
		string old = game.Text("StartGameScript(Clone)/inputPassWord");
		string changed = old + "2";
		game.Run("click StartGameScript(Clone)/OnToModifyPassword",
			"input ModifyPasswordScript(Clone)/inputPassWord1 wrong",
			"input ModifyPasswordScript(Clone)/inputPassWord2 " + changed,
			"click ModifyPasswordScript(Clone)/OnModifyPassword");
		Assert.Equal(name, game.Text("ModifyPasswordScript(Clone)/inputUserName"));
		Assert.Equal("用户名或密码错误", game.Dialog());
		CloseDialog();

		game.Run("input ModifyPasswordScript(Clone)/inputPassWord1 " + old,
			"click ModifyPasswordScript(Clone)/OnModifyPassword");
		Assert.Equal("密码修改成功", game.Dialog());
		CloseDialog();

		// back on the login screen, which holds the saved new password: the old one is refused
		game.Run("click ModifyPasswordScript(Clone)/OnBackView");
		Assert.Equal(changed, game.Text("StartGameScript(Clone)/inputPassWord"));
		game.Run("input StartGameScript(Clone)/inputPassWord " + old, "click StartGameScript(Clone)/OnLogin");
		Assert.Equal("用户名或密码错误", game.Dialog());
		CloseDialog();
		game.Run("input StartGameScript(Clone)/inputPassWord " + changed, "click StartGameScript(Clone)/OnLogin");
		WaitFor("ServerViewScript(Clone)/tableNew/ServerItemInfoScript(Clone)/labelServerName");
	}

	[Fact]
	public void TheServerListEntersANewServerThroughCreatingItsPlayerButNotOneClosedForUpkeep()
	{
		Restart();
		// an account that logged in before gets the list at login
		game.Run("click StartGameScript(Clone)/OnLogin");
		WaitFor("ServerViewScript(Clone)/tableLast/ServerItemInfoScript(Clone)/labelServerName");
		Assert.Equal("本机一服", game.Text("ServerViewScript(Clone)/tableLast/ServerItemInfoScript(Clone)/labelServerName"));
		Assert.Equal("本机二服", game.Text("ServerViewScript(Clone)/tableNew/ServerItemInfoScript(Clone)/labelServerName"));
		Assert.Equal("良好", game.Text("ServerViewScript(Clone)/tableNew/ServerItemInfoScript(Clone)/labelServerState"));

		// the server closed for upkeep is listed under "more" and takes no one in
		game.Run("click ServerViewScript(Clone)/OnOpenList");
		Assert.Equal("本机三服", game.Text("ServerViewScript(Clone)/tableNew2/ServerItemInfoScript(Clone)/labelServerName"));
		Assert.Equal("维护", game.Text("ServerViewScript(Clone)/tableNew2/ServerItemInfoScript(Clone)/labelServerState"));
		game.Run("click ServerViewScript(Clone)/tableNew2/ServerItemInfoScript(Clone)/OnSend");
		Assert.Null(Host.Find("CreatePlayerViewScript(Clone)"));

		// the new server, where the account has no role: create one and enter the main city there
		game.Run("click ServerViewScript(Clone)/tableNew/ServerItemInfoScript(Clone)/OnSend");
		string name = game.Text("CreatePlayerViewScript(Clone)/labelName");
		game.Run("click CreatePlayerViewScript(Clone)/OnCreatePlayer");
		game.Run(GameFixture.GuideLines);
		WaitFor("MainUI(Clone)/labelPlayerName");
		Assert.Equal(name, game.Text("MainUI(Clone)/labelPlayerName"));
		Assert.Null(Host.Find("ServerViewScript(Clone)"));
	}

	[Fact]
	public void EnteringAServerWithARoleListsItsRolesAndEntersWithThePickedOne()
	{
		Restart();
		game.Run("click StartGameScript(Clone)/OnLogin",
			"click ServerViewScript(Clone)/tableLast/ServerItemInfoScript(Clone)/OnSend");
		WaitFor("PlayerListView(Clone)/grid/PlayerListItem(Clone)/labelName");
		string name = game.Text("PlayerListView(Clone)/grid/PlayerListItem(Clone)/labelName");
		Assert.Equal("LV1", game.Text("PlayerListView(Clone)/grid/PlayerListItem(Clone)/labelLevel"));

		// no role checked: the client sends nothing
		game.Run("click PlayerListView(Clone)/OnBeginGame");
		Assert.Null(Host.Find("MainUI(Clone)"));

		game.Run("click PlayerListView(Clone)/grid/PlayerListItem(Clone)", "click PlayerListView(Clone)/OnBeginGame");
		WaitFor("MainUI(Clone)/labelPlayerName");
		Assert.Equal(name, game.Text("MainUI(Clone)/labelPlayerName"));
		// the city shows its buildings' levels
		Assert.Equal("1", game.Text("MainViewScript(Clone)/buildings/buildings0/Label - Level"));
	}
}
