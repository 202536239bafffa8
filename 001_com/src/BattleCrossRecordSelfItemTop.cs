/*
 * A fight-log row that shows both player names and the result from the local player's side.
 * ShowFightLog requests the fight's replay, closes the parent list and sets
 * GameCache.IsLockFightResult. PRes only stores the value.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class BattleCrossRecordSelfItemTop : MonoBehaviour {

	public UILabel labelFightName;
	public UILabel labelUserName;
	public UILabel labelResult;

    public PlayerResponse pRes;

	private NewCrossServerKingsFightLogResponse response;

	public BattleCrossRecordSelfScript MParnt { get; set; }

	public NewCrossServerKingsFightLogResponse Responce
	{
		set {
			this.response = value;
			Init();
		}
	}
    public PlayerResponse PRes
    {
        set {
            pRes = value;
        }
    }
	private void Init() {
		if (response != null)
		{
			labelFightName.text = response.Fight_name;
			labelUserName.text = response.User_name+" VS  " + response.Target_name;
	        long userLongId = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.user_long_id));
	        // The state is shown as is when the player is the challenger or on neither side; it is
	        // inverted only when the player is the target.
	        if (userLongId == response.User_id || (userLongId != response.User_id && userLongId != response.Target_user_id))
	        {
				labelResult.color = GetWinOrLoseColor(response.State);
				labelResult.text = GetWinOrLose(response.State);
			}else{
				//对手打赢
                byte resultState = 0;
				// For the target, state 2 (the challenger lost) becomes a win, and any other
				// state, 0 included, becomes a loss. For example, state 1 shows "负".
				if(response.State == 2){
					resultState = 1;
					}else{
						resultState = 2;
						}
					labelResult.color = GetWinOrLoseColor(resultState);
					labelResult.text = GetWinOrLose(resultState);
				}
		}
	}

	private string GetWinOrLose(byte state)
	{
		string result = string.Empty;
		switch (state)
		{
		case 1:
			result = "胜";
			break;
		case 2:
			result = "负";
			break;
	    }
	    return result;
	}

	private Color GetWinOrLoseColor(byte state)
	{
		Color result = new Color();
		switch (state)
		{
		case 1:
			result = Color.green;
			break;
		case 2:
			result = Color.red;
			break;
	    }
	    return result;
	}

	private void ShowFightLog() {
		// The fight id goes in the fourth argument with request type 6;
		// BattleCrossRecordSelfItemScript uses type 7 with the id second.
		RequestFactory.SendNewCrossServerKingsFightRequest(6, -1, -1, response.Fight_id, -1, null);
		MParnt.OnBack();
        GameCache.IsLockFightResult = true;
		
	}
}
