/*
 * A clickable rank-type entry; selecting it asks the parent view to show that type, sending a
 * request when its rows aren't cached.
 */
using UnityEngine;
using com.think.messages;

public class StandingItem : MonoBehaviour
{
	public UILabel labelRankName;
	public UICheckbox checkBox;
	
	private TopTypeResponse response;
	
	public StandingViewScript MParnt { get; set; }
	
	public TopTypeResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			// MParnt must be set before Response, because this setter uses it as the radio group
			// root.
			response = value;
			labelRankName.text = response.Type_name;
			checkBox.radioButtonRoot = MParnt.gameObject.transform;
			checkBox.eventReceiver = gameObject;
			checkBox.functionName = "SceleRankItem";
		}
	}
	
	private void SceleRankItem()
	{
		MParnt.ScelecRank(response, false, true);
	}
}
