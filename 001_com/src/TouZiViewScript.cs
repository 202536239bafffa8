/*
 * Drives a dice screen. It keeps labels in sync with player properties, turns button events into
 * roll-dice requests and dice animations, and applies each server response. A response with roll
 * points tells the dice to stop; each die reports back through GetTouZiValue, which sets its face
 * and, after the last animated die reports, refreshes the award labels and buttons. A first roll
 * moves all dice to landing slots drawn without repeat from one of four layout rows. A reroll only
 * animates dice that do not show the top value 5.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using com.think.messages;

public class TouZiViewScript : SceneViewer,com.think.data.cache.player.PlayerPropertyUpdater
{
    public UILabel labelPlayerGongXun;
    public UILabel labelGaiCiShu;
    public UILabel labelJiangLi1;
    public UILabel labelJiangLi2;
    public UILabel labelTouCiShu;
    public UILabel labelButtonGaiMing;


    public UIButtonEventScript buttonUpdate;
	public UIButtonEventScript buttonGetAward;
    public Transform transTouZi;


    List<TouZiItwmScript> sirpteTz; 

    List<Vector3> tZPoints;
    bool isStartTouZi;
    

    /// <summary>
    /// Die faces indexed by roll value 0 to 5; index 5 is also the face shown when the dice are
    /// reset.
    /// </summary>
    string[] spriteNmae = new string[] { "12103", "12101", "12102", "12104", "12105", "12100" };
    /// <summary>
    /// tip_key in this prompt is replaced by the response's Consume_gold before the dialog opens.
    /// </summary>
    string tips = "免费改运次数已用完，是否花费&元宝逆天改运";
    string tip_key = "&";


    protected override void _OnStart()
    {
        base._OnStart();
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.feat, this, true);
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.roll_num, this, true);
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.roll_refresh_num, this, true);


		// The dice are the children of transTouZi in order; TIndex is their position and picks
		// both the home point and the entry in RollPoints.
		byte temp = (byte)transTouZi.childCount;
		sirpteTz = new List<TouZiItwmScript>(temp);
		
		tZPoints = new List<Vector3>(temp);
        for (byte i = 0; i < temp; i++)
        {
            var tform = transTouZi.GetChild((int)i);
            TouZiItwmScript tz = tform.gameObject.GetComponent<TouZiItwmScript>();
            tz.TIndex = i;
            tz.mParnt = this;
            sirpteTz.Add(tz);
            tZPoints.Add(tform.localPosition);
        }


		// Code 0 is sent on start; the first response is handled as initial and only shows faces
		// and awards, without animation.
		RequestFactory.SendRollDiceRequest(0);
    }


    protected override void _OnDestroy()
    {
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.feat, this);
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.roll_num, this);
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.roll_refresh_num, this);
        base._OnDestroy();
    }
    
    public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
    {
        if (p == com.think.data.cache.player.Property.feat)
        {
            this.labelPlayerGongXun.text = System.Convert.ToString(value);
        }
        else if (p == com.think.data.cache.player.Property.roll_num)
        {
            this.labelTouCiShu.text = System.Convert.ToString(value);
        }
        else if (p == com.think.data.cache.player.Property.roll_refresh_num)
        {
            this.labelGaiCiShu.text = System.Convert.ToString(value);
            // Once free rerolls reach 0, the button text switches to the paid reroll text.
            if (System.Convert.ToInt32(value) == 0)
            {
                this.labelButtonGaiMing.text = "逆天改运";
            }
        }
    }





    void OnPressTouZi(int keyEvent)
    {
        if( keyEvent == 1)
        {
            // Collect step, allowed only while nothing is rolling or rerolling: dice return home
            // showing face 5, all six landing slots are freed, and both buttons stay disabled
            // until the next response.
            if (!isStartTouZi && !isUpdateTouZi)
            {
                foreach (TouZiItwmScript o in sirpteTz)
                {
                    o.gameObject.transform.localPosition = tZPoints[o.TIndex];
                    o.TouZiSpriteName = spriteNmae[5];
                }
                MPs = new List<int>() { 0, 1, 2, 3, 4, 5 };
                Utils.SetActive(this.labelJiangLi1.gameObject, false);
                Utils.SetActive(this.labelJiangLi2.gameObject, false);
				buttonGetAward.setState(false);
                buttonUpdate.setState(false);
                RequestFactory.SendRollDiceRequest(2);
            }
        }
        else if(keyEvent == 2)
        {
            if (response != null)
            {
                // huicheng stays true only when every point is at least 5; then nothing is
                // rerolled, and the same holds for an empty list.
                bool huicheng = true;
                foreach(int i in response.RollPoints)
                {
                    if (i < 5)
                    {
                        huicheng = false;
                        break;
                    }
                }
                if (!huicheng)
                {
                    if (!isUpdateTouZi && !isUpdateTouZi)
					{
						int shilianCishu = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.roll_refresh_num));

	                    // A free reroll is used while any remain; otherwise the dialog offers a
	                    // paid one, with SendUpdateShiLian as the confirm callback.
	                    if(shilianCishu > 0)
	                    {
	                        StartUpdateTouZi();
	                        RequestFactory.SendRollDiceRequest(3);
	                        isUpdateTouZi = true;
	                    }else{
							com.think.manager.dialog.DialogManager.instance.OpenDialog(Utils.replace(tips,
                                                                              tip_key,
                                                                              Convert.ToString(response.Consume_gold)),
                                base.gameObject,
                                "SendUpdateShiLian",
                                "OnCanelShiLian"
                                );
	                    }
    	            }
                }
            }
        }
        else if(keyEvent == 3)
        {
			int touciCishu = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.roll_num));
            if (touciCishu > 0 && !isStartTouZi)
            {
                // A new roll needs no pending result: either no response yet, or one with an empty
                // RollPoints list.
                if (response == null || response.RollPoints.Count == 0)
                {
                     isStartTouZi = true;
                    StartTouZiAni();
                    RequestFactory.SendRollDiceRequest(1);
                }
            }
        }
    }
    private void SendUpdateShiLian()
    {
		int jinbi = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.gold));
      // A paid reroll goes ahead only when gold covers Consume_gold; otherwise only a tip is
      // shown.
      if(jinbi >= response.Consume_gold)
        {
            isUpdateTouZi = true;
            StartUpdateTouZi();
            RequestFactory.SendRollDiceRequest(3);
        }
        else
        {
            SceneManager.Instance.AddTips("元宝不足");
        }
        
    }
    /// <summary>
    /// Press and release form one gesture: pressing hides the dice, and releasing under the same
    /// conditions starts the roll.
    /// </summary>
    void OnPressTouZi(GameObject o)
    {
		int touciCishu = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.roll_num));
        if (touciCishu > 0 && !isStartTouZi)
        {
            if (response == null || response.RollPoints.Count == 0)
            {
                foreach (TouZiItwmScript i in sirpteTz)
                {
                    Utils.SetActive(i.gameObject, false);
                }
            }
        }
    }
    void OnReleaseTouZi(GameObject o)
    {
		int touciCishu = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.roll_num));
        if (touciCishu > 0 && !isStartTouZi)
        {
            if (response == null || response.RollPoints.Count == 0)
            {
                 isStartTouZi = true;
                StartTouZiAni();
                RequestFactory.SendRollDiceRequest(1);    
            }    
        }
    }



    void StartUpdateTouZi()
    {
        foreach (TouZiItwmScript t in sirpteTz)
        {
			// Dice that already show 5 are kept and not animated.
			if(t.roll != 5)
			{
				t.IsUpdate = true;
			}
        }

    }

    void StartTouZiAni()
    {
        // Chooses the row of tPoints that all landing slots of this roll come from.
        touPointIndex = Utils.GetRand(0, 3);
        foreach (TouZiItwmScript t in sirpteTz)
        {
            Utils.SetActive(t.gameObject, true);
            t.EndMove = false;
            t.IsSpriteAnimation = true;
            t.StartTouZiMove();
            // maxTm counts each die started, which is the number of reports GetTouZiValue waits
            // for.
            maxTm++;
        }
    }

    private void StopTouZiAni()
    {
        foreach (TouZiItwmScript t in sirpteTz)
        {
            t.EndMove = true;
            // Only dice in reroll mode are counted in maxTU, so the wait matches the number of
            // rerolled dice.
            if (t.IsUpdate)
            {
                t.IsUpdate = false;
                maxTU++;
            }
        }
    }

    bool isUpdateTouZi;

    bool isInit;
    RollDiceResponse response;
    int tM = 0;
    int maxTm = 0;
    int tU = 0;
    int maxTU = 0;

    
    public RollDiceResponse Response
    {
        set
        {
            // isInit is true only for the first response received, because response is still null
            // at that point.
            isInit = response == null;
            response = value;
            SetInfo();
           

        }
    }

    
    private void SetInfo()
    {
        if (isInit)
        {
            SetAwardInfo();
        }
        if (isInit)
        {
            for (int i = 0; i < response.RollPoints.Count; i++)
            {
                sirpteTz[i].roll = response.RollPoints[i];
                sirpteTz[i].TouZiSpriteName = spriteNmae[sirpteTz[i].roll];
            }
        }else{
			// Later responses only stop the animations; faces and awards follow as the dice report
			// back. A later response without rollPoints changes nothing on screen.
			if (response.__isset.rollPoints)
			{
				StopTouZiAni();
			}
		}
    }
    private void SetAwardInfo()
    {
        isUpdateTouZi = false;
        isStartTouZi = false;
        
        if (response.__isset.award)
        {
            int i = 0;
            Utils.SetActive(this.labelJiangLi1.gameObject, false);
            Utils.SetActive(this.labelJiangLi2.gameObject, false);
            
            foreach (ResourceResponse rs in response.Award)
            {
                if (i == 0)
                {
                    // Type is 1-based into SOURCE_NAME: Type 2 with Num 500 shows SOURCE_NAME[1]
                    // followed by 500. Only the first two awards get a label.
                    this.labelJiangLi1.text = Param.SOURCE_NAME[rs.Type - 1] + rs.Num;
                    Utils.SetActive(this.labelJiangLi1.gameObject, true);
                }
                else if (i == 1)
                {
                    this.labelJiangLi2.text = Param.SOURCE_NAME[rs.Type - 1] + rs.Num;
                    Utils.SetActive(this.labelJiangLi2.gameObject, true);
                }
                i++;
            }
        }
        if (response.RollPoints.Count>0)
        {
            buttonGetAward.setState(true);
            bool tzmuda = true;
            foreach (int tm in response.RollPoints)
            {
                if (tm < 5)
                {
                    tzmuda = false;
                    break;
                }
            }
            // Reroll stays disabled once every die shows 5.
            buttonUpdate.setState(!tzmuda);
        }
        else
        {
            buttonGetAward.setState(false);
            buttonUpdate.setState(false);
        }
    }

    internal void GetTouZiValue(TouZiItwmScript ti)
    {
		
        //骰子
			if (response.__isset.rollPoints)
            {
		        ti.roll = response.RollPoints[ti.TIndex];
				ti.TouZiSpriteName = spriteNmae[ti.roll];
	        }
		
        // During a reroll maxTm is 0, so the reroll counter decides. With maxTm 6, the reports see
        // tM from 0 to 5 before the increment; the sixth finds 5 >= 5, resets all counters and
        // refreshes the awards.
        if ((maxTm > 0 && (tM++ >= (maxTm - 1))) || (maxTU > 0 && (tU++ >= (maxTU - 1))))
        {
            tM = maxTm = tU = maxTU = 0;
            SetAwardInfo();
        }
    }

    int touPointIndex;
    List<int> MPs = new List<int>() { 0, 1, 2, 3, 4, 5 };
    int[,] tPoints = new int[,] 
    {
         {-122,44,-30,-10,60,29,149,-36,-124,-62,63,-95},
		{-128,-27,-30,-10,81,-7,83,-99,-35,-107,9,83},
		{-128,-27,-30,-10,81,-7,15,-96,134,74,9,83},
		{-27,85,-30,-10,83,38,-23,-110,-124,-62,63,-54}

    };

     int pX=120;
     int pY=60;
    int radiusX= 30;
    int radiusY= 30;
    internal Vector3 getEndLastMovePoint()
    {
        //从6中取出一种
        int index = MPs[Utils.GetRand(0, MPs.Count - 1)];
        // Each row holds six x,y pairs: slot 2 of row 0 reads columns 4 and 5, giving (60, 29).
        int mpx = tPoints[touPointIndex, index * 2];
        int mpy = tPoints[touPointIndex, index * 2 + 1];
        // Removing the chosen slot value keeps two dice from landing on the same point; MPs is
        // refilled only at the collect step.
        MPs.Remove(index);
        return new Vector3(mpx, mpy, 0);
    }
}
