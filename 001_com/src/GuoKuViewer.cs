/*
 * Runs the treasury screen. Opening registers for second ticks and sends treasury request 0;
 * closing unregisters and sends request 5. Each Respone assignment rebuilds the resource items,
 * gives them the shared countdown and adds log rows, and OnUpdate counts that countdown down on
 * each tick.
 */
using System.Collections.Generic;
using com.think.messages;
using UnityEngine;

public class GuoKuViewer : SceneViewer, ISecondUpdate
{
	/// <summary>
	/// Seconds left in the shared countdown, taken from Obtain_Time and shown on every item.
	/// </summary>
	private int cdTime;

	public GameObject prefabGuoKuItem;

	public GameObject prefabLog;

	public UIGrid gridResource;

	public UIGrid gridLog;

	private TreasuryResponse response;

	private List<GuoKuItemView> items = new List<GuoKuItemView>();

	public TreasuryResponse Respone
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			Init();
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		SceneManager.Instance.SecondUpdater.Regist(this);
		RequestFactory.sendPlayerTreasuryRequest(0, 0, 0);
	}

	protected override void _OnDestroy()
	{
		SceneManager.Instance.SecondUpdater.Unregist(this);
		RequestFactory.sendPlayerTreasuryRequest(5, 0, 0);
		base._OnDestroy();
	}

	private void Init()
	{
		// Items are rebuilt only when listResource is marked set; otherwise existing items stay
		// and just get the new countdown.
		if (response.__isset.listResource)
		{
			// Old items are deactivated before Destroy because Destroy only takes effect at the
			// end of the frame.
			if (items.Count > 0)
			{
				foreach (GuoKuItemView item in items)
				{
					Utils.SetActive(item.gameObject, false);
					Object.Destroy(item.gameObject);
				}
				items.Clear();
			}
			foreach (TreasuryResourceResponse listResource in response.ListResource)
			{
				createItem(listResource);
			}
		}
		gridResource.Reposition();
		cdTime = response.Obtain_Time;
		updateCd(cdTime);
		// Log rows are added on top of any from an earlier Init; only resource items are cleared.
		if (response.Plunder_log != null && response.Plunder_log.Count > 0)
		{
			foreach (string item2 in response.Plunder_log)
			{
				GameObject gameObject = Utils.getInst(gridLog.gameObject, prefabLog);
				GuoKuLogView component = gameObject.GetComponent<GuoKuLogView>();
				component.Text = item2;
			}
			gridLog.Reposition();
		}
	}

	private void createItem(TreasuryResourceResponse trr)
	{
		GameObject gameObject = Utils.getInst(gridResource.gameObject, prefabGuoKuItem);
		GuoKuItemView component = gameObject.GetComponent<GuoKuItemView>();
		component.Response = trr;
		items.Add(component);
	}

	private void updateCd(int cdTime)
	{
		foreach (GuoKuItemView item in items)
		{
			item.CdTime = cdTime;
		}
	}

	public void OnUpdate()
	{
		// Stops at zero. Example: from 3, items see 2, then 1, then 0, which shows ready.
		if (cdTime > 0)
		{
			cdTime--;
			updateCd(cdTime);
		}
	}
}
