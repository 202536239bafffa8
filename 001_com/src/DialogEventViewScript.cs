/*
 * Shows a scripted hint dialog from a SkipHintResponse: title, message and button text. It adds a
 * general portrait from Look/ when Inside_icon is nonzero and a guide image from guide/ when Image
 * is nonzero, each on a new unlit transparent material. OnOperation closes the dialog and loads
 * the scene given by Ui_id. It does nothing when no response is set or Ui_id is 0.
 */
using com.think.data.prefab;
using com.think.io;
using com.think.messages;
using UnityEngine;

public class DialogEventViewScript : SceneViewer  {
	
	public UILabel labelTitle;
	public UILabel labelMessage;
	
	public UILabel labelGeneralName;
	
	public UILabel labelButton;
	
	public GameObject objGeneral;
	public UITexture textureGeneralIcon;
	
	public UITexture textureGeneralLook;
	
	private SkipHintResponse response;
	
	public SkipHintResponse Response {
		set{
			response = value;
			Init();
		}
	}
	
	private void Init()
	{
		labelTitle.text = response.Title;
		labelButton.text = response.ButtonName;
		labelMessage.text = response.Content;
		
		bool isGeneral = response.Inside_icon != 0;
		
		Utils.SetActive(objGeneral, isGeneral);
		
		if(isGeneral)
		{
			labelGeneralName.text = response.General_name;
			
			Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
			material.mainTexture = Utils.LoadTextureAsResource("Look/"+response.Inside_icon);
			textureGeneralIcon.material = material;
		}
		
		
		// isGeneral is reused here to mean the guide image is present.
		isGeneral = response.Image != 0;
		Utils.SetActive(textureGeneralLook.gameObject, isGeneral);
		if(isGeneral)
		{
			Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
			material.mainTexture = Utils.LoadTextureAsResource("guide/"+ response.Image);
			
			textureGeneralLook.material = material;
		}
	}
	
	private void OnOperation()
	{
		if(response != null && response.Ui_id != 0)
		{
			OnBack();
			SceneManager.Instance.loadScene(response.Ui_id);
		}
	}
}
