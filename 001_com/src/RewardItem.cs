/*
 * Shows one reward. Type 0 uses the response's Icon as the sprite name, and any other Type indexes
 * SOURCE_ICON at Type - 1, so Type 1 maps to entry 0. The count label appears only for amounts
 * above 1.
 */
using UnityEngine;
using com.think.messages;

public class RewardItem : MonoBehaviour {

    public UISprite spriteRewardItem;
    public UILabel labelNum;

    public ResourceResponse Response {
        set {
            ResourceResponse r = value;
            if (r.Type == 0)
                spriteRewardItem.spriteName = "" + r.Icon;
            else 
                spriteRewardItem.spriteName = Param.SOURCE_ICON[r.Type-1];
            if (r.Num > 1) 
            {
                labelNum.text = "+" + r.Num;
                Utils.SetActive(labelNum.gameObject, true);
            }
        }
    }
}
