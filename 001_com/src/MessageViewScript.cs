/*
 * Simple message dialog with an optional icon that carries highlight 99. Message-type items marked
 * isAutoClose close themselves after one second. The back button closes the dialog and the
 * highlight.
 */
using UnityEngine;

public class MessageViewScript : AbstractDialogView
{
	public UILabel labelDesc;
	public UISprite spriteIcon;
	
	protected override void  Init ()
	{
		labelDesc.text = dialogItem.content;
		
		if(spriteIcon!=null) 
		{
			spriteIcon.spriteName = dialogItem.icon;
            spriteIcon.MakePixelPerfect();
            // The fixed id 99 is what OnBack uses to close this highlight.
            SceneManager.Instance.createHighLight(99,spriteIcon.transform,0,1,0);
		}
	
		if(dialogItem.isAutoClose&&dialogItem.dialogType==com.think.manager.dialog.DialogType.Message)
		{
			Invoke("addMoveUpAlpha",1);
		}	
	}
	
	//back button click
	private void  OnBack ()
	{
		addMoveUpAlpha();
		SceneManager.Instance.closeHightLight(99);
	}
}
