/*
 * Requests the activity list with id 0 on start. When the reply is assigned to Response, each
 * activity gets its own row under grid, linked back here, and then the grid is repositioned once.
 */
using UnityEngine;
using com.think.messages;

public class ActiveteListViewScript : SceneViewer {
	public GameObject activeItemPrefabs;
	public UIGrid grid;

	private ListActivityResponse response;
	public ListActivityResponse Response {
		get {
			return response;
		}
		set {
			response=value;
			Init();
		}
	}

	private void Init()
	{
		if (response != null)
		{
			foreach (var item in response.ListActivity)
			{
				ActiveteInfoScript ais = Utils.getInst(grid.gameObject,activeItemPrefabs).GetComponent<ActiveteInfoScript>();
				ais.mParnt=this;
				ais.Response=item;
			}
			grid.Reposition();
		}
	}
	
	protected override void _OnStart()
	{
		base._OnStart();
		RequestFactory.SendActivityRequest(0);
	}
}
