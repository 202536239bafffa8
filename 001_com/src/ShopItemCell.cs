/*
 * Holds the display data for one shop entry (name, icon and currency sprite names, unit price,
 * description) and the callback ShopNumBuyPanelScript invokes with the chosen quantity.
 * shopUseTpye decides whether the panel buys, uses or sells.
 */
using UnityEngine;
using com.think.messages;
public class ShopItemCell {
    /// <summary>
    /// 物品点击使用类型
    /// </summary>
    public ShopUseTpye shopUseTpye;
    public ShopItemCell() { }
    public ShopItemCell(string shopName, string shopIcon, string moneyIcon, int price, string description, ShopNumBuyDelegate<byte> shopNumBuy) {
        this.ShopName = shopName;
        this.ShopIcon = shopIcon;
        this.MoneyIcon = moneyIcon;
        this.Price = price;
        this.Description = description;
        this.ShopNumBuy = shopNumBuy;
    }
    /// <summary>
    /// 商品名称
    /// </summary>
    public string ShopName {
        get;
        set;
    }
    /// <summary>
    /// 商品图片ID
    /// </summary>
    public string ShopIcon {
        get;
        set;
    }
    /// <summary>
    /// 货币图片ID
    /// </summary>
    public string MoneyIcon {
        get;
        set;
    }
    /// <summary>
    /// 商品价格
    /// </summary>
    public int Price {
        get;
        set;
    }
    /// <summary>
    /// 商品描述信息
    /// </summary>
    public string Description {
        get;
        set;
    }
    /// <summary>
    /// Called with a byte quantity of 1, 10 or 99 by the panel; when null, the panel buttons only
    /// close the panel.
    /// </summary>
    public ShopNumBuyDelegate<byte> ShopNumBuy {
        get;
        set;
    }
}
