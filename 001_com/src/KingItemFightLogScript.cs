/*
 * Fills one fight-log row with the match name, the two players and a status, and sends an inquiry
 * request for the fight when OnFight is triggered.
 */
using UnityEngine;
using com.think.messages;

public class KingItemFightLogScript : MonoBehaviour {

	
	public UILabel LabelChangCi,LabelDuiShou,LabelJieGuo;

	public UIButtonEventScript buttonCheckFight;
	private int fight_id;
	public KingsFightLogResponse Response
	{
		set{
			KingsFightLogResponse val = value;
			LabelChangCi.text = val.Fight_name;
			LabelDuiShou.text = val.User_name +" VS "+ val.Target_name;
			// States other than 0 and 1 leave the status label unchanged.
			if(val.State == 0)
			{
				LabelJieGuo.text="准备中";
			}
			else if(val.State == 1)
			{
				LabelJieGuo.text="查看战斗";
			}
			fight_id = val.Fight_id;
			
		}
	}

	private void OnFight()
	{
		// A fight id of 0 sends no request.
		if(fight_id != 0)
		{
			RequestFactory.sendInquiresFightRequest(fight_id,0);
		}
	}
}
