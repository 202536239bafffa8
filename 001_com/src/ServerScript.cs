/*
 * Enter-game panel for one chosen server. Setting SResponse caches the server and shows its name
 * in its state colour. OnToGame either enters the game with an existing role or opens role
 * creation. OnSendServer sends a normal login with the saved credentials.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.switchScene;

public class ServerScript : LoginManagerScript {
	
	public UILabel	serverName;
	
	ServerResponse	sResponse;
	
	public ServerResponse SResponse
	{
		get{return sResponse;}
		set
		{
			sResponse = value;
			GameCache.sResponse = value;
			serverName.text = sResponse.Server_name;
			serverName.color = Color_.GetServerState(sResponse.State);
		}
	}
	
	void OnToServerList()
	{
		SceneManager.Instance.loadScene(PrefabComponentConst.PREFAB_SERVER_VIEW_ID);
	}
	
	void OnToGame()
	{
		if(SceneManager.Instance.versionController.isMustUpdateApk())
		{
			SceneManager.Instance.versionController.openVersionDialog();
			return;
		}

		// State 0 counts as closed; only positive states may be entered, and otherwise a tip is
		// shown.
		if(sResponse != null && sResponse.State > 0)
		{
			if(sResponse.IsHasRole)
			{		
				GameCache.sResponse = SResponse;
				RequestFactory.GetServerRequest((int)ServerRequestType.ENTER_GAME_RQUEST, sResponse.Server_id, "0", 0, 0);					
			}
			else
			{
				SceneManager.Instance.loadScene(PrefabComponentConst.PREFAB_PLAYER_VIEW_ID);
			}
			// Any pending OnSendServer call is cancelled once the player moves on.
			CancelInvoke("OnSendServer");
		}
		else
		{
			SceneManager.Instance.AddTips("当前服务器已关闭，你可以点击左下角按钮选择其他服务器");
		}
	}
	
	void OnSendServer()
	{
		string userName = PlayerPrefs.GetString(GameCache.USER_NAME_KEY, string.Empty);
		string userPassword = PlayerPrefs.GetString(GameCache.PASS_WORD_KEY , string.Empty);
		
		// Credentials come from PlayerPrefs, not from input fields.
		if(string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(userPassword))
		{
			SceneManager.Instance.AddTips("用户名或密码不能为空!");
            return;
		}
		
		RequestFactory.GetLoginRequest((byte)LoginRequest.NORMAL_LOGIN_REQUEST , userName , userPassword , "0");
	}
}
