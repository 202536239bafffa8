/*
 * Plays the result of one collection as a sprite animation in up to four stages (index 0 to 3).
 * The stages reveal the item name, a resource list and gold, with arrows between stages and a
 * scaling end tip. Assigning Response starts UpdateAnimation repeating. Each stage ends by
 * cancelling the repeat and enabling an arrow, or by scheduling OnEndMaterial. OnArrow moves to
 * the next stage and restarts the repeat, or ends the sequence when that stage has no data.
 * OnResetMaterial resets the display through OnInit and sends collection requests while lockSend
 * allows it. The token count drives the label and the button state.
 */
using System;
using UnityEngine;
using System.Text;
using com.think.data.cache.player;


public class MaterialDetailViewScript : SceneViewer, PlayerPropertyUpdater
{

    public TweenAlpha[] objArrow;
    public UISprite[] spriteAnimation;
    public UILabel[] labelTips;
    public GameObject mPrfabsItem;
    public TweenScale tEndTips;
    public UILabel labelName;
    public UILabel labelToken;
    public UIButtonEventScript buttonMaterial;
    /// <summary>
    /// Three frames per stage, read as stage * 3 + frame. The twelve entries cover stages 0 to 3.
    /// </summary>
    private string[] frameName = new string[]{
        "10647_2","10647_3","10647_4",
        "10648_2","10648_3","10648_4",
        "10649_2","10649_3","10649_4",
        "10652_2","10652_3","10652_4"
    };

    private int token = 0;
    /// <summary>
    /// True means requests may be sent. OnResetMaterial clears it when it sends, and the next
    /// Response reopens it 2 s later.
    /// </summary>
    private bool lockSend = true;
    private string materialTip1 = "继续征收";
    private string materialTip2 = "军令不足";

    /// <summary>
    /// The repeat interval of the frame animation, in seconds. waitTime is the delay before the end
    /// tip appears.
    /// </summary>
    private float updateTime = 0.15f;
    private float waitTime = 1f;

    public Animation[] aniItemInfo;

    private com.think.messages.PlayerMapItemsResponse response;
    public UIButtonEventScript buttonMaterial10;

    public com.think.messages.PlayerMapItemsResponse Response
    {
        set
        {
            response = value;
            foreach (Animation item in aniItemInfo)
            {
                item.gameObject.transform.localPosition = Vector3.zero;
                Utils.SetActive(item.gameObject, false);
            }
            // The stage is taken from index, which OnInit resets to 0. Before any reset, the
            // field's default is also 0.
            InvokeRepeating("UpdateAnimation", 0.05f, updateTime);
            
            // Appends an NGUI colour tag after the item name.
            labelName.text = String.Empty + response.Item + "[ff0000]";
            // lockSend is false only after requests were sent, so sending reopens 2 s after their
            // reply arrives.
            if (!lockSend)
            {
                Invoke("UnLockSend", 2f);
            }
        }
    }

    private void UnLockSend()
    {
        lockSend = true;
    }

    protected override void _OnStart()
    {
        base._OnStart();
        com.think.data.cache.player.PlayerManager.instance.Regist(Property.token, this, true);
    }

    protected override void _OnAwake()
    {
        base._OnAwake();
    }

    private void OnArrow()
    {
        if (index < objArrow.Length)
        {

            // The stage about to play needs its data: stage 1 needs resources and stage 2 needs
            // gold. Without that data, the end tip is scheduled instead.
            if ((index == 1 && (response.ListResource == null || response.ListResource.Count == 0)) ||
                (index == 2 && response.Gold == null))
            {
                Invoke("OnEndMaterial", waitTime);
                return;
            }
            frame = 0;
            Utils.SetActive(spriteAnimation[index + 1].gameObject, true);
            Utils.SetActive(labelTips[index + 1].gameObject, true);
            // The first repeated call comes 0.05 s later, after the index++ below, so it animates
            // the new stage.
            InvokeRepeating("UpdateAnimation", 0.05f, updateTime);
            index++;
        }
    }

    private int index;
    private int frame;
    private bool isShanZei;

    private void UpdateAnimation()
    {
        // Stage 1 shows two frames and the other stages show three. For example, index 1 uses
        // entries 3 and 4, and index 2 uses entries 6, 7 and 8.
        if ((index == 1 && frame < 2) || (index != 1 && frame < 3))
        {
            spriteAnimation[index].spriteName = frameName[index * 3 + frame];
            ++frame;
        }
        else if (index == 0)
        {

            // Stage 0 ends by showing and enabling the first arrow.
            Utils.SetActive(objArrow[0].gameObject, true);
            objArrow[0].enabled = true;
        }
        else if (index == 1)
        {
            Utils.SetActive(aniItemInfo[0].gameObject, true);


            UILabel aniLabel = aniItemInfo[0].GetComponentInChildren<UILabel>();
            // The name is cut before the first occurrence of the searched character. If it sits at
            // position 3, only the first three characters show; if it is absent, the whole name
            // shows.
            int Real = response.Item.IndexOf("库");
            aniLabel.text = Real == -1 ? response.Item : response.Item.Substring(0, Real);

            CancelInvoke("UpdateAnimation");


            if (response.ListResource != null && response.ListResource.Count > 0)
            {
                Utils.SetActive(objArrow[1].gameObject, true);
                objArrow[1].enabled = true;
            }
            else
            {
                Invoke("OnEndMaterial", waitTime);
            }
        }
        else if (index == 2 && response.ListResource != null && response.ListResource.Count > 0 && !isShanZei)
        {
            StringBuilder builder = new StringBuilder();
            foreach (String s in response.ListResource)
            {
                builder.Append(s).Append("\n");
            }
            Utils.SetActive(aniItemInfo[1].gameObject, true);
            UILabel aniLabel1 = aniItemInfo[1].GetComponentInChildren<UILabel>();
            // Drops the trailing newline: ["a","b"] builds "a\nb\n" and shows "a\nb". The branch
            // condition guarantees at least one entry.
            aniLabel1.text = builder.ToString().Substring(0, builder.ToString().Length - 1);
            isShanZei = true;

            CancelInvoke("UpdateAnimation");
            if (response.Gold != null)
            {
                Utils.SetActive(objArrow[2].gameObject, true);
                objArrow[2].enabled = true;
            }
            else
            {
                Invoke("OnEndMaterial", waitTime);
            }

        }
        else if (index == 3 && response.Gold != null)
        {
            Utils.SetActive(aniItemInfo[2].gameObject, true);

            UILabel aniLabel2 = aniItemInfo[2].GetComponentInChildren<UILabel>();
            aniLabel2.text = response.Gold;

            CancelInvoke("UpdateAnimation");

            Invoke("OnEndMaterial", waitTime);


        }
        else
        {
            // Every other state, including stages whose data is missing, ends with the end tip.
            Invoke("OnEndMaterial", waitTime);
        }
    }

    private void OnEndMaterial()
    {
        // The end tip scales from 1 to 50 on x and y.
        tEndTips.from = new Vector3(1f, 1f, 1f);
        tEndTips.to = new Vector3(50f, 50f, 1f);
        tEndTips.enabled = true;
        Utils.SetActive(tEndTips.gameObject, true);
    }



    private void OnInit()
    {
        tEndTips.Reset();
        Utils.SetActive(tEndTips.gameObject, false);
        foreach (TweenAlpha v in objArrow)
        {
            v.Reset();
            Utils.SetActive(v.gameObject, false);
        }

        frame = 0;
        // Stages from 1 upward get their first frame and are hidden, because pt == 0 is never true
        // in this loop. Stage 0 is left as it is.
        for (int pt = 1; pt < spriteAnimation.Length; ++pt)
        {
            spriteAnimation[pt].spriteName = frameName[pt * 3 + frame];
            Utils.SetActive(spriteAnimation[pt].gameObject, pt == 0);
            Utils.SetActive(labelTips[pt].gameObject, pt == 0);
        }

        // Restarts the sequence at stage 0 and allows the resource text to be built again.
        index = 0;
        isShanZei = false;
    }

    private void AddListTips()
    {
        // Shows one resource per call and removes it from the response. This empties ListResource,
        // which later checks in UpdateAnimation and OnArrow also read.
        if (response.ListResource != null && response.ListResource.Count > 0)
        {
            AddTips(spriteAnimation[2].gameObject.transform.parent.gameObject, response.ListResource[0]);
            response.ListResource.RemoveAt(0);
        }
        else
        {
            // Once the list is empty, the repeat stops. Without gold, the end tip follows 1.5 s
            // later.
            CancelInvoke("AddListTips");
            if (response.Gold == null)
            {
                Invoke("OnEndMaterial", 1.5f);
            }
        }
    }

    private void AddTips(GameObject mParnt, string tips)
    {
        GameObject o = Utils.getInst(mParnt, mPrfabsItem);
        Utils.SetActive(o, true);
        o.GetComponentInChildren<UILabel>().text = tips;
    }

    private void OnResetMaterial(int keyEvent)
    {
        object obj = com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.token);
        // The count is read fresh from PlayerManager here, and this local token hides the field of
        // the same name.
        int token = (obj == null) ? 0 : Convert.ToInt32(obj);
        // Key 2 asks for 10 collections but is lowered to the tokens held, so 4 tokens send 4
        // requests. With 0 tokens the size is 0 and nothing is sent.
        int size = 1;
        if (keyEvent == 2)
        {
            size = 10;
            if (token < size)
            {
                size = token;
            }
        }

        // Key 1 with 0 tokens has size 1, and the token >= size test stops it. lockSend keeps a
        // second press from sending while a batch is pending.
        if (size > 0 && token >= size && lockSend)
        {
            lockSend = false;
            OnInit();
            for (int pt = 0; pt < size; ++pt)
            {
                // Sends the same request once per collection.
                RequestFactory.SendWordMapRequest(2, response.Map_id, response.Item_id);
            }
        }

    }

    public override void OnBack()
    {
        // Unregisters on leaving the view, so token updates stop once OnBack runs.
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.token, this);
        base.OnBack();
    }

    public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
    {
        if (p == com.think.data.cache.player.Property.token)
        {
            int v = Convert.ToInt32(value);
            labelToken.text = Convert.ToString(v);
            // Zero tokens disables the button and relabels it. Going from 0 to any count
            // re-enables it, judged by the previous value held in the field. For example, 0 → 3
            // re-enables it, while 3 → 2 changes nothing.
            if (v == 0)
            {
                buttonMaterial.labelButtonName.text = materialTip2;
                buttonMaterial.setState(false);
            }
            else if (token == 0 && v != 0)
            {
                buttonMaterial.labelButtonName.text = materialTip1;
                buttonMaterial.setState(true);
            }
            token = v;
        }
    }
}
