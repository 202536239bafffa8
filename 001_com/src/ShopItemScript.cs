/*
 * One row of the sell/buyback list owned by ShopViewScript. The Response setter fills whichever
 * labels and sprites are assigned and skips those tied to a missing ItemDetail. The Type setter
 * picks the button caption. Clicks on the row are passed on to mParnt, so mParnt must be set
 * before the row is used.
 */
using System;
using com.think.messages;
using UnityEngine;

/* 物品item */
public class ShopItemScript : MonoBehaviour {

    public UILabel labelName;
    public UILabel labelNum;
    public UILabel labelPrice;
    public UILabel labelBuyName;
    public UISprite spriteIcon;
    public UISprite spritePrice;
    StoreResponse response;
    byte type;
    /// <summary>
    /// Captions indexed by Type. Types 0 and 1 map straight to index 0 and 1, type 4 maps to index
    /// 2, and any other type leaves the caption unchanged.
    /// </summary>
    string[] buttonName = new string[] { "购买", "回购", "兑换" };

    public ShopViewScript mParnt
    {
        get;
        set;
    }

    public StoreResponse Response
    {
        set
        {
            response = value;
            Init();
        }
        get
        {
            return response;
        }
    }

    public byte Type
    {
        set
        {
            type = value;
            // Example: type 1 shows buttonName[1]; types 2 and 3 change nothing.
            if (type < 2)
            {
                labelBuyName.text = buttonName[type];
            }
            else if (type == 4)
            {
                labelBuyName.text = buttonName[2];
            }
        }
        get
        {
            return type;
        }
    }

    void Init()
    {
        if (response != null)
        {
            if (labelName != null && response.ItemDetail != null)
            {
                labelName.text = response.ItemDetail.GoodsName;
                labelName.color = Color_.GetTraitColor(response.ItemDetail.Trait);
            }
            if (labelNum != null)
            {
                labelNum.text = response.Nums.ToString();
            }
            if (labelPrice != null)
            {
                // Shows the total price, Consume times Nums. For example, 50 each with Nums 3
                // shows 150.
                labelPrice.text = (response.Consume * response.Nums).ToString();
            }
            if (spriteIcon != null && response.ItemDetail != null)
            {
                spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
            }
            if (spritePrice != null)
            {
                // Consume_type 0, 1 and 2 map to SOURCE_ICON entries 0, 1 and 8. Any other type
                // leaves the sprite as it was.
                if (this.response.Consume_type == 0)
                {
                    spritePrice.spriteName = Convert.ToString(Param.SOURCE_ICON[0]);
                }
                else if (this.response.Consume_type == 1)
                {
                    spritePrice.spriteName = Convert.ToString(Param.SOURCE_ICON[1]);
                }
                else if (this.response.Consume_type == 2)
                {
                    spritePrice.spriteName = Convert.ToString(Param.SOURCE_ICON[8]);
                }
            }
        }
    }


    void OnInfomation()
    {
        // mParnt is used without a null check. ShopViewScript.UpdateAll sets it right after
        // Response and Type.
        mParnt.CheckItemDetail(this);
    }


    void OnBuy()
    {
        mParnt.ItemOperation(this);
    }
}
