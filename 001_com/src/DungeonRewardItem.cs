/*
 * Shows a reward entry's text and optional icon, and can create a scene highlight whose id is kept
 * so OnDestroy can close it; -1 means no highlight.
 */
using UnityEngine;

public class DungeonRewardItem : MonoBehaviour {

	public FunctionNotify notif;
	public UILabel labelText;
	public UISprite spriteIcon;

	private int lightId;

	public void SetItemInfo(string iconName,string text,int hightId_){

		labelText.text = text;

		if (iconName != null) {
			Utils.SetActive (spriteIcon.gameObject, true);
			spriteIcon.spriteName = iconName;
			spriteIcon.MakePixelPerfect ();
		}

		if (hightId_ != -1) {
			SceneManager.Instance.createHighLight(hightId_,transform,1,1,0f);
		}
		lightId = hightId_;
	}

	private void OnDestroy(){
		if (lightId != -1)
			SceneManager.Instance.closeHightLight (lightId);
	}
}
