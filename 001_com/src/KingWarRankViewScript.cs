using System.Text;
using com.think.messages;

/// <summary>
/// King war under way (Fight_propress 3-6: the rounds of 16, 8, 4 and 2): the round and the players
/// still in it. Keys 1-4 open the round's fights, the player's own fights, the bets and the history.
/// </summary>
public class KingWarRankViewScript : KingWarTop {

	public UILabel labelTitle, labelRound, labelPlayers;
	private string[] rounds = {"16强", "8强", "4强", "决赛"};
	private int propress;

	public KingsFightResponse Response
	{
		set {
			KingsFightResponse resp = value;
			Kings_fight_type = resp.Kings_fight_type;
			propress = resp.Fight_propress;
			labelTitle.text = resp.Title;
			labelRound.text = rounds[propress - 3];
			StringBuilder sb = new StringBuilder();
			if(resp.KingsList != null)
			{
				foreach(KingsResponse king in resp.KingsList)
				{
					if(sb.Length > 0)
					{
						sb.Append("\n");
					}
					sb.Append(king.User_name);
				}
			}
			labelPlayers.text = sb.ToString();
		}
	}

	private void OnOperation(int keyEvent)
	{
		switch(keyEvent)
		{
		case 1:
			KingWarInfoViewScript info = Open(global::SceneId.KingWarInfoView) as KingWarInfoViewScript;
			if(info)
			{
				// The fights of round Fight_propress are asked with ResType Fight_propress - 1.
				info.ResType = propress - 1;
			}
			break;
		case 2:
			Open(global::SceneId.KingWarFightLogView);
			break;
		case 3:
			Open(global::SceneId.KingWarBetView);
			break;
		case 4:
			Open(global::SceneId.KingHistoryView);
			break;
		}
	}

	/// <summary>Opens a king-war screen on the tournament this one shows.</summary>
	private KingWarTop Open(int sceneId)
	{
		KingWarTop view = SceneManager.loadScene<KingWarTop>(sceneId);
		if(view)
		{
			view.Kings_fight_type = Kings_fight_type;
		}
		return view;
	}
}
