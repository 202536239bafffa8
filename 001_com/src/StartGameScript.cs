/*
 * Start-game login panel. It prepares itself by login type, filling saved credentials for normal
 * login or starting the SDK login for the fast type, and sets GameCache.hasOldAccount. Its buttons
 * send the login request or swap to the registration, password or login panel.
 */
using UnityEngine;
using com.think.data.switchScene;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.messages;


public class StartGameScript : LoginManagerScript
{
    public UIInput inputUserName;
    public UIInput inputPassWord;

    void Start()
    {
        GetUser();
    }

    private void GetUser()
    {
        switch (GameInfo.instance.LoginType)
        {
            case (int)GameInfo.SdkLoginType.NORMAL_LOGIN:
                string userName = PlayerPrefs.GetString(GameCache.USER_NAME_KEY, string.Empty);
                if (!string.IsNullOrEmpty(userName))
                {
                    inputUserName.text = userName;
                }
                string userPassword = PlayerPrefs.GetString(GameCache.PASS_WORD_KEY, string.Empty);
                if (!string.IsNullOrEmpty(userPassword))
                {
                    inputPassWord.text = userPassword;
                }
                // An old account needs both a saved name and a saved password.
                GameCache.hasOldAccount = !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword);
                break;
            case (int)GameInfo.SdkLoginType.FAST_GAME_LOGIN:
                GameCache.hasOldAccount = true;
                // Fast login starts the SDK at once, under a 5 second lock scene.
                SceneManager.Instance.AddLockScene(5.0f);
                AndroidGameSdk.login();
                break;
            case (int)GameInfo.SdkLoginType.EXTEND_LOGIN:
                GameCache.hasOldAccount = true;
                break;
        }
    }

    void OnReset()
    {
        // With fast login, running GetUser again starts another SDK login.
        GetUser();
    }

    void OnLogin()
    {

        if (SceneManager.Instance.versionController.isMustUpdateApk())
        {
            SceneManager.Instance.versionController.openVersionDialog();
            return;
        }
        // Only normal login uses the typed fields; every other type goes through the SDK under a
        // lock scene.
        if (GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.NORMAL_LOGIN)
        {
            RequestFactory.GetLoginRequest((byte)(LoginRequest.NORMAL_LOGIN_REQUEST), inputUserName.text, inputPassWord.text, "0");
        }
        else
        {
			SceneManager.Instance.AddLockScene(5.0f); 
            AndroidGameSdk.login();
        }
    }

	void OnToRegristration()
	{
		LoadNextView(PrefabComponentConst.PREFAB_REGRISTRATION_ID);
		Back();
	}
	
	void OnToModifyPassword()
	{
		LoadNextView(PrefabComponentConst.PREFAB_MODIFY_PASSWORD_ID);
		Back();		
	}
	void OnBackView()
	{
		LoadNextView(PrefabComponentConst.PREFAB_AT_LOGIN_ID);
		Back();
	}
}
