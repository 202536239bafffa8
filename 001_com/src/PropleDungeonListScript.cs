/*
 * Dungeon picker. On start it requests the list with code 0, and each entry in the assigned
 * response gets a row pointing back here. Choosing one sends code 1 with that dungeon id and
 * closes the screen.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class PropleDungeonListScript : SceneViewer
{
    public UIGrid grid;
    private Object prfabs;
    public GameObject viewTip;
    protected override void _OnStart()
    {
        base._OnStart();

        RequestFactory.SendPersonsDungeonRequest(0, 0, 0,0);
    }
    public DungeonWarListResponse Response
    {
        set
        {
            // The prefab is fetched again on every assignment.
            prfabs = PrefabComponentManager.instance.GetPrefabComponent(Param.PEOPLE_CREATE_ITEM);
            // A null or empty list shows the tip instead of rows.
            if (value.ListDungeonWar != null &&value.ListDungeonWar.Count>0)
            {
                foreach (DungeonWarResponse dw in value.ListDungeonWar)
                {
                    PropleDungeonInfoScript pdf = Utils.getInst(grid.gameObject, prfabs).GetComponentInChildren<PropleDungeonInfoScript>();
                    pdf.mParnt = this;
                    pdf.Response = dw;

                }
                grid.Reposition();		    
            }
            else
            {
                Utils.SetActive(viewTip,true);
            }			           
        }
    }
    //选择副本处理
    public void OnSelectionDungeon(DungeonWarResponse dw)
    {
        RequestFactory.SendPersonsDungeonRequest(1, 0, dw.Dungeon_id,0);
        OnBack();
    }
}
