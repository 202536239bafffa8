/*
 * A shop view variant that charges gold or fragments. It registers for both properties and checks
 * the matching balance before a purchase. It opens the technique purchase scene for fragment items
 * and sends its requests with type 4.
 */
using UnityEngine;
using com.think.data.cache.player;
using System;

public class ShopCheatsViewScript : ShopViewScript {

    protected override void OnPlayerRegist() {
        PlayerManager.instance.Regist(Property.gold, this);
        PlayerManager.instance.Regist(Property.fragment, this);
    }

    protected override void OnPlayerUnRegist()
    {
        PlayerManager.instance.Unregist(Property.gold, this);
        PlayerManager.instance.Unregist(Property.fragment, this);
    }

    /// <summary>
    /// Consume_type 2 is checked against fragments and 1 against gold; any other type passes
    /// without a check. A balance equal to the cost is enough, e.g. 50 against 50.
    /// </summary>
    protected override bool IsCanBuy(ShopItemScript sis)
    {
        if (sis.Response.Consume_type == 2)
        {
            int fram = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.fragment));
            if (fram < sis.Response.Consume)
            {
                SceneManager.AddTips("秘笈残卷不足");
                return false;
            }
        }
        else if (sis.Response.Consume_type == 1)
        {
            int gold = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
            if (gold < sis.Response.Consume)
            {
                SceneManager.AddTips("元宝不足");
                return false;
            }
        }
        return true;
    }

    protected override void ItemOperationFram(ShopItemScript sis)
    {
        // The scene is filled with this item's instance id, cost and goods name, with ButType 5.
        TechniqueBuyViewScript ss = SceneManager.Instance.loadScene<TechniqueBuyViewScript>(60051);
        ss.ButType = 5;
        ss.InstanceID = sis.Response.InstanceID;
        ss.Ratio = sis.Response.Consume;
        ss.Target = sis.Response.ItemDetail.GoodsName;
    }

    protected override void Send()
    {
        // type is set before base.Send, so the request goes out with 4.
        type = 4;
        base.Send();
    }

    public override void UpdatePlayerProperty(Property p, System.Object value) {
        // Fragment changes go to labelMoney and gold changes to labelGold.
        if (p == Property.fragment) {
            labelMoney.text = System.Convert.ToString(value); ;
        } else if (p == Property.gold) {
            labelGold.text = System.Convert.ToString(value);
        }
    }
}
