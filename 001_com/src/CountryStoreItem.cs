/*
 * Shows one store entry from a StoreResponse and drives its purchase flow. Assigning Response
 * redraws the row through Init: name, icon, current price, an optional struck-through old price,
 * tag sprites and the buy button state. OnBuy fills a ShopItemCell and opens a quantity panel.
 * That panel's callback, NewBuy, sends a store request with this entry's InstanceID and the chosen
 * count. OnInfomation passes the same response to a detail view.
 */
using System;
using com.think.messages;
using com.think.data.cache.player;
using UnityEngine;

public class CountryStoreItem : MonoBehaviour {

    public UISprite spriteIcon = null;
    public UILabel labelName = null;
    public UISprite[] spriteTags = null;
    public UILabel labelDown = null;
    public UISprite spriteOldMoneyType = null;
    public UILabel labelOldMoneyTag = null;
    public UILabel labelOldMoney = null;
    public UILabel labelOldMoneyLine = null;
    public UISprite spriteNowMoneyType = null;
    public UILabel labelNowMoneyTag = null;
    public UILabel labelNowMoney = null;

    public UIButtonEventScript buttonBuy = null;

    private StoreResponse response = null;

    public StoreResponse Response {
        get { return response; }
		set {
            response = value;
            Init();
        }
    }

    /// <summary>
    /// MTS is indexed by Consume_type to pick the money-type sprite name. STS holds the sprite
    /// names for the sale tag (STS[0]) and the limit tag (STS[1]).
    /// </summary>
    private static readonly string[] MTS = { "10084", "10083", "10085", "20854" };
    private static readonly string[] STS = { "10673", "10674" };

    /// <summary>
    /// Needs response, its ItemDetail and all the serialized widgets to be set. Every tag is hidden
    /// before any is shown, so tags from an earlier response never stay visible.
    /// </summary>
    private void Init() {
        labelName.text = response.ItemDetail.GoodsName;
        spriteIcon.spriteName = Convert.ToString(response.ItemDetail.IconID);
        // The shown price is Sale_consume when the message marks it as set, otherwise Consume. The
        // old-price group is shown only in the first case.
        labelNowMoney.text = Utils.dataConversion(response.__isset.sale_consume ? response.Sale_consume : response.Consume);
        if (MTS.Length > response.Consume_type) {
            spriteNowMoneyType.spriteName = MTS[response.Consume_type];
        }
        if (response.__isset.sale_consume) {
            labelOldMoney.text = Utils.dataConversion(response.Consume);
            Vector2 moneySize = labelOldMoney.relativeSize;
            labelOldMoneyLine.text = string.Empty;
            Vector2 moneyLineSize = labelOldMoneyLine.relativeSize;
            // Builds the strike line by adding dashes until the dash label is at least as wide as
            // the old price. A price wider than four dashes but no wider than five ends with five.
            while (moneyLineSize.x < moneySize.x) {
                labelOldMoneyLine.text += "-";
                moneyLineSize = labelOldMoneyLine.relativeSize;
            }
            if (MTS.Length > response.Consume_type) {
                spriteOldMoneyType.spriteName = MTS[response.Consume_type];
            }
            Utils.SetActive(labelOldMoney.gameObject, true);
            Utils.SetActive(labelOldMoneyLine.gameObject, true);
            Utils.SetActive(labelOldMoneyTag.gameObject, true);
            Utils.SetActive(spriteOldMoneyType.gameObject, true);
        } else {
            Utils.SetActive(labelOldMoney.gameObject, false);
            Utils.SetActive(labelOldMoneyLine.gameObject, false);
            Utils.SetActive(labelOldMoneyTag.gameObject, false);
            Utils.SetActive(spriteOldMoneyType.gameObject, false);
        }
        for (int i = 0, count = spriteTags.Length; i < count; i++) {
            Utils.SetActive(spriteTags[i].gameObject, false);
        }
        // A Down entry shows labelDown, disables the buy button and gets no tags.
        if (response.Down) {
            Utils.SetActive(labelDown.gameObject, true);
            buttonBuy.setEnable(false);
            buttonBuy.setState(false);
        } else {
            Utils.SetActive(labelDown.gameObject, false);
            buttonBuy.setEnable(true);
            buttonBuy.setState(true);
            // Tags fill slots from the front: an entry with both Sale and Limit uses slots 0 and
            // 1, while a Limit-only entry uses slot 0. spriteTags therefore needs two slots when
            // both flags are set.
            int index = 0;
            if (response.Sale) {
                spriteTags[index].spriteName = STS[0];
                Utils.SetActive(spriteTags[index].gameObject, true);
                index++;
            }
            if (response.Limit) {
                spriteTags[index].spriteName = STS[1];
                Utils.SetActive(spriteTags[index].gameObject, true);
            }
        }
    }

    private void OnInfomation() {
        ShopItemInfomationView shopInfomationView = SceneManager.Instance.loadScene<ShopItemInfomationView>(60228);
        if (shopInfomationView != null) {
            shopInfomationView.Response = response;
        }
    }

    private void NewBuy(byte num) {
        RequestFactory.SendStoreRequest(2, response.InstanceID, num);
    }

    private void OnBuy() {
        ShopItemCell cell = new ShopItemCell();
        cell.shopUseTpye = ShopUseTpye.Buy;
        cell.ShopName = response.ItemDetail.GoodsName;
        cell.ShopIcon = response.ItemDetail.IconID.ToString();
        // As in Init, a Consume_type outside MTS leaves the money icon unset.
        if (MTS.Length > response.Consume_type) {
            cell.MoneyIcon = MTS[response.Consume_type];
        }
        // Uses the same sale-or-regular choice as the price shown in Init.
        cell.Price = response.__isset.sale_consume ? response.Sale_consume : response.Consume;
        cell.Description = response.ItemDetail.Description;
        cell.ShopNumBuy = NewBuy;
        ShopNumBuyPanelScript shopNumBuyPanelScript = SceneManager.Instance.loadScene<ShopNumBuyPanelScript>(60123);
        shopNumBuyPanelScript.mShopItem = cell;
        shopNumBuyPanelScript.Init();
        // Compares the regular Consume, not the sale price, with the player's contribute property.
        // When Consume is higher, the viewer is asked to highlight a button.
        if (response != null) {
            int value = response.Consume;
            int propertyValue = (int)PlayerManager.instance.GetProperty(Property.contribute);
            if (value > propertyValue) {
                CountryAffairsViewer viewer = SceneManager.Instance.getSceneViewer<CountryAffairsViewer>(60803);
                if (viewer != null) {
                    viewer.ShowHighLightBtn();
                }
            }
        }
    }
}
