/*
 * Shows one player's strategy entry: setting Response fills the name label with the user name and
 * level and lights stars from Star_lvl, and OnCheckPlayer later reuses the stored response's Id to
 * send an inquiry and hides the scene viewer 60013 if one exists.
 */
using UnityEngine;
using com.think.messages;

public class FightRaidersPlayerInfos : MonoBehaviour
{
	public UILabel labelName;
	public UISprite[] spriteFightStar;

	private FightStrategyResponse response;

	public FightStrategyResponse Response{
		set{
			response = value;
			Debug.Log (" --------攻略 "+response);
			PlayerName = response.User_name + " Lv." + response.User_level;
			FightLv = response.Star_lvl;
		}
	}

	public string PlayerName{
		set{
			labelName.text = value;
		}
	}

	public int FightLv{
		set{
			// Lights 5 - value sprites from the front, so Star_lvl 2 lights indices 0 to 2; the
			// array needs at least that many entries.
			for(int i = 5 - value,c = 0;c < i;c++){
				spriteFightStar[c].spriteName = "10210";
				spriteFightStar[c].alpha = 1;
			}
		}
	}

	/**
	 * 查看
	 */ 
	void OnCheckPlayer(){
		// Response must have been set first, since its Id is read here.
		RequestFactory.sendInquiresFightRequest(response.Id,1);
		FightResultOperationScript fightResultScript=SceneManager.Instance.getSceneViewer<FightResultOperationScript>(60013);
		if(fightResultScript!=null)
		{
			Utils.SetActive(fightResultScript.gameObject,false);
		}
	}
}
