/*
 * Fills a compact fight-log row. State 1 shows the win mark and the score in green; any other
 * state shows the loss mark and 0 in red.
 */
using UnityEngine;
using com.think.messages;
using com.think.io;

public class CSResultItem : MonoBehaviour 
{
	public UILabel mLblName;
	public UILabel mLblResult;
	public UILabel mLblScore;
	public GameObject mBtnFightDetail;
	
	private NewCrossServerKingsFightLogResponse response;
	
	public NewCrossServerKingsFightLogResponse Response
	{
		get{ return response;}
		set{response = value;Init();}
	}
	
	void Init()
	{
		mLblName.text = response.Target_name;
		mLblScore.color = response.State==1?Color.green:Color.red;
		mLblResult.color = response.State==1?Color.green:Color.red;
		mLblResult.text = response.State==1?"胜":"败";
		mLblScore.text = response.State==1?response.Score.ToString():"0";
		UIEventListener.Get(mBtnFightDetail).onClick = OnClickFightDetail;
	}
	
	void OnClickFightDetail(GameObject go)
	{
		// Sets the shared lock flag before sending request 7 with this entry's fight id.
		GameCache.IsLockFightResult = true;
		RequestFactory.SendNewCrossServerKingsFightRequest (7 ,-1, -1, response.Fight_id, -1, null);
	}
}
