/*
 * Main store screen. On start it registers for gold and money updates and builds one ShopMenuItem
 * per configured menu in a radio group, then checks the menu flagged as selection. Selecting a
 * menu sends a list request only when the menu type changes. The server's list arrives through
 * Response, which reuses, adds or destroys ShopItem rows to match it and then slides them in.
 * UpdateSingle refreshes one row by InstanceID. sms and smis are filled in the same order, so
 * index i means the same menu in both.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;

public class ShopView : SceneViewer, PlayerPropertyUpdater {

    public UILabel labelGold;
    public UILabel labelMoney;
    public UILabel labelType;
    // 商城菜单预置
    public GameObject prefabMenuItem;
    // 商城物品预置
    public GameObject prefabItem;

    public UIGrid gridMenu;
    public UIGrid gridItem;
    public UIPanel panelItem;

    // 商城菜单列表
    private List<ShopManager.ShopMenu> sms;
    // 商城菜单显示UI列表
    private List<ShopMenuItem> smis = new List<ShopMenuItem>();
    // 商城物品列表
    private StoreListResponse response;
    // 当前菜单类型
    private byte currentMenuType = 255;

    public StoreListResponse Response
    {
        set
        {
            this.response = value;
            this.updateItemList();
        }
    }

    public StoreResponse UpdateSingle
    {
        set
        {
            StoreResponse storeResponse = value;
            // Searches the rows in order and updates only the first one with the same InstanceID.
            // If none matches, the update is dropped.
            int c = this.gridItem.transform.GetChildCount();

            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    ShopItem shopItem = this.gridItem.transform.GetChild(i).GetComponent<ShopItem>();

                    if (shopItem.Response.InstanceID == storeResponse.InstanceID)
                    {
                        shopItem.Response = storeResponse;
                        break;
                    }
                }
            }
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        PlayerManager.instance.Regist(Property.money, this, true);
        PlayerManager.instance.Regist(Property.gold, this, true);
        this.createMenu();
    }

    protected override void _OnDestroy()
    {
        PlayerManager.instance.Unregist(Property.gold, this);
        PlayerManager.instance.Unregist(Property.money, this);
        base._OnDestroy();
    }

    private void createMenu()
    {
        // 获取菜单数据
        this.sms = ShopManager.instance.ShopMenuConfigValue.shopMenuList;
        UICheckbox first = null;

        for (int i = 0, count = this.sms.Count; i < count; i++)
        {
            // 创建菜单UI显示
            GameObject c = Utils.getInst(this.gridMenu.gameObject, this.prefabMenuItem);
            ShopMenuItem smi = c.GetComponent<ShopMenuItem>();
            smi.ParentView = this;
            smi.Config = this.sms[i];
            // 把菜单加入子菜单组
            UICheckbox node = c.GetComponent<UICheckbox>();
            node.radioButtonRoot = this.gridMenu.transform;

            // If several menus are flagged, the last one wins. If none is flagged, no tab is
            // checked and no list is requested here.
            if (this.sms[i].selection)
            {
                first = node;
            }

            this.smis.Add(smi);
        }
        
        // 排行菜单显示
        this.gridMenu.Reposition();
        // 延迟设置监听ID，也可以不延迟直接设置
        this.Invoke("setFunctionId", 0.5f);

        if (first != null)
        {
            // Checking the tab goes through ShopMenuItem.OnActivate to SelectionMenu, which sends
            // the first list request.
            first.isChecked = true;
        }
    }

    /// <summary>
    /// 设置子菜单功能监听ID
    /// </summary>
    private void setFunctionId()
    {
        for (int i = 0, len = this.smis.Count; i < len; i++)
        {
            FunctionNotify notify = this.smis[i].GetComponent<FunctionNotify>();
            // The id is 60227000 plus the menu type. For example, menu type 3 gives 60227003.
            notify.FunctionId = 60227000 + this.sms[i].shopMenuType;
        }
    }

    /* 更新物品列表 */
    void updateItemList()
    {
        // Four cases by comparing the list size with the row count: no rows yet, same count, more
        // entries than rows, and fewer entries than rows. An empty list with no rows creates
        // nothing.
        if (this.gridItem.transform.GetChildCount() == 0)
        {
            for (int i = 0, j = response.ListStore.Count; i < j; i++)
            {
                GameObject instantiate = Utils.getInst(this.gridItem.gameObject, this.prefabItem);
                ShopItem it = instantiate.GetComponent<ShopItem>();
                it.Response = response.ListStore[i];
            }

            // The first build only repositions. Later cases call reposition(), which also scrolls
            // the panel back to its start.
            this.gridItem.Reposition();
        }
        else if (this.response.ListStore.Count == this.gridItem.transform.GetChildCount())
        {
            for (int i = 0, j = this.response.ListStore.Count; i < j; i++)
            {
                ShopItem it = this.gridItem.transform.GetChild(i).GetComponent<ShopItem>();
                it.Response = this.response.ListStore[i];
            }

            this.reposition();
        }
        else if (this.response.ListStore.Count > this.gridItem.transform.GetChildCount())
        {
            for (int i = 0, j = this.gridItem.transform.GetChildCount(); i < j; i++)
            {
                ShopItem it = this.gridItem.transform.GetChild(i).GetComponent<ShopItem>();
                it.Response = this.response.ListStore[i];
            }
            
            // New rows begin at the current child count, so entries already shown in existing rows
            // are not created twice.
            for (int i = this.gridItem.transform.GetChildCount(), j = this.response.ListStore.Count; i < j; i++)
            {
                GameObject instantiate = Utils.getInst(this.gridItem.gameObject, this.prefabItem);
                ShopItem it = instantiate.GetComponent<ShopItem>();
                it.Response = this.response.ListStore[i];
            }

            this.reposition();
        }
        else if (this.response.ListStore.Count < this.gridItem.transform.GetChildCount())
        {
            for (int i = 0, j = this.response.ListStore.Count; i < j; i++)
            {
                ShopItem it = this.gridItem.transform.GetChild(i).GetComponent<ShopItem>();
                it.Response = this.response.ListStore[i];
            }

            // Object.Destroy takes effect at the end of the frame, so the child count stays the
            // same during this loop and GetChild(i) keeps reaching the surplus rows. Deactivating
            // them hides them at once.
            for (int i = this.response.ListStore.Count, j = this.gridItem.transform.GetChildCount(); i < j; i++)
            {
                Utils.SetActive(this.gridItem.transform.GetChild(i).gameObject, false);
                UnityEngine.Object.Destroy(this.gridItem.transform.GetChild(i).gameObject);
            }

            this.reposition();
        }

        this.addAnimation();
    }

    private void reposition()
    {
        this.gridItem.Reposition();
        // Resetting the panel position and the clip offset together scrolls the list back to its
        // top.
        this.panelItem.transform.localPosition = Vector3.zero;
        Vector4 clip = this.panelItem.clipRange;
        clip.x = 0f;
        clip.y = 0f;
        this.panelItem.clipRange = clip;
    }

    private void addAnimation()
    {
        int childCount = this.gridItem.transform.GetChildCount();

        if (childCount > 0)
        {
            float delay = 0f;
            float space = 0.1f;

            for (int i = 0; i < childCount; i++)
            {
                Transform child = this.gridItem.transform.GetChild(i);
                TweenPosition tween = child.GetComponent<TweenPosition>();

                if (tween == null)
                {
                    tween = child.gameObject.AddComponent<TweenPosition>();
                }

                // Runs after the grid was repositioned, so each row's localPosition is its final
                // spot. The row slides in from x 900 over 0.2 s, and each start is delayed 0.1 s
                // more than the one before. For example, row 3 starts at 0.3 s.
                tween.to = child.localPosition;
                Vector3 from = child.localPosition;
                from.x = 900f;
                tween.from = from;
                tween.duration = 0.2f;
                tween.delay = delay;
                delay += space;
                tween.Reset();
                tween.Play(true);
            }
        }
    }

    public void SelectionMenu(ShopManager.ShopMenu sm)
    {
        // Reselecting the current menu sends nothing.
        if (sm.shopMenuType != this.currentMenuType)
        {
            this.labelType.text = sm.shopMenuName;
            this.currentMenuType = sm.shopMenuType;
            RequestFactory.SendStoreRequest(sm.shopMenuType, 0, 0);
        }
    }

    private void OnCharge()
    {
        SceneManager.Instance.Recharge();
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
        if (this.labelGold != null && p == Property.gold)
        {
            this.labelGold.text = Convert.ToString(value);
        }
        else if (this.labelMoney != null && p == Property.money)
        {
            // The money value is unboxed as long, so it must arrive as a boxed long. Gold is only
            // turned into a string.
            this.labelMoney.text = Utils.convertData((long)value);
        }
    }
}
