/*
 * Scene viewer with a grid, whose InitList only looks up the campsite detail prefab.
 */
using UnityEngine;

public class CampsiteDetailViewer : SceneViewer {
    public UIGrid grid;

    private void InitList()
    {
		Object prefabItem = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_FIGHT_CAMPSITE_DETAIL);
    }
	
}
