using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using com.think.io;
using UnityEngine;
using Xunit;

// The game started once for a test class: the server stand-in on loopback, the host from the splash
// screen, a new account registered, its player created, the opening guide walked (the first general
// picked) and the main city open, typed as the README says.
// A test class takes it with IClassFixture<GameFixture> and [Collection("SocketClient")].
public class GameFixture : IDisposable
{
	public readonly GameServer Server;

	/// <summary>A new player's opening guide, typed as the README says: its dialog, the first general
	/// picked (赵云), the dialog that opens the main city and the 官府's screen, that screen closed.</summary>
	public static readonly string[] GuideLines = {
		"click GuideComponentView(Clone)/OnNext",
		"click SixSecView(Clone)/generals1/OnActive",
		"click SixSecGeneralInfomation(Clone)/OnChoice",
		"click GuideComponentView(Clone)/OnNext",
		"click BuildInfoViewScript(Clone)/OnBack" };

	public GameFixture() : this(false)
	{
	}

	protected GameFixture(bool veteran)
	{
		NewProcess();
		Server = new GameServer(0, 0);
		Host.Setup("127.0.0.1", Server.LoginPort, Directory.CreateTempSubdirectory("game-test-").FullName);
		Application.LoadLevel("Splash");
		Assert.True(Host.RunUntil(() => Host.Find("FastGameScript(Clone)") != null, 15f), Screen());
		if (veteran)
		{
			Run("click FastGameScript(Clone)/OnToLogin",
				"input StartGameScript(Clone)/inputUserName veteran",
				"input StartGameScript(Clone)/inputPassWord secret",
				"click StartGameScript(Clone)/OnLogin",
				"click ServerScript(Clone)/OnToGame",
				"click PlayerListView(Clone)/grid/PlayerListItem(Clone)",
				"click PlayerListView(Clone)/OnBeginGame");
		}
		else
		{
			Run("click FastGameScript(Clone)/OnToRegristration",
				"input RegristrationScript(Clone)/inputUserName player" + Guid.NewGuid().ToString("N").Substring(0, 8),
				"input RegristrationScript(Clone)/inputPassWord secret",
				"click RegristrationScript(Clone)/OnRegistration",
				"click ServerScript(Clone)/OnToGame",
				"click CreatePlayerViewScript(Clone)/OnCreatePlayer");
			Run(GuideLines);
		}
		Assert.True(Host.RunUntil(() => Host.Find("MainUI(Clone)/labelGold") != null, 10f), Screen());
		Host.Settle();
	}

	/// <summary>The game's static state as a new process has it: the static fields of the game's
	/// scripts back to their first values (the scripts keep their caches in statics, and the test
	/// classes run one game each in one process).</summary>
	public static void NewProcess()
	{
		foreach (Type type in typeof(GameCache).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters)
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
			}
			if (type.TypeInitializer != null)
			{
				// the runtime runs a type initializer once: a method of our own calls it again
				DynamicMethod again = new DynamicMethod("again", null, Type.EmptyTypes, type.Module, true);
				ILGenerator il = again.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				again.Invoke(null, null);
			}
		}
	}

	/// <summary>Types the lines one by one, as the host's user would; each must be taken without a word.</summary>
	public void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			StringWriter said = new StringWriter();
			Assert.True(Host.Execute(line, said));
			Assert.True(said.ToString() == "", line + ": " + said + Screen());
			Host.Settle();
		}
	}

	/// <summary>The text of the label or input at the path (as Host.Find finds it), null where none shows.</summary>
	public string Text(string path)
	{
		GameObject go = Host.Find(path);
		if (go == null)
		{
			return null;
		}
		UIInput input = go.GetComponent<UIInput>();
		UILabel label = go.GetComponent<UILabel>();
		return input != null ? input.text : label != null ? label.text : null;
	}

	/// <summary>The text of the client's message dialog, null where none shows.</summary>
	public string Dialog()
	{
		return Text("DialogManageView(Clone)/root/MessageViewScript(Clone)/labelDesc");
	}

	public static string Screen()
	{
		StringWriter w = new StringWriter();
		Host.Show(w);
		return w.ToString();
	}

	public void Dispose()
	{
		SocketClient.instance.Disconnect();
		Server.Stop();
		foreach (GameObject root in GameObject.AllRoots())
		{
			UnityEngine.Object.DestroyImmediate(root);
		}
	}
}

// The game started once for a test class with the server stand-in's own level-30 role (veteran), logged
// in and picked from the role list as the README says, in the main city.
public class VeteranFixture : GameFixture
{
	public VeteranFixture() : base(true)
	{
	}
}
