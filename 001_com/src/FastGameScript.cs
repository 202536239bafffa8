/*
 * Login panel for quick entry. Depending on GameInfo's login type, it either sends a combined
 * normal-and-fast login request after the version gate or hands off to the SDK login. It can also
 * swap itself for the registration or login panel.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;
public class FastGameScript : LoginManagerScript {
	
	void OnStart()
	{
		if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.NORMAL_LOGIN)
		{
			if(SceneManager.Instance.versionController.isMustUpdateApk())
			{
				SceneManager.Instance.versionController.openVersionDialog();
				return;
			}
			// Both request flags are combined into one byte with a bitwise OR.
			RequestFactory.GetLoginRequest((byte)((int)LoginRequest.NORMAL_LOGIN_REQUEST | (int)LoginRequest.FAST_LOGIN_REQUEST) , "0" , "0" , "0");
		}
		else if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.IOS_91_LOGIN)
		{
			if(SceneManager.Instance.versionController.isMustUpdateApk())
			{
				SceneManager.Instance.versionController.openVersionDialog();
				return;
			}
			// A 5 second lock scene covers the SDK login, which is asked for the Register
			// operation; other login types do nothing here.
			GameCache.hasOldAccount = true;
			SceneManager.Instance.AddLockScene(5.0f);
			AndroidGameSdk.login((int)OpType.Register);
		}
	}
	
	void OnToRegristration()
	{
		LoadNextView(PrefabComponentConst.PREFAB_REGRISTRATION_ID);
		Back();
	}
	void OnToLogin()
	{
		if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.NORMAL_LOGIN)
		{
			LoadNextView(PrefabComponentConst.PREFAB_AT_LOGIN_ID);
			Back();
		}
		else if(GameInfo.instance.LoginType == (int)GameInfo.SdkLoginType.IOS_91_LOGIN)
		{
			GameCache.hasOldAccount = true;
			SceneManager.Instance.AddLockScene(5.0f);
			AndroidGameSdk.login((int)OpType.Login);
		}
	}
}
