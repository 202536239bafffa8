/*
 * Password-change panel: it prefills the saved user name, sends the name and both password fields
 * in a modify request, and can return to the login panel.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;

public class ModifyPasswordScript : LoginManagerScript {
	
	public UIInput	inputUserName;
	public UIInput	inputPassWord1;
	public UIInput	inputPassWord2;

    void Start()
    {
        // With nothing saved, the field keeps its prefab text.
        string userName = PlayerPrefs.GetString(GameCache.USER_NAME_KEY, string.Empty);
        if (!string.IsNullOrEmpty(userName))
        {
            inputUserName.text = userName;
        }
    }
	void OnModifyPassword()
	{
		RequestFactory.GetLoginRequest((byte)LoginRequest.MODIFY_PASSWORD_REQUEST , inputUserName.text , inputPassWord1.text , inputPassWord2.text);
	}
	void OnBackView()
	{
		LoadNextView(PrefabComponentConst.PREFAB_AT_LOGIN_ID);
		Back();
	}
}
