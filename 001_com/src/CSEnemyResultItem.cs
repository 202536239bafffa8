/*
 * Fills one enemy row of a fight-log list each time Response is assigned, because the setter runs
 * Init. Init writes the name, score and icon, hooks the detail button and picks a result texture.
 * States 1 and 2 each load their own texture onto a new material and tint the score green or red;
 * any other state leaves the texture and colour as they were. Clicking the button sends request 7
 * with this entry's fight id.
 */
using System;
using UnityEngine;
using com.think.messages;

public class CSEnemyResultItem : MonoBehaviour 
{
	public UILabel mLblEnemyName;
	public UILabel mLblScore;
	public UITexture mTexFightResult;
	public UISprite mEnemyIcon;
	public GameObject mBtnFightDetails;
	
	private NewCrossServerKingsFightLogResponse response ;
	public NewCrossServerKingsFightLogResponse Response
	{
		get{ return response;}
		set{response = value; Init();}
	}
	
	void Init()
	{
		mLblEnemyName.text = response.Target_name.ToString ();
		mLblScore.text = response.Score.ToString ();
		Utils.ChangeGeneralSpriteIcon (mEnemyIcon, Convert.ToString (response.Target_user_icon));
		UIEventListener.Get (mBtnFightDetails).onClick = OnClickFightDetail;
		ChangeFightResultTex (response.State);
	}
	
	void ChangeFightResultTex(byte result)
	{
		switch (result) {
		case 1:
			Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
			Texture2D tex2 = Utils.LoadTextureAsResource("UI/" + 10291) as Texture2D;
			mat.mainTexture = tex2;
			mTexFightResult.material = mat;
			mLblScore.color = Color.green;
			break;
			
		case 2:
			Material mat2 = new Material(Shader.Find("Unlit/Transparent Colored"));
			Texture2D tex = Utils.LoadTextureAsResource("UI/" + 10290) as Texture2D;
			mat2.mainTexture = tex;
			mTexFightResult.material = mat2;
			mLblScore.color = Color.red;
			break;
			
		default:
			break;
		}
	}
	
	void OnClickFightDetail(GameObject go)
	{
		RequestFactory.SendNewCrossServerKingsFightRequest (7, -1, -1, response.Fight_id, -1, null);
	}
}
