/*
 * One tab in the shop's menu grid. The Config setter shows the menu name and, if the icon id is
 * nonzero, its icon. When the tab's checkbox becomes checked, it asks ParentView to select that
 * menu.
 */
using System;
using UnityEngine;

/// <summary>
/// 商城菜单显示类
/// </summary>
public class ShopMenuItem : MonoBehaviour {
    // 菜单名称
    public UILabel labelName;
    // 菜单图标
    public UISprite spriteIcon;
    // 菜单配置数据
    private ShopManager.ShopMenu mConfig;

    public ShopView ParentView { get; set; }

    public ShopManager.ShopMenu Config {
        get {
            return this.mConfig;
        }
        set {
            this.mConfig = value;
            this.Init();
        }
    }

    private void Init()
    {
        this.labelName.text = this.mConfig.shopMenuName;
        // An icon id of 0 keeps whatever sprite the prefab already had.
        if (mConfig.shopMenuIcon != 0)
        {
            this.spriteIcon.spriteName = Convert.ToString(mConfig.shopMenuIcon);
        }
    }

    private void OnActivate(bool isChecked)
    {
        if (isChecked)
        {
            // Unchecking does nothing. ShopView.SelectionMenu also ignores a menu that is already
            // selected.
            ParentView.SelectionMenu(this.mConfig);
        }
    }
}
