/*
 * Sell-and-buyback screen that switches between two lists by type: 0 uses shopList and 1 uses
 * packList. On start it records the scroll panel's position and clip, registers for money and
 * gold, and requests the list for the current type. Response caches each list by List_type and
 * rebuilds the rows only when the list matches the shown type. Row clicks come back through
 * ItemOperation and CheckItemDetail, which check funds, send a request with type + 2 and fly an
 * icon to the package button. The virtual members let subclasses change registration, requests and
 * the funds check.
 */
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using UnityEngine;

public class ShopViewScript : SceneViewer, PlayerPropertyUpdater {

    public UILabel labelMoney;
    public UILabel labelGold;
    public UILabel labelButtonName;
    public UIGrid grid;
    public GameObject mPrfabs;
    public GameObject mPrfabsIcon;
    public Transform transButtonShop;
    public Transform transButtonPackage;
    public UIPanel draggable;
    public GameObject itemLight;
    /// <summary>
    /// The row whose detail view is open. OperationItem acts on it once and then clears it.
    /// </summary>
    private ShopItemScript sisItem;// 点击后的对象
    protected Vector3 draggableV3;// 滚动条原始位置
    protected Vector4 draggableCl;// 滚动条原始裁剪位
    private StoreListResponse shopList;// 商城服务器返回
    private StoreListResponse packList;// 礼包服务器返回
    /// <summary>
    /// Counts PackLight calls; reset to 0 when the repeat stops.
    /// </summary>
    private int lightCount;
    private List<ShopItemScript> itemList = new List<ShopItemScript>();
    /// <summary>
    /// Starts at 1, the pack list. OnShopList toggles it between 0 and 1.
    /// </summary>
    protected byte type = 1;

    protected override void _OnStart()
    {
        base._OnStart();
        draggableV3 = this.draggable.gameObject.transform.localPosition;
        draggableCl = draggable.clipRange;
        FrameWorkViewScript vs = this.GetComponentView<FrameWorkViewScript>();

        // 设置背包标题
        if (vs)
        {
            vs.Title = "卖出回购";
        }

        this.OnPlayerRegist();
        this.Send();
    }

    protected virtual void OnPlayerUnRegist()
    {
        PlayerManager.instance.Unregist(Property.money, this);
        PlayerManager.instance.Unregist(Property.gold, this);
    }

    protected virtual void OnPlayerRegist()
    {
        // 玩家属性注册
        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.money, this, true);
    }

    protected virtual void Send()
    {
        RequestFactory.SendStoreRequest(type, 0, 0);
    }
    /// <summary>
    /// 玩家属性更新接口实现
    /// </summary>
    /// <example>
    /// 获取铜钱数量并显示:
    /// <class>
    /// <c>int num = instance.GetProperty(Property.money);</c>
    /// <c>this.labelMoney.text = Convert.ToString(num);</c>
    /// </class>
    /// </example>
    /// <returns>
    /// 无
    /// </returns>
    /// <param name='p'>
    /// 玩家属性
    /// </param>
    public virtual void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.money)
        {
            this.labelMoney.text = Convert.ToString(value);
        }
        else if (p == Property.gold)
        {
            this.labelGold.text = Convert.ToString(value);
        }
    }

    public StoreListResponse Response
    {
        set
        {
            // The rows are rebuilt only for the list type being shown. A list of the other type is
            // just cached for when the user switches.
            if (type == value.List_type)
            {
                this.UpdateAll(value);
            }

            // Any List_type other than 0 is stored as packList.
            if (value.List_type == 0)
            {
                shopList = value;
            }
            else
            {
                packList = value;
            }
        }
    }

    public void DelShopItem(StoreUpdateResponse delResponse)
    {
        StoreListResponse response = null;

        if (delResponse.Type == 0)
        {
            response = this.shopList;
        }
        else
        {
            response = this.packList;
        }

        if (this.itemList != null)
        {
            foreach (ShopItemScript sis in itemList)
            {
                // Destroys the first matching row at once. Its reference stays in itemList, and
                // UpdateAll's if (sis) check later skips such destroyed entries.
                if (sis.Response.InstanceID == delResponse.InstanceID)
                {
                    UnityEngine.Object.DestroyImmediate(sis.gameObject);
                    break;
                }
            }

            // Only the shop list cache is pruned. The break right after Remove ends the foreach
            // before the changed list is enumerated again.
            if (delResponse.Type == 0 && this.shopList != null)
            {
                foreach (StoreResponse sr in response.ListStore)
                {
                    if (sr.InstanceID == delResponse.InstanceID)
                    {
                        response.ListStore.Remove(sr);
                        break;
                    }
                }
            }

            // DestroyImmediate has already removed the row from the grid, so Reposition closes the
            // gap.
            this.grid.Reposition();
        }
    }

    private void UpdateAll(StoreListResponse response)
    {
        if (this.itemList != null && this.itemList.Count > 0)
        {
            foreach (ShopItemScript sis in itemList)
            {
                if (sis)
                {
                    UnityEngine.Object.DestroyImmediate(sis.gameObject);
                }
            }

            this.itemList.Clear();
        }

        // The grid is repositioned and the scroll reset even when the new list is null or empty,
        // which leaves an empty grid scrolled to its start.
        this.grid.Reposition();
        this.draggable.gameObject.transform.localPosition = draggableV3;
        this.draggable.clipRange = draggableCl;

        // A null list, meaning nothing cached yet, only empties the grid; OnShopList then requests
        // it.
        if (response != null && response.ListStore.Count != 0)
        {
            // 创建购买控件
            foreach (StoreResponse sr in response.ListStore)
            {
                ShopItemScript sis = Utils.getInst(this.grid.gameObject, this.mPrfabs).GetComponent<ShopItemScript>();
                sis.Response = sr;
                // Type is set after Response, so the caption follows the current type.
                sis.Type = this.type;
                sis.mParnt = this;
                this.itemList.Add(sis);
            }

            this.grid.Reposition();
        }
    }

    /* 【按钮】包裹按钮 */
    private void OnPackage()
    {
        SceneManager.Instance.loadScene(60007);
        this.OnBack();
    }

    /* 【按钮】商城列表按钮 */
    private void OnShopList()
    {
        // Toggles between 0 and 1: 1 becomes 0, and 0 becomes 1.
        this.type = (byte)((type + 1) % 2);
        StoreListResponse r = (this.type == 0 ? this.shopList : this.packList);
        this.UpdateAll(r);

        // A request is sent only for a list that is not cached. The reply goes through Response,
        // which rebuilds the rows because the type now matches.
        if (r == null)
        {
            RequestFactory.SendStoreRequest(type, 0, 0);
        }

        this.labelButtonName.text = (this.type == 0 ? "卖出回购" : "商店物品");
    }

    protected virtual bool IsCanBuy(ShopItemScript sis)
    {
        if (sis.Response.Consume_type == 0)
        {
            // Consume_type 0 is checked against money and 1 against gold. Any other currency
            // always passes the check.
            float gold = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.money));

            if (gold < sis.Response.Consume)
            {
                this.SceneManager.AddTips("铜钱不足");
                return false;
            }
        }
        else if (sis.Response.Consume_type == 1)
        {
            int gg = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));

            if (gg < sis.Response.Consume)
            {
                this.SceneManager.AddTips("元宝不足");
                return false;
            }
        }

        return true;
    }



    protected virtual void ItemOperationFram(ShopItemScript sis)
    {
        if (IsCanBuy(sis))
        {
            // The request code is type + 2, so 2 for type 0 and 3 for type 1. The flying icon
            // starts right after the request is sent, without waiting for a server reply.
            RequestFactory.SendStoreRequest((byte)(type + 2), sis.Response.InstanceID, 1);
            // The icon is created under the row, then moved beside the package button, so its
            // start and end local positions share one parent. Its scale is reset to 1 after the
            // move.
            GameObject gameObject = Utils.getInst(sis.gameObject, this.mPrfabsIcon);
            gameObject.transform.parent = this.transButtonPackage.parent;
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            ShopItemBuyScript sisB = gameObject.GetComponent<ShopItemBuyScript>();
            sisB.tweenPoss.eventReceiver = base.gameObject;
            // When the position tween finishes, EndBuyItem receives it, starts the flashing and
            // destroys the icon.
            sisB.tweenPoss.callWhenFinished = "EndBuyItem";
            sisB.SetTweenPossition(this.transButtonPackage.gameObject, sis.Response.ItemDetail.IconID);
        }
    }

    private void EndBuyItem(TweenPosition twn)
    {
        // PackLight runs every 0.2 s. On the 11th call the counter exceeds 10, so it resets and
        // the repeat stops, about 2 s after it began.
        this.InvokeRepeating("PackLight", 0f, 0.2f);
        UnityEngine.Object.Destroy(twn.gameObject);
    }

    private void PackLight()
    {
        this.lightCount++;

        if (this.lightCount > 10)
        {
            this.lightCount = 0;
            this.CancelInvoke("PackLight");
        }
    }

    /* 购买 */
    public void ItemOperation(ShopItemScript sis)
    {
        this.ItemOperationFram(sis);
    }

    /* 显示物品详情 */
    public void CheckItemDetail(ShopItemScript sis)
    {
        this.sisItem = sis;
        ItemDetailViewScript item = this.SceneManager.loadScene<ItemDetailViewScript>(60008);
        // 参数返回
        item.ShopView = this;
        // The detail view gets item type type + 3, so 3 for type 0 and 4 for type 1.
        item.ItemType = (byte)(type + 3);
        item.ItemDetail = sis.Response.ItemDetail;
    }

    /* 销毁时调用，反注册 */
    protected override void _OnDisable()
    {
        // Unregisters on disable; registration happens again only in _OnStart.
        this.OnPlayerUnRegist();
        base._OnDisable();
    }

    private void EndShopBuy(TweenPosition tp)
    {
        UnityEngine.Object.Destroy(tp.gameObject);
    }

    internal void OperationItem(int keyEvent, ItemDetailResponse Response)
    {
        // Acts on the row remembered by CheckItemDetail. Clearing it makes any repeat call do
        // nothing.
        if (this.sisItem != null)
        {
            this.ItemOperationFram(sisItem);
            this.sisItem = null;
        }
    }
}
