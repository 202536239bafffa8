/*
 * Displays one store entry from a StoreResponse. Assigning Response redraws the name, icon, price,
 * currency sprite, an optional struck-through original price and up to two tag sprites, and it
 * turns the buy button on or off. Buying sends a one-unit request straight away for Type 1 goods;
 * for any other type it opens a quantity panel, whose NewBuy callback sends the request with the
 * chosen count. ShopView reassigns Response on existing rows to refresh them, so Init must reset
 * every element each time.
 */
using System;
using com.think.messages;
using UnityEngine;

/// <summary>
/// 物品显示类
/// </summary>
public class ShopItem : MonoBehaviour {

    // 物品图标
    public UISprite spriteIcon;
    // 物品类型图标
    public UISprite spriteMoneyType;
    // 物品标记
    public UISprite[] spriteTags;
    // 物品名称
    public UILabel labelName;
    // 下架
    public UILabel labelDown;
    // 金额
    public UILabel labelMoney;
    // 原价
    public UILabel labelOldMoney;
    // 原价划线
    public UILabel labelOldMoneyLine;
    // 原价tag
    public UILabel labelOldMoneyTag;
    // 原价类型图标
    public UISprite spriteOldMoneyType;
    // 购买
    public UIButtonEventScript buttonBuy;

    /// <summary>
    /// Currency sprite names, indexed by Consume_type. Init and OnBuy both index it directly, so a
    /// Consume_type outside 0..3 throws IndexOutOfRangeException.
    /// </summary>
    private static readonly string[] MTS = new string[] { "10084", "10083", "10085", "20854" };
    /// <summary>
    /// Tag sprite names. Index 0 is the sale tag and index 1 is the limit tag, placed by Init in
    /// that order.
    /// </summary>
    private static readonly string[] STS = new string[] { "10673", "10674" };

    private StoreResponse response;

    public StoreResponse Response
    {
        set
        {
            response = value;
            // Every assignment redraws the whole row, which is how ShopView.UpdateSingle and
            // updateItemList refresh reused rows.
            Init();
        }

        get { return response; }
    }

    private void Init()
    {
        this.labelName.text = response.ItemDetail.GoodsName;
        this.spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
        // When the server set sale_consume, the sale price becomes the current price and the
        // regular Consume is shown below as the old price.
        this.labelMoney.text = Utils.dataConversion(response.__isset.sale_consume ? response.Sale_consume : response.Consume);
        this.spriteMoneyType.spriteName = MTS[response.Consume_type];
        if (response.__isset.sale_consume)
        {
            this.labelOldMoney.text = Utils.dataConversion(response.Consume);
            // relativeSize gives the rendered size of the text. The strike line starts empty and
            // is widened one dash at a time.
            Vector2 size1 = this.labelOldMoney.relativeSize;
            this.labelOldMoneyLine.text = string.Empty;
            Vector2 size2 = this.labelOldMoneyLine.relativeSize;
            
            // Stops as soon as the dashes are at least as wide as the old price. If the old price
            // has zero width, no dash is added.
            while (size2.x < size1.x)
            {
                this.labelOldMoneyLine.text += "-";
                size2 = this.labelOldMoneyLine.relativeSize;
            }

            this.spriteOldMoneyType.spriteName = MTS[response.Consume_type];
            Utils.SetActive(this.labelOldMoney.gameObject, true);
            Utils.SetActive(this.labelOldMoneyLine.gameObject, true);
            Utils.SetActive(this.labelOldMoneyTag.gameObject, true);
            Utils.SetActive(this.spriteOldMoneyType.gameObject, true);
        }
        else
        {
            Utils.SetActive(this.labelOldMoney.gameObject, false);
            Utils.SetActive(this.labelOldMoneyLine.gameObject, false);
            Utils.SetActive(this.labelOldMoneyTag.gameObject, false);
            Utils.SetActive(this.spriteOldMoneyType.gameObject, false);
        }
        int a = 0;
        int b = this.spriteTags.Length;
        // Every tag is hidden first, so a refresh that drops the sale or limit flag leaves no
        // stale tag behind.
        for (; a < b; a++) Utils.SetActive(this.spriteTags[a].gameObject, false);

        // A delisted item shows the down label, and its buy button is both disabled and put in the
        // off state.
        if (response.Down)
        {
            Utils.SetActive(this.labelDown.gameObject, true);
            this.buttonBuy.setEnable(false);
            this.buttonBuy.setState(false);
        }
        else
        {
            Utils.SetActive(this.labelDown.gameObject, false);
            this.buttonBuy.setEnable(true);
            this.buttonBuy.setState(true);
            // a is reused as the next free tag slot. With the sale flag, sale takes slot 0 and
            // limit takes slot 1; without it, limit takes slot 0. Both flags together need at
            // least two entries in spriteTags.
            a = 0;

            if (response.Sale)
            {
                this.spriteTags[a].spriteName = STS[0];
                Utils.SetActive(this.spriteTags[a].gameObject, true);
                a++;
            }

            if (response.Limit)
            {
                this.spriteTags[a].spriteName = STS[1];
                Utils.SetActive(this.spriteTags[a].gameObject, true);
            }
        }
    }

    private void OnInfomation()
    {
        // The detail view is filled only if loadScene returned one. The view keeps this same
        // response object.
        ShopItemInfomationView v = SceneManager.Instance.loadScene<ShopItemInfomationView>(SceneConfig.SCENE_60228);
        if (v != null)
        {
            v.Response = this.response;
        }
    }

    /* 购买 */
    private void NewBuy(byte num)
    {
        // Passed as ShopNumBuy in OnBuy, so the quantity panel calls it with the chosen count. It
        // uses the same first argument, 2, as the direct single buy.
        RequestFactory.SendStoreRequest(2, response.InstanceID, num);
    }

    /* 购买 */
    private void OnBuy()
    {
        // Goods of Type 1 skip the quantity panel and always buy exactly one.
        if (response.ItemDetail.Type == 1)
        {
            RequestFactory.SendStoreRequest(2, response.InstanceID, 1);
        }
        else
        {
            ShopItemCell c = new ShopItemCell();
            c.shopUseTpye = ShopUseTpye.Buy;
            c.ShopName = this.response.ItemDetail.GoodsName;
            c.ShopIcon = this.response.ItemDetail.IconID.ToString();
            c.MoneyIcon = MTS[this.response.Consume_type];
            // Matches the price shown on the row, with the sale price taking priority over
            // Consume.
            c.Price = this.response.__isset.sale_consume ? this.response.Sale_consume : this.response.Consume;
            c.Description = this.response.ItemDetail.Description;
            c.ShopNumBuy = NewBuy;

            ShopNumBuyPanelScript s = SceneManager.Instance.loadScene<ShopNumBuyPanelScript>(SceneConfig.SCENE_60123);
            s.mShopItem = c;
            // Init is called after mShopItem is assigned, so the panel can read the item data when
            // it builds itself.
            s.Init();       
        }
    }
}
