/*
 * Fills one reward row. Resource type 0 shows its raw text with no icon. Any other type looks up
 * an icon and a name in the Param tables and appends the formatted amount.
 */
using System;
using UnityEngine;

using messages = com.think.messages;

public class DungeonReward : MonoBehaviour{

	public UILabel labelText;
	public UISprite spriteIcon;

    public messages.ResourceResponse Response {
		set{
            messages.ResourceResponse r = value;
            if(r.Type == 0){
                Utils.SetActive(spriteIcon.gameObject,false);
				labelText.text = r.Resource;
            }else{
                // The Param tables are indexed from zero, so type 1 reads entry 0.
                int index = r.Type - 1;
				spriteIcon.spriteName = Param.SOURCE_ICON[index];
				spriteIcon.MakePixelPerfect();
				labelText.text = Param.SOURCE_NAME[index] + Utils.dataConversion(r.Num);
            }
		}
	}
}
