using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

/// <summary>
/// The player's own king-war fights, one KingItemFightLogScript row each (its button replays the
/// fight). Setting Kings_fight_type asks for them (ReqType 13).
/// </summary>
public class KingWarFightLogViewScript : KingWarTop {

	public UIGrid grid;
	private List<GameObject> rows = new List<GameObject>();

	public override byte Kings_fight_type {
		get {
			return base.Kings_fight_type;
		}
		set {
			base.Kings_fight_type = value;
			RequestFactory.SendKingsFightRequest(13,0,0,0,Kings_fight_type);
		}
	}

	public List<KingsFightLogResponse> Response
	{
		set {
			foreach(GameObject row in rows)
			{
				Destroy(row);
			}
			rows.Clear();
			if(value != null)
			{
				Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.KINGWAR_PLAYER_FIGHTLOG);
				foreach(KingsFightLogResponse log in value)
				{
					GameObject row = Utils.getInst(grid.gameObject, prefab);
					row.GetComponent<KingItemFightLogScript>().Response = log;
					rows.Add(row);
				}
			}
			grid.Reposition();
		}
	}
}
