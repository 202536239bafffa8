/*
 * Fills one census row from a ResourceResponse: the icon sprite is named after Icon, the labels
 * show the resource name and count, and Trait picks the count colour.
 */
using System;
using UnityEngine;
using com.think.messages;

/// <summary>
/// Country census item.
/// </summary>
public class CountryCensusItem : MonoBehaviour {
	public UILabel labelName;
	public UILabel labelNum;
	public UISprite spriteIcon;

	public ResourceResponse Response {
		set {
			ResourceResponse SrcData = value;

			this.spriteIcon.spriteName = Convert.ToString (SrcData.Icon);

			this.labelName.text = SrcData.Resource;
			this.labelNum.text = Convert.ToString (SrcData.Num);

			if(SrcData.Num > 0){
						Utils.SetActive(this.labelNum.gameObject, true);
			}
			this.labelNum.color=Color_.GetTraitColor(SrcData.Trait);
		}
	}

}
