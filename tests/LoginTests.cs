/*
 * Drives the client's login flow end to end. Each test starts a fresh GameFixture process and a
 * GameServer, then points Host at the server's login port and a new temporary folder. It loads the
 * Splash level and types clicks and inputs through Host until the expected widgets appear.
 * Register talks to the server directly with one framed request, while Guide replays
 * GameFixture.GuideLines through Host.Execute. Every test ends in a finally block that disconnects
 * the SocketClient singleton, stops the server and destroys every root GameObject, so the next
 * test starts with no scene or connection left over.
 */
using System.IO;
using System.Net.Sockets;
using com.think.io;
using com.think.messages;
using UnityEngine;
using Xunit;

// The login job through the scripts as the host joins them, against the server stand-in on loopback.
[Collection("SocketClient")]
public class LoginTests
{
	/// <summary>
	/// Renders what Host currently shows into a string; the tests append it to assertion messages,
	/// so a failed wait or compare prints the screen it saw.
	/// </summary>
	private static string Screen()
	{
		StringWriter w = new StringWriter();
		Host.Show(w);
		return w.ToString();
	}

	/// <summary>A new player's opening guide, typed as the README says (GameFixture.GuideLines).</summary>
	private static void Guide()
	{
		// Each guide line must be accepted by Host.Execute and must write nothing at all; any
		// output counts as a failure and is reported with the line and the current screen. Settle
		// runs after every line, so the next line acts on the screen the previous one produced.
		foreach (string line in GameFixture.GuideLines)
		{
			StringWriter said = new StringWriter();
			Assert.True(Host.Execute(line, said));
			Assert.True(said.ToString() == "", line + ": " + said + Screen());
			Host.Settle();
		}
	}

	/// <summary>
	/// Registers an account without the client screens: one login frame goes straight to the login
	/// port, and the reply frame must be readable and of the account response type. The connection
	/// is disposed before returning.
	/// </summary>
	private static void Register(int port, string name, string password)
	{
		using (TcpClient c = new TcpClient("127.0.0.1", port))
		{
			LoginRequest r = new LoginRequest();
			r.Type = LoginRequest.REGISTRATION_LOGIN_REQUEST;
			r.UserName = name;
			r.Password = password;
			SocketClient.WriteFrame(c.GetStream(), 5, "", r);
			byte type;
			string session;
			byte[] body;
			Assert.True(SocketClient.ReadFrame(c.GetStream(), false, out type, out session, out body));
			Assert.Equal(Protocol.ResType_Account, type);
		}
	}

	[Fact]
	public void TheLoginScreenLogsInARegisteredAccountAndShowsTheWarningForAWrongPassword()
	{
		GameFixture.NewProcess();
		GameServer server = new GameServer(0, 0);
		try
		{
			// Register runs before Host.Setup, so the account already exists when the client first
			// reaches the server; the port is read back from the server rather than fixed.
			Register(server.LoginPort, "alice", "secret");
			// Each test gets its own new temporary directory, with a prefix naming the test.
			Host.Setup("127.0.0.1", server.LoginPort, Directory.CreateTempSubdirectory("login-test-").FullName);
			Application.LoadLevel("Splash");

			// splash, version check, then the game scene opens the first panel, which leads to the login screen
			Assert.True(Host.RunUntil(() => Host.Find("UI Root/LoginViewScript(Clone)/loginManagerParent/FastGameScript(Clone)") != null, 15f), Screen());
			// Click and Input return null when they succeed, which every step here asserts.
			Assert.Null(Host.Click("FastGameScript(Clone)/OnToLogin"));

			// a wrong password: the server's warning in the client's dialog, no server list
			Assert.Null(Host.Input("StartGameScript(Clone)/inputUserName alice"));
			Assert.Null(Host.Input("StartGameScript(Clone)/inputPassWord wrong"));
			Assert.Null(Host.Click("StartGameScript(Clone)/OnLogin"));
			Assert.True(Host.RunUntil(() => Host.Find("DialogManageView(Clone)/root/MessageViewScript(Clone)/labelDesc") != null, 5f), Screen());
			// The dialog's text must match the server's warning exactly, and the following check
			// proves that the failed login opened no server list.
			Assert.Equal("用户名或密码错误", Host.Find("MessageViewScript(Clone)/labelDesc").GetComponent<UILabel>().text);
			Assert.Null(Host.Find("ServerScript(Clone)"));

			// the right one: the server list (the server the stand-in names)
			Assert.Null(Host.Input("StartGameScript(Clone)/inputPassWord secret"));
			Assert.Null(Host.Click("StartGameScript(Clone)/OnLogin"));
			Assert.True(Host.RunUntil(() => Host.Find("loginManagerParent/ServerScript(Clone)/serverName") != null, 5f), Screen());
			Assert.Equal("本机一服", Host.Find("ServerScript(Clone)/serverName").GetComponent<UILabel>().text);
			// A successful login replaces the login panel, so the StartGameScript clone must be
			// gone once the server list shows.
			Assert.Null(Host.Find("StartGameScript(Clone)"));
		}
		finally
		{
			// The client disconnects before the server stops. DestroyImmediate then removes every
			// root object at once, without waiting for another frame, so nothing leaks into the
			// next test.
			SocketClient.instance.Disconnect();
			server.Stop();
			foreach (GameObject root in GameObject.AllRoots())
			{
				Object.DestroyImmediate(root);
			}
		}
	}

	[Fact]
	public void ANewAccountCreatesItsPlayerAndEntersTheMainCity()
	{
		GameFixture.NewProcess();
		GameServer server = new GameServer(0, 0);
		try
		{
			Host.Setup("127.0.0.1", server.LoginPort, Directory.CreateTempSubdirectory("city-test-").FullName);
			Application.LoadLevel("Splash");
			// Waits only for the FastGameScript clone anywhere in the scene before the commands
			// are typed.
			Assert.True(Host.RunUntil(() => Host.Find("FastGameScript(Clone)") != null, 15f), Screen());

			// register, choose the server, re-roll the name and create the player the screen names: typed as the README says
			foreach (string line in new[] {
				"click FastGameScript(Clone)/OnToRegristration",
				"input RegristrationScript(Clone)/inputUserName bob",
				"input RegristrationScript(Clone)/inputPassWord secret",
				"click RegristrationScript(Clone)/OnRegistration",
				"click ServerScript(Clone)/OnToGame" })
			{
				StringWriter said = new StringWriter();
				Assert.True(Host.Execute(line, said));
				// Here each command must write exactly the empty string, and Assert.Equal shows
				// any text that was written.
				Assert.Equal("", said.ToString());
				Host.Settle();
			}
			// The first drawn name is kept so the re-roll can be checked to have changed it.
			string drawn = Host.Find("CreatePlayerViewScript(Clone)/labelName").GetComponent<UILabel>().text;
			// the dice re-roll the name
			Assert.Null(Host.Click("CreatePlayerViewScript(Clone)/OnCreateName"));
			Host.Settle();
			string name = Host.Find("CreatePlayerViewScript(Clone)/labelName").GetComponent<UILabel>().text;
			Assert.NotEqual(drawn, name);
			// Creating the player starts the new-player guide, which Guide clicks through before
			// the main city is awaited.
			Assert.Null(Host.Click("CreatePlayerViewScript(Clone)/OnCreatePlayer"));
			Guide();

			// the main city shows the player and the resources the server gave it
			Assert.True(Host.RunUntil(() => Host.Find("MainUI(Clone)/labelGold") != null, 10f), Screen());
			// Settle runs after the gold label appears, so the name and money labels are filled
			// before they are read.
			Host.Settle();
			Assert.Equal(name, Host.Find("MainUI(Clone)/labelPlayerName").GetComponent<UILabel>().text);
			// The starting resources a new player gets from the server are shown as 10000 money
			// and 100 gold.
			Assert.Equal("10000", Host.Find("MainUI(Clone)/labelMoney").GetComponent<UILabel>().text);
			Assert.Equal("100", Host.Find("MainUI(Clone)/labelGold").GetComponent<UILabel>().text);
		}
		finally
		{
			SocketClient.instance.Disconnect();
			server.Stop();
			foreach (GameObject root in GameObject.AllRoots())
			{
				Object.DestroyImmediate(root);
			}
		}
	}

	[Fact]
	public void QuickStartMakesAnAccountThatTheClientSavesAndEntersTheGameWithIt()
	{
		GameFixture.NewProcess();
		GameServer server = new GameServer(0, 0);
		try
		{
			Host.Setup("127.0.0.1", server.LoginPort, Directory.CreateTempSubdirectory("fast-test-").FullName);
			Application.LoadLevel("Splash");
			Assert.Null(Host.Click("FastGameScript(Clone)/OnStart"));
			Assert.True(Host.RunUntil(() => Host.Find("ServerScript(Clone)/serverName") != null, 10f), Screen());
			// Quick start makes an account itself: the client must have saved a user name
			// beginning with guest under GameCache.USER_NAME_KEY, and the empty default fails the
			// check if nothing was saved.
			Assert.StartsWith("guest", PlayerPrefs.GetString(GameCache.USER_NAME_KEY, ""));
			Host.Settle();
			Assert.Null(Host.Click("ServerScript(Clone)/OnToGame"));
			Host.Settle();
			Assert.Null(Host.Click("CreatePlayerViewScript(Clone)/OnCreatePlayer"));
			Guide();
			// Unlike the new-account test, this one only waits for the main city's name label and
			// compares no values.
			Assert.True(Host.RunUntil(() => Host.Find("MainUI(Clone)/labelPlayerName") != null, 10f), Screen());
		}
		finally
		{
			SocketClient.instance.Disconnect();
			server.Stop();
			foreach (GameObject root in GameObject.AllRoots())
			{
				Object.DestroyImmediate(root);
			}
		}
	}
}
