/*
 * Shows one score-ranking row when Response is set.
 */
using UnityEngine;
using com.think.messages;

public class CSkuaFuPlayerGradeItem : MonoBehaviour 
{
	public UILabel mLblRank;
	public UILabel mLblName;
	public UILabel mLblScore;
	public UILabel mLblWheelNum;
	
	private NewCrossWeedOutScoreRankPlayerResponse response;
	
	/// <summary>
	/// Write-only flag: true turns all four labels green, and false does not reset the colour.
	/// </summary>
	public bool isSixteen
	{
		set{if(value) SetColor(Color.green); }
	}
	
	public NewCrossWeedOutScoreRankPlayerResponse Response
	{
		get{ return response;}
		set{response = value;Init();}
	}
	
	
	void Init()
	{
		mLblRank.text = response.Ranking.ToString();
		mLblName.text = response.UserName;
		mLblScore.text = response.Score.ToString();
		mLblWheelNum.text = response.WheelNum.ToString();
	}
	
	void SetColor(Color color)
	{
		mLblRank.color = color;
		mLblName.color = color;
		mLblScore.color = color;
		mLblWheelNum.color = color;
	}
}
