/*
 * Shows the results of a round of three fights and lets the player confirm them, fight again, go
 * on to the next fight or leave. Assigning Response fills the score, the remaining rounds and
 * three enemy result items, and wires the confirm, next and fight-again buttons. The ScoreResponse
 * and RefightResponse setters react to server replies, and mRecordScore keeps the previous score
 * so the label pulses only when the score rises.
 */
using UnityEngine;
using com.think.messages;

public class CrossServerWar3ViewScript : SceneViewer {

	/* 我的积分 */
	public UILabel mLblScore;
	/* 剩余轮次 */
	public UILabel mLblSurplusNum;

    public GameObject mBtnConfirm;
    public GameObject mBtnReFight;
    public GameObject mBtnExit;
    public GameObject mBtnFightNext;
    public CSEnemyResultItem[] mCSEnemyResultItems;

	NewCrossServerKingsFightWeedOutResultResponse response;

    /// <summary>
    /// Last score seen by SetScore; it starts at 0, so the first positive score makes the label
    /// pulse.
    /// </summary>
    int mRecordScore = 0;

    NewCrossFightResultConfirmResponse scoreresponse;

    NewCrossRefreshFoeResponse refightResponse;

    public NewCrossServerKingsFightWeedOutResultResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            // Each assignment runs Init, which needs ListFightLog to have at least three entries.
            response = value;
            Init();
        }
    }

    public NewCrossFightResultConfirmResponse ScoreResponse
    {
        get
        {
            return scoreresponse;
        }
        set
        {
            scoreresponse = value;
            SetScore();
        }
    }

    public NewCrossRefreshFoeResponse RefightResponse
    {
        get
        {
            return refightResponse;
        }
        set
        {
            refightResponse = value;
            SetRefight();
        }
    }

    /// <summary>
    /// When Flag is set, sends request type 8 and leaves this screen; otherwise it does nothing.
    /// </summary>
    void SetRefight()
    {
        if (refightResponse.Flag)
        {
            RequestFactory.SendNewCrossServerKingsFightRequest(8, -1, -1, -1, -1, null);
            OnBack();
        }
    }

    void SetScore()
    {
        mLblScore.text = "我的积分：[7CFC00]" + scoreresponse.Score.ToString() + "[-]";

        // For example, 120 after 100 pulses the label between scale 30 and 45. DeleteScale then
        // removes the tween after 1 second and sets the scale back to 30.
        if (scoreresponse.Score > mRecordScore)
        {
            TweenScale scale = mLblScore.gameObject.AddComponent<TweenScale>();

            scale.from = new Vector3(30f, 30f, 1.0f);

            scale.to = new Vector3(45f, 45f, 1.0f);

            scale.duration = 0.5f;

            scale.style = UITweener.Style.PingPong;

            scale.method = UITweener.Method.EaseInOut;

            this.Invoke("DeleteScale", 1.0f);
        }

        mRecordScore = scoreresponse.Score;

        mLblSurplusNum.text = scoreresponse.FreeFightNum.ToString();
    }

    void DeleteScale()
    {
        DestroyImmediate(mLblScore.gameObject.GetComponent<TweenScale>());

        mLblScore.transform.localScale = new Vector3(30f, 30f, 1.0f);
    }

	protected override void _OnAwake ()
	{
		base._OnAwake ();

		// Only the exit button is wired here; the other buttons get their handlers once Init runs
		// with a result.
		UIEventListener.Get(mBtnExit).onClick = Exit;

        mBtnFightNext.SetActive(false);
	}
   
	void Init()
	{
		mLblScore.text = "我的积分：" + response.Score.ToString();

        mLblSurplusNum.text = "剩余轮次：" + response.FreeFightNum.ToString();

        for(int i = 0 ; i < 3 ;i++)
        {
            mCSEnemyResultItems[i].Response = response.ListFightLog[i];
        }

        UIEventListener.Get(mBtnConfirm).onClick = ConfirmFightResult;
        UIEventListener.Get(mBtnFightNext).onClick = GoToNextFight;
        UIEventListener.Get(mBtnReFight).onClick = FightAgain;

	}

    private void Exit(GameObject go)
    {
        OnBack();
    }

    /// <summary>
    /// 确认战斗结果
    /// </summary>
    void ConfirmFightResult(GameObject go)
    {
        // Next appears in place of confirm and fight-again, so the result is confirmed only once
        // from this screen.
        mBtnFightNext.SetActive(true);
        mBtnConfirm.SetActive(false);
        mBtnReFight.SetActive(false);
        RequestFactory.SendNewCrossServerKingsFightRequest(11, -1, -1, -1, -1, null);
    }
    /// <summary>
    /// 进入下一场比斗
    /// </summary>
    void GoToNextFight(GameObject go)
    {
        
        // Sends request type 8 and closes, the same path SetRefight takes when Flag is set.
        RequestFactory.SendNewCrossServerKingsFightRequest(8, -1, -1, -1, -1, null);

        OnBack();
    }
    /// <summary>
    /// 再战一场
    /// </summary>
    /// <param name="go"></param>
    void FightAgain(GameObject go)
    {
        RequestFactory.SendNewCrossServerKingsFightRequest(12, -1, -1, -1, -1, null);
    }
}
