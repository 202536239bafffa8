/*
 * Plays the purchase effect. SetTweenPossition sets the icon sprite, tweens from this object's
 * local position to the target's at z -1, and starts the position and scale tweens together.
 */
using System;
using UnityEngine;

/// <summary>
/// 物品购买效果显示类
/// </summary>
public class ShopItemBuyScript : MonoBehaviour {

    public TweenPosition tweenPoss;
    public TweenScale twwenScal;
    public UISprite spriteIcon;

    public void SetTweenPossition(GameObject obj, int iconId)
    {
        Vector3 pois = base.gameObject.transform.localPosition;
        pois.z = -1f;
        tweenPoss.from = pois;
        pois = obj.transform.localPosition;
        pois.z = -1f;
        tweenPoss.to = pois;
        spriteIcon.spriteName = Convert.ToString(iconId);
        tweenPoss.enabled = true;
        twwenScal.enabled = true;
    }
}
