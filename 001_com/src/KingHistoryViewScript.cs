/*
 * Lists the past winners for one kings fight type. Setting Kings_fight_type stores it and requests
 * the history, and the Response setter fills the label.
 */
using UnityEngine;
using System.Text;
using com.think.messages;
using com.think.data.cache.player;

public class KingHistoryViewScript : KingWarTop {

	public UILabel labelHistory;

	public override byte Kings_fight_type {
		get {
			return base.Kings_fight_type;
		}
		set {
			base.Kings_fight_type = value;
			RequestFactory.SendKingsFightRequest((byte)9,0,0,0,Kings_fight_type);
		}
	}

	public KingsFightResponse Response
	{
		set {
			KingsFightResponse resp = value;
			if(resp.KingsList != null)
			{
				int len = resp.KingsList.Count;
				if(len > 0)
				{
					StringBuilder sb = new StringBuilder();
					// Entries are written from last to first, one Fight_times:User_name per line,
					// so a list of A, B, C shows C, B, A.
					for(int i=len-1;i>=0;i--)
					{
						sb.Append(resp.KingsList[i].Fight_times).Append(":").Append(resp.KingsList[i].User_name);
						if(i != 0)
						{
							sb.Append("\n");
						}
					}
					labelHistory.text = sb.ToString();
					// With more than 12 lines, a collider and UIDragPanelContents are added to the
					// label.
					if(len > 12)
					{
						NGUITools.AddWidgetCollider(labelHistory.gameObject);
						labelHistory.gameObject.AddComponent<UIDragPanelContents>();
					}
				}
			}
		}
	}
}
