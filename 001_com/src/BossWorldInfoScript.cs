/*
 * Shows a world-boss expedition's remaining fight time and revive cooldown, counted down once per
 * tick after the first Response arrives. It tells the parent view through SendMessage:
 * OnWorldFight to clear the cooldown, OnWorldFight2 to fight again after reviving, and
 * OnWorldEndFight when time runs out. Flags make each message go out once per state. The cost
 * label shows the gold price when the yushi cost is more than the balance shown.
 */
using UnityEngine;
using com.think.messages;
public class BossWorldInfoScript : MonoBehaviour,ISecondUpdate
{
    public UILabel labelRemainCdTime;
    public UILabel labelReliveCdTime;
    public UILabel labelConsume;
    public GameObject parentFightButton;
    public UISlider sliderRemainTime;
    public BossFightViewScript parentView;
    int remainTime;
    public UILabel labelYuBao;
    public UILabel labelYushi;
    public UILabel labelMoneyTip;
    private ExpeditionResponse response;
    int reliveTime;
    readonly string REMAIN = "剩余时间: ";
    readonly string RELIVE = "复活时间: ";
    readonly string CONSUME = "玉石";
    /// <summary>
    /// sendFight is set when the revive cooldown reaches zero. sendClearCD allows one OnWorldFight
    /// per Response. sendEndFight allows one end message.
    /// </summary>
    private bool sendFight;
    private bool sendClearCD;
    private bool sendEndFight;
    /// <summary>
    /// OnUpdate does nothing until the first Response has been applied.
    /// </summary>
    private bool isInst;
    /// <summary>
    /// Both maxima keep the largest value seen across responses. The remain maximum is the slider's
    /// denominator: 600 followed by 300 keeps 600, so the slider shows 0.5.
    /// </summary>
    private int maxRemainTime = 0;
    private int maxReliveTime = 0;
    private bool isAutoFight;
    public ExpeditionResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }
    void Start()
    {
        SceneManager.Instance.SecondUpdater.Regist(this);
    }
    void OnDestroy()
    {
        SceneManager.Instance.SecondUpdater.Unregist(this);
    }
    void Init()
    {
        isInst = true;
        remainTime = response.Fight_surplus_time;
        if (remainTime == 0)
        {
            sendEndFight = true;
        }
        if (remainTime > maxRemainTime)
        {
            maxRemainTime = remainTime;
        }
        labelRemainCdTime.text = REMAIN + Utils.GetDurationTimeString(response.Fight_surplus_time);

        reliveTime = response.Resurrection_cd;
        if (reliveTime > maxReliveTime)
        {
            maxReliveTime = reliveTime;
        }
        if (reliveTime == 0)
        {
            sendFight = true;
        }
        sendClearCD = true;
        labelReliveCdTime.text = RELIVE + Utils.GetDurationTimeString(response.Resurrection_cd);
        if (response.__isset.consume)
        {
            // The balance is parsed from labelYushi's text, so that text must be an integer or
            // int.Parse throws.
            if (response.Consume > int.Parse(labelYushi.text))
            {
                labelConsume.text = response.ConsumeGold + "元宝";
            }
            else
            {
                labelConsume.text = response.Consume + "玉石";
            }
            labelMoneyTip.text = "-" + labelConsume.text;
        }
    }

    /// <summary>
    /// Reuses or adds the two tweens, sets their ranges and hides the tip 1 second later.
    /// </summary>
    void ShowMoneyTip()
    {
        labelMoneyTip.gameObject.SetActive(true);
        TweenPosition tween = labelMoneyTip.GetComponent<TweenPosition>();
        if (tween == null)
        {
            tween = labelMoneyTip.gameObject.AddComponent<TweenPosition>();
        }
        tween.from = new Vector3(20, 280, -0.5f);
        tween.to = new Vector3(20, 400, -0.5f);

        TweenScale tweenScale = labelMoneyTip.GetComponent<TweenScale>();
        if (tweenScale == null)
        {
            tweenScale = labelMoneyTip.gameObject.AddComponent<TweenScale>();
        }
        tweenScale.from = new Vector3(30, 30, 1);
        tweenScale.to = new Vector3(45, 45, 1);

        Invoke("HideMoneyTip", 1);
    }

    void HideMoneyTip()
    {
        labelMoneyTip.gameObject.SetActive(false);
    }
    void OnStopAutoFight()
    {
        SceneManager.Instance.AddTips("Vip等级不够");
    }
    void OnSetAutoFight(bool isActivate)
    {
        isAutoFight = isActivate;
    }
    public void OnUpdate()
    {
        if (!isInst) return;
        if (remainTime > 0)
        {
            remainTime--;
            // When the countdown reaches zero, sendEndFight is armed. On later ticks OnEnd runs
            // each time but sends only once.
            if (remainTime == 0)
            {
                sendEndFight = true;
            }
            else
            {
                sendEndFight = false;
            }
            labelRemainCdTime.text = REMAIN + Utils.GetDurationTimeString(remainTime);
            sliderRemainTime.sliderValue = (float)remainTime / (float)maxRemainTime;
        }
        else
        {
            OnEnd();
        }
        if (reliveTime > 0)
        {
            reliveTime--;
            if (reliveTime == 0)
            {
                sendFight = true;
            }
            else { sendFight = false; }
            labelReliveCdTime.text = RELIVE + Utils.GetDurationTimeString(reliveTime);

            // The fight button stays hidden for the first 5 ticks of a cooldown. With a maximum of
            // 60, it is hidden for 59 down to 55 and shown from 54.
            if (reliveTime + 5 >= maxReliveTime)
            { 
                Utils.SetActive(parentFightButton.gameObject, false);
            }else{
                Utils.SetActive(parentFightButton.gameObject, true);
                // With auto-fight on, every tick that shows the button schedules OnAutoFight 1
                // second later. OnFight's sendClearCD flag lets only one OnWorldFight through per
                // Response.
                if (isAutoFight)
                {
                    Invoke("OnAutoFight", 1);
                    lockSendFight = true;
                }
            }
        }
        else if (sendFight && maxReliveTime > 0)
        {
            sendFight = false;
            parentView.gameObject.SendMessage("OnWorldFight2", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Set when an auto fight is scheduled; OnAutoFight acts only while it is set, and OnFight
    /// clears it.
    /// </summary>
    private bool lockSendFight;
    void OnAutoFight()
    {
        if (lockSendFight)
        {
            OnFight();
        }
    }
    /// <summary>
    /// During the cooldown this asks once to clear it. Once revived, it sends the fight message if
    /// OnUpdate has not already sent it.
    /// </summary>
    void OnFight()
    {
        lockSendFight = false;
        if(reliveTime > 0)
        {
            if(sendClearCD){
                sendClearCD = false;
                Utils.SetActive(parentFightButton.gameObject, false);
                parentView.gameObject.SendMessage("OnWorldFight", SendMessageOptions.DontRequireReceiver);
            }
        }
        else if (sendFight && maxReliveTime > 0)
        {
            sendFight = false;
            Utils.SetActive(parentFightButton.gameObject, false);
            parentView.gameObject.SendMessage("OnWorldFight2", SendMessageOptions.DontRequireReceiver);
        }
    }
    void OnEnd()
    {
        if (sendEndFight)
        {
            sendEndFight = false;
            parentView.gameObject.SendMessage("OnWorldEndFight", SendMessageOptions.DontRequireReceiver);
        }
    }
}
