using System;
using System.IO;
using com.think.io;
using UnityEngine;
using Xunit;

// The opening guide and the first general pick: a new player meets them before the
// main city, so each test starts its own game (as LoginTests does) and types the README's lines.
[Collection("SocketClient")]
public class GuideTests : IDisposable
{
	private readonly GameServer server = new GameServer(0, 0);
	private const string Dialog = "GuideSceneViewScript(Clone)/ComponentParents3/GuideComponentView(Clone)/label";

	/// <summary>A new device against the server, up to the first panel.</summary>
	private void Start()
	{
		Host.Setup("127.0.0.1", server.LoginPort, Directory.CreateTempSubdirectory("guide-test-").FullName);
		Application.LoadLevel("Splash");
		Assert.True(Host.RunUntil(() => Host.Find("FastGameScript(Clone)") != null, 15f), GameFixture.Screen());
	}

	private static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			StringWriter said = new StringWriter();
			Assert.True(Host.Execute(line, said));
			Assert.True(said.ToString() == "", line + ": " + said + GameFixture.Screen());
			Host.Settle();
		}
	}

	private static string Text(string path)
	{
		GameObject go = Host.Find(path);
		return go == null || go.GetComponent<UILabel>() == null ? null : go.GetComponent<UILabel>().text;
	}

	/// <summary>The README's register lines up to the player made: the guide's first dialog shows.</summary>
	private string Register(string account)
	{
		Start();
		Run("click FastGameScript(Clone)/OnToRegristration",
			"input RegristrationScript(Clone)/inputUserName " + account,
			"input RegristrationScript(Clone)/inputPassWord secret",
			"click RegristrationScript(Clone)/OnRegistration",
			"click ServerScript(Clone)/OnToGame");
		string name = Text("CreatePlayerViewScript(Clone)/labelName");
		Run("click CreatePlayerViewScript(Clone)/OnCreatePlayer");
		return name;
	}

	[Fact]
	public void TheGuideWalksANewPlayerToTheMainCityAndIsNotShownAgainAfterItsLastStep()
	{
		string name = Register("guide1");
		// the first step: its dialog names the player; the main city waits for the guide
		Assert.Equal(name + "主公，天下大乱，请选一位武将随你出征。", Text(Dialog));
		Assert.Null(Host.Find("MainUI(Clone)"));
		Run(GameFixture.GuideLines[0], GameFixture.GuideLines[1], GameFixture.GuideLines[2]);
		// the last step's dialog opens the main city and the 官府's screen
		Run(GameFixture.GuideLines[3]);
		Assert.Equal("官府", Text("BuildInfoViewScript(Clone)/labels0"));
		Assert.Equal(name, Text("MainUI(Clone)/labelPlayerName"));
		Assert.Null(Host.Find("GuideSceneViewScript(Clone)"));
		Run(GameFixture.GuideLines[4]);

		// the server kept the last step: the same account logging in again enters the main city at once
		SocketClient.instance.Disconnect();
		foreach (GameObject root in GameObject.AllRoots())
		{
			UnityEngine.Object.DestroyImmediate(root);
		}
		Start();
		Run("click FastGameScript(Clone)/OnToLogin",
			"input StartGameScript(Clone)/inputUserName guide1",
			"input StartGameScript(Clone)/inputPassWord secret",
			"click StartGameScript(Clone)/OnLogin",
			"click ServerScript(Clone)/OnToGame",
			"click PlayerListView(Clone)/grid/PlayerListItem(Clone)",
			"click PlayerListView(Clone)/OnBeginGame");
		Assert.True(Host.RunUntil(() => Host.Find("MainUI(Clone)/labelPlayerName") != null, 10f), GameFixture.Screen());
		Assert.Null(Host.Find("GuideSceneViewScript(Clone)"));
		Assert.Null(Host.Find("SixSecView(Clone)"));
	}

	[Fact]
	public void TheFirstPickShowsThreeGeneralsAndTheChosenOneJoinsThePlayer()
	{
		Register("guide2");
		Run(GameFixture.GuideLines[0]);
		Assert.Equal("张飞", Text("SixSecView(Clone)/generals0/labelName"));
		Assert.Equal("赵云", Text("SixSecView(Clone)/generals1/labelName"));
		Assert.Equal("诸葛亮", Text("SixSecView(Clone)/generals2/labelName"));
		// a general's details, then back to choose again
		Run("click SixSecView(Clone)/generals0/OnActive");
		Assert.Equal("燕人张翼德，勇冠三军。", Text("SixSecGeneralInfomation(Clone)/labelTalk"));
		Run("click SixSecGeneralInfomation(Clone)/OnReChoice");
		Assert.Null(Host.Find("SixSecGeneralInfomation(Clone)"));
		// 赵云 chosen: the pick closes and the next dialog speaks in his name
		Run(GameFixture.GuideLines[1], GameFixture.GuideLines[2]);
		Assert.Null(Host.Find("SixSecView(Clone)"));
		Assert.Equal("赵云愿随主公左右。请到主城升级官府。", Text(Dialog));
		Run(GameFixture.GuideLines[3], GameFixture.GuideLines[4]);
		Assert.Equal("100", Text("MainUI(Clone)/labelGold"));
		// he is among the player's generals (the bag's list)
		Run("click MainUI(Clone)/bottomButtons0");
		Assert.Contains(Host.Find("PackageViewScript(Clone)/ComponentParents1/GeneralsListScript(Clone)/grid").GetComponentsInChildren<UILabel>(), l => l.text == "赵云");
	}

	public void Dispose()
	{
		SocketClient.instance.Disconnect();
		server.Stop();
		foreach (GameObject root in GameObject.AllRoots())
		{
			UnityEngine.Object.DestroyImmediate(root);
		}
	}
}
