using System.Text;
using com.think.messages;

/// <summary>
/// The fights of one king-war round (ResType 2-5: the rounds of 16, 8, 4 and 2), one line each.
/// Setting ResType asks for them; the tabs (keys 2-5) switch the round.
/// </summary>
public class KingWarInfoViewScript : KingWarTop {

	public UILabel labelTitle, labelFights;
	private int resType;

	public int ResType {
		get {
			return resType;
		}
		set {
			resType = value;
			RequestFactory.SendKingsFightRequest((byte)resType,0,0,0,Kings_fight_type);
		}
	}

	public KingsFightResponse Response
	{
		set {
			KingsFightResponse resp = value;
			labelTitle.text = resp.Title;
			StringBuilder sb = new StringBuilder();
			if(resp.KingsFightLogList != null)
			{
				foreach(KingsFightLogResponse fight in resp.KingsFightLogList)
				{
					if(sb.Length > 0)
					{
						sb.Append("\n");
					}
					sb.Append(fight.Fight_name).Append(" ").Append(fight.User_name).Append(" VS ").Append(fight.Target_name);
				}
			}
			labelFights.text = sb.ToString();
		}
	}

	private void OnTab(int keyEvent)
	{
		ResType = keyEvent;
	}
}
