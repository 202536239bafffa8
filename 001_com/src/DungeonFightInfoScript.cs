/*
 * Fills the fight-result panel from a DungeonFightResponse: exploit gained, a result sprite, an
 * item name when one dropped, and the troops lost.
 */
using UnityEngine;
using com.think.messages;

public class DungeonFightInfoScript : MonoBehaviour
{
	public UILabel[] fightInfo;
	public UISprite spriteFightInfo;
	
	public void SetInfo(DungeonFightResponse df)
	{
		fightInfo[0].text = df.Exploit + "军功";
		// Result types below 5 use sprite 10140, and any other type uses 10141.
		spriteFightInfo.spriteName = df.Result_type < 5 ?"10140" : "10141";
		
		NGUITools.SetActive(fightInfo[1].gameObject,df.ItemID != 0);
		NGUITools.SetActive(fightInfo[2].gameObject,df.ItemID != 0);
		if(df.ItemID != 0)
		{
			fightInfo[1].text = df.ItemName;
			// The item name is coloured by its trait value.
			fightInfo[1].color = Color_.GetTraitColor(df.Trait);
		}

		NGUITools.SetActive(fightInfo[2].gameObject,false);
		fightInfo[3].text = "消耗兵力：" + df.AttackerLoss;
	}
}
