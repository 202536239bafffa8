/*
 * Shows the garrison offer that follows a won plunder fight. The Response setter fills the soul
 * and gold labels and records the map and user ids in GameCache. It then lays out the player's
 * front-line generals, sorted by cell, as view-only items under two sets of anchors. Garrison
 * later sends the plunder request with the same stored ids and backs out of scene 60013.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.general;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class FightPlunder :MonoBehaviour{
	public UILabel labelJianghun1;
	public UILabel labelJianghun2;
	public UILabel labelGold;

	public RecruitItemViewScript []generals;
	public RecruitItemViewScript []generalAs;
	public Transform []transGenerals;
	public Transform []transGeneralAs;

	PlunderGarrisonResponse response;
	/// <summary>
	/// The request's type byte is 3 plus the event key, so key 1 sends 4 and key 2 sends 5. The
	/// Response setter must already have stored the response whose ids are sent here.
	/// </summary>
	void Garrison(int keyEvent){
		RequestFactory.SendNewPlunderRequest ((byte)(3 + keyEvent), response.User_id, response.MapId, null);
		SceneManager.Instance.getSceneViewer (60013).OnBack ();
	}

	public PlunderGarrisonResponse Response{
		set{
			response = value;
			string jianghun = "将魂";
			labelJianghun1.text = response.General_soul + jianghun;
			labelJianghun2.text = response.Coerce_general_soul + jianghun;
			labelGold.text = "(" + response.Consume_gold + "元宝)";
			GameCache.plunder_map_id = response.MapId;
			GameCache.plunder_user_id = response.User_id;
			List<GeneralItem> gis = GeneralManager.instance.GeneralsByFront();
			gis.Sort(new System.Comparison<GeneralItem>(SortByCell));
			int num = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.plunder_garrison_num));

			// The first row takes only as many generals as the garrison-number property allows.
			// The second row takes one per generalAs entry, and both rows follow the same cell
			// order.
			for(int i = 0, length = gis.Count ; i < length ; i++){
				bool active = i < num;
				if(active)
					Inst(transGenerals[i], gis[i].Response);
				active = i < generalAs.Length;
				if(active)
					Inst(transGeneralAs[i], gis[i].Response);
			}
		}
	}

	/// <summary>
	/// Instantiates the prefab chosen by the general's type under the anchor, then switches off its
	/// checkbox and, if present, its collider so the item can be viewed but not picked.
	/// </summary>
	void Inst(Transform mParnt, GeneralResponse general){
		GameObject go = Utils.getInst(mParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + general.General_type));
		GeneralListItemViewScript itemScript = go.GetComponentInChildren<GeneralListItemViewScript> ();
		itemScript.Response = general;
		UICheckbox cb = go.GetComponentInChildren<UICheckbox> ();
		cb.eventReceiver = null;
		cb.enabled = false;
		BoxCollider bc = go.GetComponent<BoxCollider> ();
		if(bc != null)
			bc.enabled = false;
	}

	//排序，按顺序组合在一起
	public static int SortByCell(GeneralItem a, GeneralItem b)
	{
		// Sorts ascending by Cell, so a general in cell 2 comes before one in cell 5. Equal cells
		// return 0, and List.Sort does not keep their original order.
		if(a.Response.Cell < b.Response.Cell)
			return -1;
		else if(a.Response.Cell > b.Response.Cell)
			return 1;
		return 0;
	}
}
