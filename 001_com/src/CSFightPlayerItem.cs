/*
 * Drives one player slot in a cross-server bracket. Assigning Response shows the player's name,
 * power and icon; assigning LogResponse replays the fight outcome. Both paths find the same
 * CSPointItem as the first child of child mDradIndex under mDragPoints, so that index must point
 * at a child that holds one. The result path passes the state to that point for its own return
 * animation. It then schedules the fire effect after one second and the result badge after
 * mAniTime, and ShowTex loads the badge texture and bounce-scales it.
 */
using System;
using UnityEngine;
using com.think.messages;

public class CSFightPlayerItem : MonoBehaviour
{
	public Vector3 mLocPos = new Vector3(5.662964f, -53f, -0.03f);
	
	public UILabel mLblPlayerName;
	public UILabel mLblFighting;
	public UISprite mPlayerIcon;
	public GameObject fightFire;
	public UITexture mTexFightResult;
	public Transform mDragPoints;
	public int mDradIndex;
	
	public UILabel mLblTip;
	private Vector3 mTipPos;
	
	private int junxv;
	
	public float mAniTime = 0.5f;
	
	private NewCrossWeedOutPlayerResponse response;
	public NewCrossWeedOutPlayerResponse Response
	{
		get{ return response;}
		set{response = value ; Init();}
	}
	
	private NewCrossServerKingsFightLogResponse logResponse;
	public NewCrossServerKingsFightLogResponse LogResponse
	{
		get{ return logResponse;}
		set{logResponse = value ; InitResult();}
	}
	
	void Start()
	{
		if (this.mLblTip != null)
		{
			this.mTipPos = this.mLblTip.transform.localPosition;
		}
	}
	
	void Init()
	{
		if (response == null) 
		{
			return;
		}
			
		mLblPlayerName.text = response.UserName;
		mLblFighting.text = response.Fighting_capacity.ToString ();
		Utils.ChangeGeneralSpriteIcon(mPlayerIcon,Convert.ToString(response.Icon));
		
		UIEventListener.Get (gameObject).onClick = OnClickPlayrDetails;
		
		// Shows the point's score tag and moves it to mLocPos, so the supply label sits at a fixed
		// offset for this slot.
		CSPointItem item = mDragPoints.GetChild(mDradIndex).GetChild(0).gameObject.GetComponent<CSPointItem>();
		item.labelScore.transform.parent.gameObject.SetActive(true);
		item.labelScore.transform.parent.transform.localPosition = mLocPos;
		
	
		
		if(response !=null)
		{
			// Keeps the badge, fire and tip hidden until a fight log is assigned.
			mTexFightResult.gameObject.SetActive(false);
			fightFire.SetActive(false);
			mLblTip.gameObject.SetActive(false);
		}
	}
	
	void InitResult()
	{
		if (logResponse == null) 
		{
			return;
		}
		
		mLblPlayerName.text = logResponse.Target_name;
		Utils.ChangeGeneralSpriteIcon(mPlayerIcon,Convert.ToString(logResponse.Target_user_icon));
		
		mTexFightResult.gameObject.SetActive(false);
		
		CSPointItem item = mDragPoints.GetChild(mDradIndex).GetChild(0).gameObject.GetComponent<CSPointItem>();
		
		item.state = logResponse.State;
		item.GoBackPosition(logResponse.State);
		
		if(item.Index == 1)
		{
			junxv = 8;
		}
		else if(item.Index == 2)
		{
			junxv = 4;
		}
		else
		{
			junxv = 2;
		}
		
		Invoke("ShowFire",1.0f);
		// With no movement clip the point plays no animation, so the badge delay is cut by two
		// seconds. The field itself is lowered, so 0.5 becomes -1.5 and each later assignment
		// subtracts again.
		if (item._CurrentClip == null) 
		{
			mAniTime -= 2.0f;
		}
		
		Invoke("ShowTex",mAniTime);
	}
	
	void OnClickPlayrDetails(GameObject go)
	{
		
		PlayerDetailInfo.isHideGuanZhu = true;
		// Reads response.User_id, so it depends on Response having been set before the slot is
		// clicked.
		PlayerViewer sw = SceneManager.Instance.loadScene<PlayerViewer>(60085);
		sw.UserIDLong = response.User_id;
	}
	
	void ChangeFightResultTex(byte result)
	{
		switch (result) {
		case 1:
			Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
			Texture2D tex2 = Utils.LoadTextureAsResource("UI/" + 10291) as Texture2D;
			mat.mainTexture = tex2;
			mTexFightResult.material = mat;
			break;
			
		case 2:
			Material mat2 = new Material(Shader.Find("Unlit/Transparent Colored"));
			Texture2D tex = Utils.LoadTextureAsResource("UI/" + 10290) as Texture2D;
			mat2.mainTexture = tex;
			mTexFightResult.material = mat2;
			break;
			
		default:
			break;
		}
	}
	
	void ShowFire()
	{
		fightFire.SetActive(true);
	}
	
	void ShowTex()
	{
		mTexFightResult.gameObject.SetActive(true);
		ChangeFightResultTex(logResponse.State);
		// A TweenScale left by an earlier call is destroyed at once and replaced, so the bounce
		// restarts from 150x132 to 100x100 rather than stacking tweens.
		TweenScale ts = mTexFightResult.gameObject.GetComponent<TweenScale>();
		
        if (ts)
        {
            DestroyImmediate(ts);
        }
        ts = mTexFightResult.gameObject.AddComponent<TweenScale>();
        ts.from = new Vector3(150, 132, 1);
        ts.to = new Vector3(100, 100, 1);
        ts.method = UITweener.Method.BounceIn;
        ts.style = UITweener.Style.Once;
	}
}
