/*
 * Lists the hero ranking. _OnStart queues a ranking request of type 4, and each reply assigned to
 * response instantiates one HeroesInfoScript row per player under the grid.
 */
using UnityEngine;
using com.think.io;
using com.think.messages;

public class ArenaHeroesScript : SceneViewer {
	public UIGrid grid;
	public GameObject herosInfoPrefabs;

	public HeroRankingResponse response
	{
		set{
			Init(value);
		}
	}

	private void Init(HeroRankingResponse response){
		foreach (PlayerInfoResponse item in response.PlayerList)
		{
			GameObject go = Utils.getInst(grid.gameObject, herosInfoPrefabs, grid.transform);
			HeroesInfoScript script = go.GetComponentInChildren<HeroesInfoScript>();
			script.Response = item;
		}
		// Rows are only added and never cleared, so each assignment grows the grid; the flag lets
		// the grid lay the new rows out.
		grid.repositionNow = true;
	}

	protected override void _OnStart ()
	{
		base._OnStart();
		RequestWrapper rw;
		RequestFactory.GetRankingRequest(out rw, 4, 0, 0);
		QueueCache.instance.sendRequest(rw);
	}
}
