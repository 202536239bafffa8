/*
 * Fills one loot row with an amount, an icon and, in the three-argument form, a name, and makes
 * the icon visible; the int form prefixes "+" to the formatted number.
 */
using UnityEngine;

public class PlunderResourseItem : MonoBehaviour
{
	public UILabel labelNum;
	public UISprite spriteIcon;
	public UILabel labelName;

	public void SetResourseInfo(int num, string icon)
	{
		labelNum.text = "+" + Utils.convertData(num);
		spriteIcon.spriteName = icon;
		Utils.SetActive(spriteIcon.gameObject, true);
	}
	
	public void SetResourseInfo(string num, string name, string icon)
	{
		labelNum.text = num;
		labelName.text = name;
		spriteIcon.spriteName = icon;
		Utils.SetActive(spriteIcon.gameObject, true);
	}
}
