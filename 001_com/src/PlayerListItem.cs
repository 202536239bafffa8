/*
 * Shows one selectable role in the login role list: a portrait texture, a name and a level. When
 * the role becomes checked, it is passed to ParentView as the current choice.
 */
using UnityEngine;
using com.think.messages;

public class PlayerListItem : MonoBehaviour {
	public UILabel labelName;
	
	public UILabel labelLevel;
	
	public UITexture textureLook;
	
	private ServerRole response;
	
	public PlayerListView ParentView {
		get;
		set;
	}

	public ServerRole Response {
		get { return response; }
		set { 
			response = value; 
			Init();
		}
	}
	
	private void Init() {
		// Each Init builds a fresh material and loads the portrait from the resource path
		// "Login/Player-" plus the role's Icon.
		var mat				= new Material (Shader.Find("Unlit/Transparent Colored"));
		var texture			= Utils.LoadTextureAsResource ("Login/Player-" + response.Icon) as Texture2D;
		mat.mainTexture		= texture;
		textureLook.material 	= mat;

		labelName.text 		= response.UserName;
		labelLevel.text 	= "LV" + response.Level;
	}
	
	void OnActivate(bool isChecked) {
		if (isChecked) {
			// ParentView must be set before the checkbox can be checked, since it is used here
			// without a null check.
			ParentView.selectPlayer(response);
		}
	}
}
