/*
 * Shows the ordnance exchange list. _OnStart registers for the fragment count and sends request
 * type 7; each time Response is set, Init instantiates one exchange row per entry under grid and
 * repositions it. The fragment label follows the registration until _OnDisable drops it.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class WeiPaiViewScript1 : SceneViewer, PlayerPropertyUpdater
{
	public GameObject prefabs;
	public UIGrid grid;
	public UILabel labelOrdnanceFragments;
	private ListExchangeOrdnanceResponse response;

	public ListExchangeOrdnanceResponse Response {
		get {
			return response;
		}
		set {
			response = value;
			Init ();
		}
	}

	private void Init ()
	{
		Object obj = PrefabComponentManager.instance.GetPrefabComponent (Param.WEIPAI_ITEM_DUIHUAN);
		foreach (ExchangeOrdnanceResponse r in response.ListOrdnance) {
			GameObject g = Utils.getInst (grid.gameObject, obj);
			WeiPaiDuiHuanScript w = g.GetComponent<WeiPaiDuiHuanScript> ();
			w.Response = r;
		}
		grid.Reposition ();
	}
	protected override void _OnStart ()
	{
		base._OnStart ();
		PlayerManager.instance.Regist (Property.ordnance_fragments, this, true);
		RequestFactory.SendPlayerOrdnanceRequest (7, 0, 0, 0, 0, false, 0, 0);
	}

	protected override void _OnDisable ()
	{
		PlayerManager.instance.Unregist (Property.ordnance_fragments, this);
		base._OnDisable ();
	}
	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.ordnance_fragments) {
			labelOrdnanceFragments.text = System.Convert.ToString (value);
		}
	}

}
