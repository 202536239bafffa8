/*
 * Detail panel for one training site. Setting Response finds the lit drill entry, records it as
 * the current selection and highlights it. Clicking a position only rewrites the name and
 * experience labels, marking the entry as selected rather than current. Picking a general from the
 * embedded list fills the experience label and slides in the book selector; when that slide
 * finishes, the train button pops in, and pressing begin sends the train request and closes the
 * view. The gold label follows the player property registered while the panel is active.
 */
using System;
using System.Linq;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.cache;
using com.think.data.cache.cd;

public class TrainSelectView : SceneViewer, PlayerPropertyUpdater
{
    private PlayerTrainResponse response;
    public UISprite[] sprites;
    public UILabel labelName;
    public UILabel labelPrice;
    public UILabel labelGold;//元宝
    public GameObject btnOneKey;
    public GameObject bookSelector;
    public GameObject generalListGroup;
    public UILabel labelGeneralExp;

    /// <summary>
    /// Dim tint for every drill sprite other than the current one.
    /// </summary>
    private Color halfColor = new Color(0.25f, 0.25f, 0.25f, 1);
    /// <summary>
    /// Site of the lit drill entry; setLight recolors the sprites only for this index.
    /// </summary>
    private byte selection;
    public GameObject objXunLianButton;
    private GeneralResponse currentGeneral;
    /// <summary>
    /// The &amp; and % markers are replaced through expKeys by the general's name and remaining
    /// experience.
    /// </summary>
    string expTip = "&[ffd88b]升级还需经验：[00ff00]%[-]";
    string[] expKeys = { "&", "%" };

    #region properties
    public PlayerTrainResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }
    #endregion

    #region override methods
    protected override void _OnStart()
    {
        base._OnStart();
        GeneralsListScript script = generalListGroup.GetComponent<GeneralsListScript>();
        script.ParentViewer = this;

        // Generals already assigned to any site in TrainView are hidden from the list.
        foreach (int id in TrainView.GeneralIds.Values)
        {
            script.Hide(id);
        }

        PlayerManager.instance.Regist(Property.train_book_gold, this, true);
    }

    protected override void _OnDisable()
    {
        base._OnDisable();
        // Pairs with the registration in _OnStart.
        PlayerManager.instance.Unregist(Property.train_book_gold, this);
    } 
    #endregion


    #region private methods

    private void Init()
    {

        // Takes the first lit entry. If none is lit, the selection and labels stay as they were.
        foreach (PlayerTrainCaoDianResponse trainModel in this.response.CaoDianList)
        {
            if (trainModel.Is_light)
            {
                setLight(selection = trainModel.Site);
                break;
            }
        }
    }

    private void setLight(byte index)
    {
        // Only the current entry recolors the sprites and toggles the one-key button. The button
        // is hidden when the current entry is the last sprite; for example, with 4 sprites, index
        // 3 hides it.
        if (index == selection)
        {
            for (int i = 0, n = sprites.Length; i < n; i++)
            {
                sprites[i].color = (i == index) ? Color.white : halfColor;
                Utils.SetActive(btnOneKey, !((int)index == n - 1));
            }
        }

        string strName = "[ffdb8b]%练兵操典：[-]#";
        string strPrice = "[ffdb8b]收获经验：[-][ffb100]%";

        string name = strName.Replace("%", (index == selection) ? "当前" : "选中");
        // CaoDianList is indexed by the same position as the sprites, so the index must lie within
        // the list.
        name = name.Replace("#", this.response.CaoDianList[(int)index].Name);
        labelName.text = name;

        string price = strPrice.Replace("%", Convert.ToString(this.response.CaoDianList[(int)index].Number));
        labelPrice.text = price;
    }

    private void OnSelectPosition(int keyEvent)
    {
        // keyEvent is 1-based, so position 3 selects index 2.
        setLight((byte)(keyEvent - 1));
    }

    private void OnFunction(int keyEvent)
    {
        // Cases 1 and 3 send a train request at once; case 2 goes through beginTrain's checks.
        switch (keyEvent)
        {
            case 1://advance train
                RequestFactory.GetPlayerTrainRequest(1, this.response.Site, 0);
                break;
            case 2://begin train
                beginTrain();
                break;
            case 3://one key
                RequestFactory.GetPlayerTrainRequest(7, this.response.Site, 0);
                break;
        }
    }

    private void activeBookSelector()
    {
        Utils.SetActive(bookSelector, true);
        TweenPosition tp = bookSelector.GetComponent<TweenPosition>();
        tp.eventReceiver = gameObject;
        // When the slide finishes, activeBook runs by name.
        tp.callWhenFinished = "activeBook";
    }

    private void activeBook()
    {
        Utils.SetActive(objXunLianButton, true);
        // A fresh TweenScale is added on each call, and ButtonXunLianByScale destroys it when done
        // so components do not pile up on the button.
        TweenScale ts = objXunLianButton.AddComponent<TweenScale>();
        ts.from = new Vector3(0.01f, 0.01f, 1);
        ts.to = new Vector3(1, 1, 1);
        ts.duration = 0.2f;
        ts.eventReceiver = gameObject;
        ts.callWhenFinished = "ButtonXunLianByScale";
        ts.Play(true);
    }

    private void ButtonXunLianByScale(TweenScale ts)
    {
        DestroyImmediate(ts);
    }

    private void OnActivateGeneral(GeneralResponse general)
    {
        currentGeneral = general;
        // Remaining experience is UpgradeNeedExp minus Exp; for example, 500 - 320 shows 180.
        labelGeneralExp.text = Utils.replace(expTip, expKeys, new string[] { currentGeneral.Name, Convert.ToString(currentGeneral.UpgradeNeedExp - currentGeneral.Exp) });
        labelGeneralExp.color = Color_.GetTraitColor(currentGeneral.General_type);

        // The selector slides in only while it is inactive; later picks just refresh the label.
        if (!Utils.IsActive(bookSelector))
        {
            activeBookSelector();
        }
    }

    private void beginTrain() {
        if (currentGeneral == null) { return; }//not selection general AtTrainView
        Int32 playerLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        // Training is allowed only below the player's level, and equal levels get the limit tip.
        // OnBack closes this view after the request is sent.
        if (currentGeneral.Level < playerLevel)
        {
            RequestFactory.GetPlayerTrainRequest(2, this.response.Site, currentGeneral.General_id);
            OnBack();
        }
        else {
            SceneManager.Instance.AddTips("该武将已达等级上限无法训练");
        }
    }



    #endregion

    #region PlayerPropertyUpdater 成员
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.train_book_gold) { this.labelGold.text = Convert.ToString(value) + "元宝"; }
    }
    #endregion
}
