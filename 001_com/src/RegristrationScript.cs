/*
 * Registration panel: after the version gate it sends the typed name and password in a
 * registration request, and its back button returns to the login panel.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;
public class RegristrationScript : LoginManagerScript {
	
	public UIInput	inputUserName;
	public UIInput	inputPassWord;
	
	void OnRegistration()
	{
		if(SceneManager.Instance.versionController.isMustUpdateApk())
		{
			SceneManager.Instance.versionController.openVersionDialog();
			return;
		}
		
		RequestFactory.GetLoginRequest((byte)LoginRequest.REGISTRATION_LOGIN_REQUEST , inputUserName.text , inputPassWord.text , "0");
	}
	
	void OnBackView()
	{
		LoadNextView(PrefabComponentConst.PREFAB_AT_LOGIN_ID);
		Back();
	}
	
}
