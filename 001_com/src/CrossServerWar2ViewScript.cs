/*
 * Runs a three-slot cross-server fight screen, with three main phases: arranging the order, an
 * attack animation, and a result view. Server replies assigned to Response, WeedOutResponse,
 * RefightResponse and ScoreResponse fill labels and player items through their setters, and the
 * button handlers move the screen between the phases. The player orders three entries by swapping
 * CSPointItem children under mPoints. OnClickToReady pairs each player in Points with the index of
 * the item in its slot, sorts those pairs into Point2s, and SendAttack later sends their user ids
 * in that order. Delays go through MonoBehaviour.Invoke with method names as strings, so renaming
 * AfterAniButton, SendAttack, SetMask, ChangeP1P2 or ChangeP2P3 gives no compile error and only
 * fails at run time.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.switchScene;
using com.think.messages;
public class CrossServerWar2ViewScript : SceneViewer,PlayerPropertyUpdater 
{
    /// <summary>
    /// Set in _OnAwake to the most recently awakened instance, so other code can reach this screen
    /// without holding a reference.
    /// </summary>
    public static CrossServerWar2ViewScript Instance;

    /// <summary>
    /// True once any instance has run _OnAwake, whether or not that instance is currently active.
    /// </summary>
    public static bool Exit
    {
        get { return Instance != null; }
    }
    
    public UILabel mLblScore;
    /* 排名 */
    public UILabel mLblRank;
    /* 剩余轮次 */
    public UILabel mLblSurplusNum;
    
    /* 玩家姓名 */
    public UILabel mLblName;
    public UILabel mLblHomeName;
    /* 玩家战力 */
    public UILabel mLblZhanli;
    /* 玩家头像 */
    public UISprite mSpIcon;
    /* 玩家三人 头像 */
    public CSFightPlayerItem[] mPlayerItems;

    /* 帮助 */
    public GameObject mBtnHelp;
    /* 准备 */
    public GameObject mBtnReady;
    /* 布阵 */
    public GameObject mBtnBuZhen;
    /* 进攻 */
    public GameObject mBtnAttack;
    /* 重置 */
    public GameObject mBtnReset;
    /* 下一场 */
    public GameObject mBtnNext;
    /* 再打一场 */
    public GameObject mBtnFightAgain;
    /* 返回 */
    public GameObject mBtnBack;
    /* 战斯记录 */
    public GameObject mBtnScoreList;
    /* 点击查看是战详细*/
    public GameObject mBtnLookFightDetails;
    
    /* 确认战斗结果*/
    public GameObject mBtnConfirm;
    /* 再次进攻*/
    public GameObject mBtnMoveFight;

    public GameObject mBtnSwapUp;
    public GameObject mBtnSwapDown;

    /* 拖动条目点 */
    public GameObject mDragPoint;
    /// <summary>
    /// Objects shown while arranging; SetFightHides(true) hides every one of them during an attack
    /// and SetFightHides(false) shows them again.
    /// </summary>
    public GameObject[] mFightHides;
    /// <summary>
    /// InitResult hides entries 0 to 2, one per slot, so this array needs at least three entries.
    /// </summary>
    public GameObject[] mXx;
    public GameObject mBottomLabel;
    public GameObject mDragPoint1;
    public GameObject mDragPoint2;
    public GameObject mDragPoint3;
    /// <summary>
    /// Switched on and off together by SetButtonClickState: off while an attack runs, on again once
    /// a result arrives.
    /// </summary>
    public GameObject[] hideObj;
    /* 排序点 */
    public Transform[] mPoints;
    /// <summary>
    /// OnClickToAttack gives slot i clip i, so at least three clips are needed.
    /// </summary>
    public AnimationClip[] mAniClip;
    public UISprite mask;
    /// <summary>
    /// Set only by OnClickToAttack; when true, InitResult waits 4 seconds instead of 2 before
    /// AfterAniButton shows the result buttons.
    /// </summary>
    bool isHadAttack = false;
    /* 方向指示箭头 */
    public GameObject[] mTexs;
    public GameObject[] mTips;

    /**发送进攻的延时*/
    public float SendFightTime = 4;

    /// <summary>
    /// Players in server order, filled by Init from response.PlayerList, with slot i holding
    /// PlayerList[i].
    /// </summary>
    private Point[] Points = new Point[3];

    struct Point
    {
        public Int64 UserID;
        public string Name;
    } 

    /// <summary>
    /// The players from Points, each paired with the index its slot's CSPointItem reported; sorted
    /// ascending by sortType before sending.
    /// </summary>
    private Point2[] Point2s = new Point2[3];

    struct Point2
    {
        public  Point Point;
        /// <summary>
        /// Copied from CSPointItem.index. For example, players A, B and C with indexes 2, 0 and 1
        /// sort to B, C, A.
        /// </summary>
        public  int sortType;
    }

    private NewCrossServerKingsFightWeedOutResponse response;
    public NewCrossServerKingsFightWeedOutResponse Response{
		get{ return response;}
		// A non-null value rebuilds the arranging view through Init; assigning null only clears
		// the field.
		set{ 
						response = value;
						if(response != null)
								Init ();
				
		}
	}

    /// <summary>
    /// Static, so the last result stays available across instances; the WeedOutResponse property
    /// reads and writes this field.
    /// </summary>
    public static NewCrossServerKingsFightWeedOutResultResponse weedOutResponse;
    public NewCrossServerKingsFightWeedOutResultResponse WeedOutResponse
    {
        get
        {
            return weedOutResponse;
        }
        // A non-null value switches the screen into the result view through InitResult.
        set
        {
            weedOutResponse = value;
            if (weedOutResponse != null)
                InitResult();
        }
    }


    private NewCrossRefreshFoeResponse refightResponse;
    public NewCrossRefreshFoeResponse RefightResponse{
        get{return refightResponse;}
        // A non-null value goes to SetRefight, which sends request type 8 only when Flag is set.
        set{refightResponse = value;
                if(refightResponse != null)
                        SetRefight ();
        }
    }

    private NewCrossFightResultConfirmResponse scoreresponse;
    public NewCrossFightResultConfirmResponse ScoreResponse{
        get{return scoreresponse;}
        // A non-null value updates the labels and restarts the score tween through SetScore.
        set{scoreresponse = value;
                
                if(scoreresponse != null)
                   SetScore ();

        }
    }

    /// <summary>
    /// Handlers are wired once here, and the reset at the end puts the screen into the arranging
    /// state before any response arrives.
    /// </summary>
    protected override void _OnAwake ()
    {
        Instance = this;

        base._OnAwake ();

        UIEventListener.Get(mBtnReady).onClick = OnClickToReady;
        UIEventListener.Get(mBtnBack).onClick = OnClickToEixt;
        UIEventListener.Get(mBtnAttack).onClick = OnClickToAttack;
        UIEventListener.Get(mBtnBuZhen).onClick = OnClickToBuZhen;
        UIEventListener.Get(mBtnReset).onClick = OnClickToResetBtn;
        UIEventListener.Get(mBtnScoreList).onClick = OnClickToScoreList;
        UIEventListener.Get(mBtnNext).onClick = OnClickGoToNextFight;
        UIEventListener.Get(mBtnFightAgain).onClick = OnClickFightAgain;
        UIEventListener.Get(mBtnConfirm).onClick = OnClickConfirmFightResult;
        UIEventListener.Get(mBtnMoveFight).onClick = OnClickMoveFight;
        UIEventListener.Get(mBtnSwapUp).onClick = OnClickSwapUp;
        UIEventListener.Get(mBtnSwapDown).onClick = OnClickSwapDown;
        UIEventListener.Get(mBtnHelp).onClick = OnClickHelp;
        OnClickToResetBtn(null);
    }
    protected override void _OnStart ()
    {
        base._OnStart ();
       
    }

    /// <summary>
    /// Registers for gold, diamond, userName, icon and fight_capacity, but _OnDisable unregisters userName, icon and
    /// fight_capacity. The two lists do not match, and UpdatePlayerProperty only handles userName,
    /// icon and fight_capacity.
    /// </summary>
    protected override void _OnEable ()
    {
        base._OnEable ();

        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.diamond, this, true);
        PlayerManager.instance.Regist(Property.userName, this, true);
        PlayerManager.instance.Regist(Property.icon, this, true);
        PlayerManager.instance.Regist(Property.fight_capacity, this, true);
        
    }

    protected override void _OnDisable ()
    {
        base._OnDisable ();
        PlayerManager.instance.Unregist(Property.userName, this);
        PlayerManager.instance.Unregist(Property.icon, this);
        PlayerManager.instance.Unregist(Property.fight_capacity, this);

    }

    /// <summary>
    /// Expects response.PlayerList and mPlayerItems to hold at least three entries each. The reset
    /// at the start means every new response begins in the arranging state, with dragging enabled
    /// again.
    /// </summary>
    void Init()
    {
        OnClickToResetBtn(null);
        for(int i = 0; i < 3 ; i++)
        {
            mPlayerItems[i].Response = response.PlayerList[i];
            Points[i].UserID = response.PlayerList[i].User_id;
            Points[i].Name = response.PlayerList[i].UserName;
        }

        mLblRank.text = response.Ranking.ToString();
        mLblScore.text = response.Score.ToString();
        mLblSurplusNum.text = response.FreeFightNum.ToString();

        // With no free fights left, Ready is disabled by turning off its collider; its child 0
        // gets sprite 10100 and its child 2 is hidden.
        if(response.FreeFightNum == 0)
        {
            mBtnReady.GetComponent<BoxCollider>().enabled = false;
            mBtnReady.transform.GetChild(0).GetComponent<UISprite>().spriteName = "10100";
            mBtnReady.transform.GetChild(2).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the labels from the result, puts the fight logs into the slots and hides every action
    /// button. AfterAniButton then brings up confirm, fight-again and details after a delay.
    /// </summary>
    void InitResult()
    {
        mLblRank.text = weedOutResponse.Ranking.ToString();
        mLblScore.text = weedOutResponse.Score.ToString();
        mLblSurplusNum.text = weedOutResponse.FreeFightNum.ToString();

        // Reads FreeFightNum from the earlier arranging response, not from the result, and does
        // nothing when no arranging response was received.
        if (response != null && response.FreeFightNum == 0)
        {
            mBtnReady.GetComponent<BoxCollider>().enabled = false;
            mBtnReady.GetComponentInChildren<UISprite>().spriteName = "10100";
            mBtnReady.transform.GetChild(2).gameObject.SetActive(false);

        }
        // Turns the bottom objects back on after OnClickToAttack switched them off.
        SetButtonClickState(true);
        for (int i = 0; i < 3; i++)
        {
            mXx[i].SetActive(false);
            
            // A result may carry no PlayerList; the items then keep their earlier player data,
            // while ListFightLog[i] is applied every time and must have three entries.
            if (weedOutResponse.PlayerList != null)
            {
                mPlayerItems[i].Response = weedOutResponse.PlayerList[i];
            }

            mPlayerItems[i].LogResponse = weedOutResponse.ListFightLog[i];
        }

        mBtnReady.SetActive(false);
        mBtnBuZhen.SetActive(false);
        mBtnAttack.SetActive(false);
        mBtnReset.SetActive(false);

        mBtnConfirm.SetActive(false);
        mBtnFightAgain.SetActive(false);
        mBtnLookFightDetails.SetActive(false);
        mBottomLabel.SetActive(false);
        SetFightHides(false);

        // Assigning onClick replaces the handler instead of adding one, so setting it again here
        // and in AfterAniButton leaves a single handler.
        UIEventListener.Get(mBtnLookFightDetails).onClick = OnClickGoToLookFightDetails;


        // The longer wait after an attack lets the movement clips started in OnClickToAttack play
        // out before the buttons appear.
        if (isHadAttack)
        {
            this.Invoke("AfterAniButton", 4f);
        }
        else
        {
            this.Invoke("AfterAniButton", 2f);
        }

        
    }

    /// <summary>
    /// Reached only through Invoke from InitResult. It shows the score list together with the
    /// confirm, fight-again and details buttons, and keeps the arranging buttons hidden.
    /// </summary>
    private void AfterAniButton()
    {
        mBtnScoreList.SetActive(true);

        mBtnReady.SetActive(false);
        mBtnBuZhen.SetActive(false);
        mBtnAttack.SetActive(false);
        mBtnReset.SetActive(false);
        mBtnConfirm.SetActive(true);
        mBtnFightAgain.SetActive(true);
        mBtnLookFightDetails.SetActive(true);
        mBottomLabel.SetActive(false);
        SetFightHides(false);

        UIEventListener.Get(mBtnLookFightDetails).onClick = OnClickGoToLookFightDetails;
    }

    /// <summary>
    /// 准备
    /// </summary>
    void OnClickToReady(GameObject go)
    {
        // Attack and Reset replace Ready and the arrange buttons, so the order can't be changed
        // again until Reset is pressed.
        mBtnAttack.SetActive(true);
        mBtnReset.SetActive(true);

        mBtnReady.SetActive(false);
        mBtnBuZhen.SetActive(false);
        mBtnSwapUp.SetActive(false);
        mBtnSwapDown.SetActive(false);
        // Child 3 of mDragPoint stays hidden while the order is locked; OnClickToResetBtn shows it
        // again.
        mDragPoint.transform.GetChild(3).gameObject.SetActive(false);
        // Turning off each item's collider stops input on it, which locks the chosen order.
        for (int i = 0; i < mPoints.Length; i++)
        {
            mPoints[i].transform.GetChild(0).gameObject.collider.enabled = false;
        }

        // Slot i pairs player Points[i] with the index of the CSPointItem now under mPoints[i];
        // Points must already be filled by Init.
        for (int i = 0; i < 3; i++)
        {
            Transform trans = mPoints[i].GetChild(0);
            CSPointItem item = trans.GetComponent<CSPointItem>();
            Point2s[i].Point = Points[i];
            Point2s[i].sortType = item.index;
        }

        // After sorting, Point2s lists the players by ascending index, which is the order
        // SendAttack sends.
        Sort(Point2s);
    }

    /// <summary>
    /// 设置底下按钮的点击状态
    /// </summary>
    /// <param name="state"></param>
    void SetButtonClickState(bool state)
    {
        for (int i = 0; i < hideObj.Length; i++)
        {
            hideObj[i].SetActive(state);
        }
    }

    /// <summary>
    /// Starts the attack. Each slot plays its own clip, the bottom buttons are switched off, and
    /// SendAttack runs after SendFightTime seconds unless mBtnMoveFight sends it first.
    /// </summary>
    void OnClickToAttack(GameObject go)
    {
        isHadAttack = true;

        mBottomLabel.SetActive(false);
        mBtnAttack.SetActive(false);
        mBtnReset.SetActive(false);
        mBtnMoveFight.SetActive(true);
        mBtnScoreList.SetActive(false);

        mDragPoint.transform.GetChild(3).gameObject.SetActive(false);

        for (int i = 0; i < 3; i++)
        {
            Transform trans = mPoints[i].GetChild(0);
            CSPointItem item = trans.GetComponent<CSPointItem>();
            // Only slot 0 gets AttackDir 2; slots 1 and 2 get 0.
            item.AttackDir = i == 0 ? 2 : 0;
            item._CurrentClip = mAniClip[i];
            item.InitMoveAtcion();
        }

        SetFightHides(true);


        SetButtonClickState(false);

        this.Invoke("SendAttack", SendFightTime);

    }

    /// <summary>
    /// Sends the three user ids in the sorted Point2s order with request type 9. If OnClickToReady
    /// never ran, every id is the struct default of 0.
    /// </summary>
    private void SendAttack()
    {
        mBtnMoveFight.SetActive(false);
        List<long> list = new List<long>();
        for (int i = 0; i < 3; i++)
        {
            list.Add(Point2s[i].Point.UserID);
        }

        RequestFactory.SendNewCrossServerKingsFightRequest(9, -1, -1, -1, -1, list);
    }

    void OnClickToBuZhen(GameObject go)
    {
        // Switches to scene 60005.
        global::SceneManager.Instance.loadScene(60005);

    }

    /// <summary>
    /// Returns to the arranging state: shows Ready, the arrange button and both swap buttons, hides
    /// the attack and result buttons, and re-enables dragging. It also calls ResetPoint on every
    /// item. It is called with null from _OnAwake and Init, so it must not use go.
    /// </summary>
    void OnClickToResetBtn(GameObject go)
    {
        mBtnAttack.SetActive(false);
        mBtnReset.SetActive(false);
        mBtnReady.SetActive(true);
        mBtnBuZhen.SetActive(true);
        mBtnNext.SetActive(false);
        mBtnFightAgain.SetActive(false);
        mBtnConfirm.SetActive(false);

        SetFightHides(false);

        mBtnLookFightDetails.SetActive(false);
        mBottomLabel.SetActive(true);
        mBtnMoveFight.SetActive(false);
        
        mDragPoint.transform.GetChild(3).gameObject.SetActive(true);

        mBtnSwapDown.SetActive(true);
        mBtnSwapUp.SetActive(true);
        
        for (int i = 0; i < mPoints.Length; i++)
        {
            mPoints[i].transform.GetChild(0).gameObject.collider.enabled = true;
            mPoints[i].transform.GetChild(0).gameObject.GetComponent<CSPointItem>().ResetPoint();
        }

        mDragPoint.SetActive(true);
        mDragPoint.transform.GetChild(3).gameObject.SetActive(true);
    }
    /// <summary>
    /// 退出到战争主界面
    /// </summary>
    void OnClickToEixt(GameObject go)
    {
        // If the viewer for scene 60611 is loaded, it is reactivated before this screen goes back.
        SceneViewer CSCityLivingViewScript = global::SceneManager.Instance.getSceneViewer(60611);
        if (CSCityLivingViewScript != null)
        {
            Utils.SetActive(CSCityLivingViewScript.gameObject, true);
        }

        OnBack();
    }

    /// <summary>
    /// 本届战斗记录界面点击
    /// </summary>
    void OnClickToScoreList(GameObject go)
    {
        RequestFactory.SendNewCrossServerKingsFightRequest(10, -1, -1, -1, -1, null);
    }

    /// <summary>
    /// 再战一场
    /// </summary>
    void OnClickFightAgain(GameObject go)
    {
        RequestFactory.SendNewCrossServerKingsFightRequest(12, -1, -1, -1, -1, null);

        
    }
    /// <summary>
    /// 结果 下一场 点击
    /// </summary>
    /// <param name="go"></param>
    void OnClickGoToNextFight(GameObject go)
    {
        // Hides children 8, 9 and 10 of each of the three player items before the next fight is
        // requested.
        mPlayerItems[0].transform.GetChild(8).gameObject.SetActive(false);
        mPlayerItems[1].transform.GetChild(8).gameObject.SetActive(false);
        mPlayerItems[2].transform.GetChild(8).gameObject.SetActive(false);

        mPlayerItems[0].transform.GetChild(9).gameObject.SetActive(false);
        mPlayerItems[1].transform.GetChild(9).gameObject.SetActive(false);
        mPlayerItems[2].transform.GetChild(9).gameObject.SetActive(false);

        mPlayerItems[0].transform.GetChild(10).gameObject.SetActive(false);
        mPlayerItems[1].transform.GetChild(10).gameObject.SetActive(false);
        mPlayerItems[2].transform.GetChild(10).gameObject.SetActive(false);

        mask.gameObject.SetActive(true);
        // A new TweenAlpha fades the mask from opaque to clear over 2.5 seconds. SetMask removes
        // it after the same 2.5 seconds, so the next click adds a fresh tween instead of stacking
        // a second one.
        mask.gameObject.AddComponent<TweenAlpha>();

        mask.GetComponent<TweenAlpha>().delay = 0f;
        mask.GetComponent<TweenAlpha>().duration = 2.5f;
        mask.GetComponent<TweenAlpha>().from = 1f;
        mask.GetComponent<TweenAlpha>().to = 0f;
        mask.GetComponent<TweenAlpha>().style = UITweener.Style.Once;

        // The timing matches the 2.5-second duration above, so the mask is hidden right as the
        // fade ends.
        this.Invoke("SetMask", 2.5f);
        
        RequestFactory.SendNewCrossServerKingsFightRequest(8, -1, -1, -1, -1, null);
    }

    private void SetMask()
    {
        mask.gameObject.SetActive(false);
        Destroy(mask.GetComponent<TweenAlpha>());
    }

    /// <summary>
    /// 点击确认 战斗结果
    /// </summary>
    void OnClickConfirmFightResult(GameObject go)
    {
        // Next replaces confirm and fight-again, so the result can't be confirmed twice from this
        // view.
        mBtnConfirm.SetActive(false);
        mBtnFightAgain.SetActive(false);
        mBtnNext.SetActive(true);

        RequestFactory.SendNewCrossServerKingsFightRequest(11, -1, -1, -1, -1, null);

        for (int i = 0; i < mTexs.Length; i++)
        {
            mTexs[i].SetActive(false);
        }
        
        // Each visible tip gets a new TweenPosition that raises it 120 units from where it
        // currently sits. Any older tween is removed at once first, so only one TweenPosition
        // stays on the tip.
        for (int i = 0; i < mTips.Length; i++)
        {
            if (mTips[i].activeSelf)
            {
                TweenPosition tp = mTips[i].GetComponent<TweenPosition>();

                if (tp)
                {
                    DestroyImmediate(tp);
                }

                tp = mTips[i].gameObject.AddComponent<TweenPosition>();

                Vector3 targetPos = mTips[i].transform.localPosition;

                tp.from = targetPos;

                // For example, a tip at (0, 50, 0) moves to (0, 170, 0).
                tp.to = new Vector3(targetPos.x, targetPos.y + 120, targetPos.z);

            }
        }
    }

    void OnClickGoToLookFightDetails(GameObject go)
    {
        CrossServerWar6ViewScript scrip = global::SceneManager.Instance.loadScene<CrossServerWar6ViewScript>(60615);
    }

    /// <summary>
    /// Swaps the items in slots 0 and 1: the first slides +200 and the second -200 on x over 1
    /// second. ChangeP1P2 then puts both back at local zero and exchanges their Index values.
    /// </summary>
    void OnClickSwapUp(GameObject go)
    {
        Transform tran1 = mPoints[0].GetChild(0);

        Transform tran2 = mPoints[1].GetChild(0);

        CSPointItem item1 = tran1.GetComponent<CSPointItem>();

        CSPointItem item2 = tran2.GetComponent<CSPointItem>();

        GameObject r1 = item1.gameObject;

        GameObject r2 = item2.gameObject;

        TweenPosition tp1 = r1.AddComponent<TweenPosition>();

        tp1.from = new Vector3(0, 0, 0);

        tp1.to = new Vector3(200, 0, 0);

        tp1.duration = 1.0f;

        TweenPosition tp2 = r2.AddComponent<TweenPosition>();

        tp2.from = new Vector3(0, 0, 0);

        tp2.to = new Vector3(-200, 0, 0);

        tp2.duration = 1.0f;

        this.Invoke("ChangeP1P2", 1.0f);
    }

    /// <summary>
    /// Removes the tweens at once, so a later swap can add new ones and GetComponent finds no
    /// leftover tween.
    /// </summary>
    void ChangeP1P2()
    {
        Transform tran1 = mPoints[0].GetChild(0);

        Transform tran2 = mPoints[1].GetChild(0);

        CSPointItem item1 = tran1.GetComponent<CSPointItem>();

        CSPointItem item2 = tran2.GetComponent<CSPointItem>();

        DestroyImmediate(tran1.gameObject.GetComponent<TweenPosition>());

        DestroyImmediate(tran2.gameObject.GetComponent<TweenPosition>());

        tran1.localPosition = new Vector3(0f, 0f, 0f);

        tran2.localPosition = new Vector3(0f, 0f, 0f);

        // The old value is read from index before either write. For example, items with 0 and 1
        // end up with 1 and 0.
        int index = item1.index;

        item1.Index = item2.Index;

        item2.Index = index;

    }

    /// <summary>
    /// Works like OnClickSwapUp, but for slots 1 and 2, and ChangeP2P3 completes the swap.
    /// </summary>
    void OnClickSwapDown(GameObject go)
    {
        Transform tran1 = mPoints[1].GetChild(0);

        Transform tran2 = mPoints[2].GetChild(0);

        CSPointItem item1 = tran1.GetComponent<CSPointItem>();

        CSPointItem item2 = tran2.GetComponent<CSPointItem>();

        GameObject r1 = item1.gameObject;

        GameObject r2 = item2.gameObject;

        TweenPosition tp1 = r1.AddComponent<TweenPosition>();

        tp1.from = new Vector3(0f, 0f, 0f);

        tp1.to = new Vector3(200, 0, 0);

        tp1.duration = 1.0f;

        TweenPosition tp2 = r2.AddComponent<TweenPosition>();

        tp2.from = new Vector3(0f, 0f, 0f);

        tp2.to = new Vector3(-200, 0, 0);

        this.Invoke("ChangeP2P3", 1.0f);
    }

    /// <summary>
    /// Completes the slot 1 and 2 swap in the same way as ChangeP1P2: tweens removed, both items
    /// back at local zero, Index values exchanged.
    /// </summary>
    void ChangeP2P3()
    {
        Transform tran1 = mPoints[1].GetChild(0);

        Transform tran2 = mPoints[2].GetChild(0);

        CSPointItem item1 = tran1.GetComponent<CSPointItem>();

        CSPointItem item2 = tran2.GetComponent<CSPointItem>();

        DestroyImmediate(tran2.gameObject.GetComponent<TweenPosition>());

        DestroyImmediate(tran1.gameObject.GetComponent<TweenPosition>());

        tran2.localPosition = new Vector3(0f, 0f, 0f);

        tran1.localPosition = new Vector3(0f, 0f, 0f);

        int index = item1.index;

        item1.Index = item2.Index;

        item2.Index = index;
    }

    /// <summary>
    /// Cancelling the pending call before sending means the attack request goes out only once.
    /// </summary>
    void OnClickMoveFight(GameObject go)
    {
        CancelInvoke("SendAttack");

        SendAttack();
    }

    /// <summary>
    /// In-place ascending bubble sort on sortType; equal values keep their order. For three entries
    /// it does three comparisons, two in the first pass and one in the second.
    /// </summary>
    void Sort(Point2[] array)
    {
        for (int i = 0; i < array.Length - 1; i++)
        {
            for (int j = 0; j < array.Length - 1 - i; j++)
            {
                if (array[j].sortType > array[j + 1].sortType)
                {
                    Point2 tmp = array[j];
                    array[j] = array[j + 1];
                    array[j + 1] = tmp;
                }
            }
        }
    }

    /// <summary>
    /// Called by PlayerManager for registered properties. The name fills both name labels, the icon
    /// sets the sprite, and fight_capacity sets the power label; every other property is ignored.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        switch (p)
        {

            case Property.userName:
                mLblName.text = Convert.ToString(value);
                mLblHomeName.text = mLblName.text;
                break;

            case Property.icon:
                mSpIcon.spriteName = Convert.ToString(value);

                break;

            case Property.fight_capacity:
                mLblZhanli.text = Convert.ToString(value);
                break;
        }

    }

    /// <summary>
    /// true hides every object in mFightHides, and false shows them.
    /// </summary>
    void SetFightHides(bool isHide)
    {
        for(int i = 0 ;i < mFightHides.Length; i++)
        {
            mFightHides[i].SetActive(!isHide);
        }

    }


    void SetRefight()
    {
        if ( refightResponse.Flag)
        {
            RequestFactory.SendNewCrossServerKingsFightRequest(8, -1, -1, -1, -1, null);
        }
    }

    /// <summary>
    /// Updates score, remaining fights and rank, then replaces any TweenScale on the score label
    /// with a new one that shrinks it from scale 60 to 30.
    /// </summary>
    void SetScore()
    {
        mLblScore.text = scoreresponse.Score.ToString();

        mLblSurplusNum.text = scoreresponse.FreeFightNum.ToString();

        mLblRank.text = scoreresponse.Ranking.ToString();

        TweenScale scale = mLblScore.gameObject.GetComponent<TweenScale>();

        if (scale)
        {
            Destroy(scale);
        }


        scale = mLblScore.gameObject.AddComponent<TweenScale>();

        scale.from = new Vector3(60f, 60f, 1.0f);

        scale.to = new Vector3(30f, 30f, 1.0f);

        

    }

    /// <summary>
    /// Opens help scene 60061 with this scene's help text only when its SceneItem has non-empty
    /// Help; ClostAsk is called on the viewer before HelpText is set.
    /// </summary>
    void OnClickHelp(GameObject go)
    {
        SceneItem data = SceneSwitchManager.instance.GetSceneItem(SceneId);
        if (!string.IsNullOrEmpty(data.Help))
        {
            var script = this.SceneManager.loadScene<HelpViewer>(60061);

            script.ClostAsk();

            script.HelpText = data.Help;
           
            
        }

    }

}
