/*
 * Shows a quantity panel for the ShopItemCell held in mShopItem. Init must run after that
 * assignment to fill labels, price totals and icons and to hook the three buttons. The action type
 * sets the title and captions, and each button passes its quantity to the cell's ShopNumBuy
 * callback before closing the panel.
 */
using UnityEngine;

public class ShopNumBuyPanelScript : SceneViewer {
    //物品名称
    public UILabel mShopName;
    //物品价格1
    public UILabel mShopPrice1;
    //物品价格2
    public UILabel mShopPrice2;
    //物品价格3
    public UILabel mShopPrice3;
    //物品功能
    public UILabel mShopTitle;
    //物品简介
    public UILabel mDescription;
    //物品图标
    public UISprite mShopIcon;
    //物品货币图标
    public UISprite[] mMoneyIcons;
    //物品购买按钮
    public GameObject mBuy1;
    public GameObject mBuy2;
    public GameObject mBuy3;

    public ShopItemCell mShopItem {
        get;
        set;
    }

    /// <summary>
    /// Returns without an item. SwitchShopFunction runs first because it overwrites mShopTitle, and
    /// the item name is then appended to that title.
    /// </summary>
    public void Init() {
        if (mShopItem == null) {
            return;
        }
        SwitchShopFunction(mShopItem.shopUseTpye);
        //名称
        mShopName.text = mShopItem.ShopName;
        mShopTitle.text += mShopItem.ShopName;
        //价格
        if (mShopItem.Price > 0) {
            mShopPrice1.text = Utils.dataConversion(mShopItem.Price);
            mShopPrice2.text = Utils.dataConversion(mShopItem.Price * 10);
            mShopPrice3.text = Utils.dataConversion(mShopItem.Price * 99);
        } else {
            mShopPrice1.color = new Color(0, 0, 0, 0);
            mShopPrice2.color = new Color(0, 0, 0, 0);
            mShopPrice3.color = new Color(0, 0, 0, 0);
        }
        //描述
        mDescription.text = mShopItem.Description;
        //图标
        mShopIcon.spriteName = mShopItem.ShopIcon;
        //货币图标
        for (int i = 0; i < mMoneyIcons.Length; i++) {
            // Every currency icon gets the same sprite, or turns transparent when the item has no
            // sprite name.
            if (!string.IsNullOrEmpty(mShopItem.MoneyIcon)) {
                mMoneyIcons[i].spriteName = mShopItem.MoneyIcon;
            } else {
                mMoneyIcons[i].color = new Color(0, 0, 0, 0);
            }
        }
        //按钮事件
        UIEventListener.Get(mBuy1).onClick = new UIEventListener.VoidDelegate(BuyOneShop);
        UIEventListener.Get(mBuy2).onClick = new UIEventListener.VoidDelegate(BuyTenShop);
        UIEventListener.Get(mBuy3).onClick = new UIEventListener.VoidDelegate(BuyHunShop);
    }
    private void SwitchShopFunction(ShopUseTpye type) {
        switch (type) {
            case ShopUseTpye.Buy:
                SetFunctionName("购买");
                break;
            case ShopUseTpye.Use:
                SetFunctionName("使用");
                break;
            case ShopUseTpye.Sell:
                SetFunctionName("卖出");
                break;
            // Other types keep the title and captions set up in the scene.
            default:

                break;
        }
    }
    private void SetFunctionName(string name) {
        mShopTitle.text = name;
        mBuy1.GetComponentInChildren<UILabel>().text = name + "1次";
        mBuy2.GetComponentInChildren<UILabel>().text = name + "10次";
        mBuy3.GetComponentInChildren<UILabel>().text = name + "99次";
        // Use mode offers only 1 and 10: the third button is relabelled to 10 and the second is
        // hidden.
        if (name == "使用") {
            mBuy3.GetComponentInChildren<UILabel>().text = name + "10次";
            mBuy2.SetActive(false);
        }
    }
    private void BuyOneShop(GameObject go) {
        if (mShopItem.ShopNumBuy != null) {
            mShopItem.ShopNumBuy(1);
        }
        OnBack();
    }
    private void BuyTenShop(GameObject go) {
        if (mShopItem.ShopNumBuy != null) {
            mShopItem.ShopNumBuy(10);
        }

        OnBack();
    }
    private void BuyHunShop(GameObject go) {
        if (mShopItem.ShopNumBuy != null) {
            // Sends 99 only when buying; every other type sends 10, which matches the Use caption
            // set in SetFunctionName.
            if (mShopItem.shopUseTpye == ShopUseTpye.Buy) {
                mShopItem.ShopNumBuy(99);
            } else {
                mShopItem.ShopNumBuy(10);
            }
        }
        OnBack();
    }
}
