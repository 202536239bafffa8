/*
 * Runs the login scene. On start it shows the client version and replaces any existing login panel
 * with one chosen by login type and saved credentials. For normal login it connects to the login
 * server, and it starts the scene sound. When a server response arrives, the current panel gives
 * way to the enter-game panel, which receives that response. A popup list can switch the server
 * address, which is saved to PlayerPrefs.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.switchScene;
using com.think.data.prefab;
using com.think.url;

public class LoginViewScript : SceneViewer
{
	public UILabel labelVersion;
	
	public GameObject loginManagerParent;
	public GameObject objHelp;
	
	public GameObject parentPopList;
	public UIPopupList popList;
	public UILabel labelPort;
	string url;
	int port;
	
	private readonly string POP_LIST_KEY = "SAVE_URL_KEY";
	private readonly string POP_LIST_DEFAULT_VALUE = "203.0.113.10:8001";
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		labelVersion.text = "V" + GameInfo.instance.ClientVersion;
		Init();
	}
	
	public void Init()
	{
		// Any panel already under the parent is hidden and destroyed first, so calling Init again
		// leaves a single panel.
		LoginManagerScript loginManager = loginManagerParent.GetComponentInChildren<LoginManagerScript>();
		if(loginManager != null)
		{
			Utils.SetActive(loginManager.gameObject , false);
			Destroy(loginManager.gameObject);
		}
		// Saved credentials are copied into GameCache; an empty string means nothing was saved.
		GameCache.userName = PlayerPrefs.GetString(GameCache.USER_NAME_KEY, string.Empty);
		GameCache.userPassword = PlayerPrefs.GetString(GameCache.PASS_WORD_KEY, string.Empty);
		
		if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.NORMAL_LOGIN)
		{
			// The login panel opens only when both a user name and a password are saved; otherwise
			// the start-game panel is shown.
			bool isOld = GameCache.userName != string.Empty && GameCache.userPassword != string.Empty;
			int prefabId = PrefabComponentConst.PREFAB_START_GAME_ID;
			if(isOld)
			{
				prefabId = PrefabComponentConst.PREFAB_AT_LOGIN_ID;
			}
			
			Utils.getInst(loginManagerParent , PrefabComponentManager.instance.GetPrefabComponent(prefabId)).GetComponent<LoginManagerScript>().LoginParent = loginManagerParent;
		}
		else if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.IOS_91_LOGIN)
		{
			int ios91 = PrefabComponentConst.PREFAB_XIAOMI_91_ID;
			Utils.getInst(loginManagerParent , PrefabComponentManager.instance.GetPrefabComponent(ios91)).GetComponent<LoginManagerScript>().LoginParent = loginManagerParent;
		}
		else
		{
			int prefabId = PrefabComponentConst.PREFAB_FASET_TO_LOGIN_ID;
			Utils.getInst(loginManagerParent , PrefabComponentManager.instance.GetPrefabComponent(prefabId)).GetComponent<LoginManagerScript>().LoginParent = loginManagerParent;
		}
		
			// The address is read for every login type, but only normal login connects here.
			url = URLSelector.instance.LoginServerIp;
			port =URLSelector.instance.LoginServerPort;
			if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.NORMAL_LOGIN)
			{
				Utils.ConnectToServer(url, port);
			}
		SceneManager.Instance.PlaySound(1, true);
	}
	
	protected override void _OnDisable()
	{
		SceneManager.Instance.StopSound();
		base._OnDisable();
	}
	
	//清除存档
	void OnClearSave()
	{
		// Deleting all PlayerPrefs also removes the saved user name, password and server address,
		// after which the panel is reset to the start-game panel.
		PlayerPrefs.DeleteAll();
		LoginManagerScript loginManager = loginManagerParent.GetComponentInChildren<LoginManagerScript>();
		Destroy(loginManager.gameObject);
		Utils.getInst(loginManagerParent , PrefabComponentManager.instance.GetPrefabComponent(PrefabComponentConst.PREFAB_START_GAME_ID)).GetComponent<LoginManagerScript>().LoginParent = loginManagerParent;
	}
	
	void OnMoreGame()
	{
		AndroidGameSdk.enterUI((int)OpType.MoreGame);
	}
	
	void OnShare(int keyEvent)
	{
		AndroidGameSdk.enterUI(keyEvent);
	}
	
	private void setDefaultPopList()
	{
		setPopList(POP_LIST_DEFAULT_VALUE);
	}
	/// <summary>
	/// Text is expected as host:port and is saved before parsing. With exactly two parts the port
	/// goes through int.Parse, which throws on non-numeric text; any other split reuses the
	/// previous url and port for the connection.
	/// </summary>
	private void setPopList(string text)
	{
		PlayerPrefs.SetString(POP_LIST_KEY, text);
		PlayerPrefs.Save();
		string[] keys = text.Split(':');
		if (keys.Length == 2)
		{
			port = int.Parse(keys[1]);
			url = keys[0];
		}
		Utils.ConnectToServer(url, port);
	}
	void OnSelectionChange()
	{
		string solution = popList.selection;
		setPopList(solution);
	}
	
	public ServerResponse SResponse
	{
		set
		{
			// A login panel must exist under the parent; it is removed before the server panel is
			// shown.
			LoginManagerScript loginManager = loginManagerParent.GetComponentInChildren<LoginManagerScript>();
			Utils.SetActive(loginManager.gameObject, false);
			Destroy(loginManager.gameObject);
			
			// ServerScript is looked up on this object itself; when it is absent, an enter-game
			// panel is created under the parent and given that parent, and the help object is
			// hidden.
			ServerScript serve = base.gameObject.GetComponent<ServerScript>();
			if(serve == null)
			{
				serve = Utils.getInst(loginManagerParent , PrefabComponentManager.instance.GetPrefabComponent(PrefabComponentConst.PREFAB_ENTER_GAME_ID)).GetComponent<ServerScript>();
				serve.LoginParent = loginManagerParent;
				Utils.SetActive(objHelp, false);
			}
			serve.SResponse = value;
		}
	}

    public override void OnHelp()
    {
        SceneItem helpInfo = SceneSwitchManager.instance.GetSceneItem(SceneId);
        // Help opens only when the scene's help text is non-empty.
        if (!string.IsNullOrEmpty(helpInfo.Help))
        {
            HelpViewer helpViewer = this.SceneManager.loadScene<HelpViewer>(PrefabComponentConst.PREFAB_HELP_COMMON);
            helpViewer.ClostAsk();
            helpViewer.HelpText = helpInfo.Help;
        }
    }
}
