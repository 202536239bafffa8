/*
 * Renders one honor-list player row whenever Response is set, and enables or disables the cheer
 * button from the server's support flag.
 */
using UnityEngine;
using com.think.messages;

public class CSKuaFuPlayerInfoItem : MonoBehaviour 
{
	public GameObject mBtnCheer;
	public UILabel mPlayerName;
	public UILabel mPlayerLv;
	public UILabel mPlayerArea;
	public UILabel mPlayerGrade;
	public UILabel mSupportNum;
	public GameObject mLblAdd;
	public GameObject mBtnChild;
	public bool isColAble = true;

	private NewCrossServerKingsHonorPlayerResponse response;
	public NewCrossServerKingsHonorPlayerResponse Response
	{
		get{ return response;}
		set{response = value;Init();}
	}

	
	void Init ()
	{
		if(response == null) return;
		mPlayerName.text = response.UserName;
		mPlayerLv.text = response.PlayerLvl.ToString ();
		mPlayerArea.text = response.War_zone.ToString ();
		// A non-null GameFlag text is shown in place of the numeric score.
		if(response.GameFlag == null)
		{
			mPlayerGrade.text = response.Score.ToString ();
		}
		else if(response.GameFlag != null)
		{
			mPlayerGrade.text = response.GameFlag;
		}		
		
		// isColAble must be set before Response, because only then is the collider turned off and
		// the sprite swapped while the button stays visible. Players who cannot be supported get a
		// disabled collider and a hidden button child.
		if(response.IsCanSupport)
		{
			UIEventListener.Get (mBtnCheer).onClick = OnClickCheer;
			mBtnChild.SetActive(true);
			
			if(!isColAble)
			{
				mBtnCheer.collider.enabled = false;
				mBtnChild.GetComponentInChildren<UISprite>().spriteName = "10100";
				
			}
		}
		else 
		{
			mBtnCheer.collider.enabled = false;
			mBtnChild.SetActive(false);
		}	
		
		mSupportNum.text = response.Support_num.ToString ();
	}
	
	void OnClickCheer(GameObject go)
	{
		// Sends request 4 with this row's user id; every other numeric argument is -1.
		RequestFactory.SendNewCrossServerKingsFightRequest (4, response.User_id, -1, -1, -1, null);
	}
	
	void HideAdd()
	{
		mLblAdd.SetActive (false);
	}
}
