/*
 * Fills the fight banner from a fight response: for each side with a banner array, the label shows
 * the first character of that side's name. Each of the first two banner entries that is non-zero
 * turns on the matching sprite, which is named after that number.
 */
using System;
using com.think.messages;
using UnityEngine;

public class FightBannerScript : MonoBehaviour
{
	//子类中添加属性
	public UILabel labelBannerPlayer; //在攻击者右侧显示
	public UILabel labelBannerEnemy; //在被攻击者右侧显示

	public UISprite[] spritePlayer;
	public UISprite[] spriteEnemy;

	public PlayerFightResponse Response
	{
		set
		{
			PlayerFightResponse response = value;
			if (response.Attacker_banner != null)
			{
				Utils.SetActive(labelBannerPlayer.gameObject, true);
				labelBannerPlayer.text = response.AttackerName.Substring(0, 1);
				if (response.Attacker_banner[0] != 0)
				{
					Utils.SetActive(spritePlayer[0].gameObject, true);
					spritePlayer[0].spriteName = Convert.ToString(response.Attacker_banner[0]);
				}
				if (response.Attacker_banner[1] != 0)
				{
					Utils.SetActive(spritePlayer[1].gameObject, true);
					spritePlayer[1].spriteName = Convert.ToString(response.Attacker_banner[1]);
				}


			}
			if (response.Target_banner != null)
			{
				labelBannerEnemy.text = response.TargetName.Substring(0, 1);
				if (response.Target_banner[0] != 0)
				{
					Utils.SetActive(spriteEnemy[0].gameObject, true);
					spriteEnemy[0].spriteName = Convert.ToString(response.Target_banner[0]);
					// The enemy label is turned on only when the first target banner entry is
					// non-zero, while the attacker label shows whenever the attacker banner
					// exists.
					Utils.SetActive(labelBannerEnemy.gameObject, true);
				}
				if (response.Target_banner[1] != 0)
				{
					Utils.SetActive(spriteEnemy[1].gameObject, true);
					spriteEnemy[1].spriteName = Convert.ToString(response.Target_banner[1]);
				}
			}


		}
	}
}
