/*
 * Shows one arena fight-log entry. Assigning Response rebuilds the label from who challenged whom,
 * where Type 0 means this player attacked, and from the win flag. Pressing the entry sends a fight
 * inquiry for its Fight_id.
 */
using UnityEngine;
using com.think.messages;

public class ArenaFightInfoScript : MonoBehaviour {
	public UILabel labelText;

	private RankingFightLogResponse response;
	public RankingFightLogResponse Response
	{
		get{
			return response;
		}
		set{
			response = value;
			Init ();
		}
	}
	private void Init(){
		string infoString = response.IsSuccess ? "[ffde01]你战胜了!" : "[ffde01]你战败了!" ;
		if(response.Type == 0)
		{
			labelText.text = "你对" + response.Target_name + "发起挑战," + infoString;
		}else{
			labelText.text = "" + response.Target_name + "对你发起挑战," + infoString;
		}
	}

	private void OnPressBattle(){
		RequestFactory.sendInquiresFightRequest(response.Fight_id, 0);
	}
}
