/*
 * Detail popup for one store entry. Assigning Response shows the name, icon and description, plus
 * a limit text built from the remaining quantity and the remaining time. The view registers with
 * the scene's SecondUpdater on start and unregisters on destroy. Each OnUpdate lowers a local copy
 * of the limit time and rebuilds the text, so the countdown runs without new server data.
 */
using System;
using System.Text;
using com.think.messages;

public class ShopItemInfomationView : SceneViewer, ISecondUpdate {
    // 物品名称
    public UILabel labelName;
    // 物品描述
    public UILabel labelDesc;
    // 物品限制
    public UILabel labelLimit;
    // 物品图标
    public UISprite spriteIcon;

    /// <summary>
    /// A local copy of Limit_time. OnUpdate lowers it by one per tick and never takes it below
    /// zero.
    /// </summary>
    private int limitTime;
    // 购买响应对象
    private StoreResponse response;

    public StoreResponse Response
    {
        set
        {
            this.response = value;
            this.Init();
        }

        get { return this.response; }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        SceneManager.Instance.SecondUpdater.Regist(this);
    }

    protected override void _OnDestroy()
    {
        SceneManager.Instance.SecondUpdater.Unregist(this);
        base._OnDestroy();
    }

    private void Init()
    {
        // 界面信息显示
        this.labelName.text = response.ItemDetail.GoodsName;
        this.spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
        this.labelDesc.text = response.ItemDetail.Description;
        this.limitTime = response.Limit_time;
        string v = this.getLimitText();

        // An empty result hides the label. This happens when Nums is 0 or less and there is no
        // limited time to show.
        if(!string.IsNullOrEmpty(v))
        {
            this.labelLimit.text = v;
            Utils.SetActive(labelLimit.gameObject, true);
        }
        else
        {
            Utils.SetActive(labelLimit.gameObject, false);
        }
    }

    private string getLimitText()
    {
        StringBuilder sb = new StringBuilder();

        // The quantity line ends with a newline, so the time line, when present, appears below it.
        if (this.response.Nums > 0)
        {
            sb.Append("剩余数量：[ffffff]");
            sb.Append(this.response.Nums);
            sb.Append("个\n");
        }

        // The time is shown only when the item is limited and the server actually set limit_time.
        if(response.Limit && response.__isset.limit_time)
        {
            sb.Append("剩余时间：[ffffff]");
            sb.Append(Utils.GetDurationTimeString3(this.limitTime));        
        }

        return sb.ToString();
    }

    // 购买按钮点击回调
    private void OnBuy()
    {
        RequestFactory.SendStoreRequest(2, response.InstanceID, 1);
    }
        
    public void OnUpdate()
    {
        // The countdown stops at 0, so the label keeps its last text, built from 0, from then on.
        if(this.limitTime > 0)
        {
            this.limitTime --;
            this.labelLimit.text = this.getLimitText();
        }
    }
}
