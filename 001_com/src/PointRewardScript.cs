/*
 * Shows a dungeon box's rewards as a grid of DungeonReward items and stretches the top background
 * to fit them; OnCloseDetail hides the panel.
 */
using UnityEngine;
using com.think.messages;
using com.think.manager.chat;
using com.think.data;
using com.think.data.prefab;
public class PointRewardScript : MonoBehaviour
{
    // 上部满星，下部灰色
    public UISprite[] spriteBackgound;

    public TweenScale tweenScale;

    public UIGrid grid;

    public ResourceListResponse Response { set
         {
             ResourceListResponse r = value;
             {
                 Object oPrefab = Resources.Load("pve/prefab/DungeonReward");
                 // Each reward gets a new instance of the pve/prefab/DungeonReward prefab under
                 // the grid, and the grid is then repositioned.
                 foreach (ResourceResponse item in r.ListResponse)
                 {
                     GameObject o = Utils.getInst(grid.gameObject, oPrefab);

                     DungeonReward script = o.GetComponent<DungeonReward>();
                     script.Response = item;
                 }
                 grid.Reposition();

                 // The first reward fits the base size, and each extra one adds 56 to the
                 // background's y scale, so three rewards add 112.
                 int gridValue = r.ListResponse.Count - 1; // 第一个固定

                 if (gridValue >0)
                 {
                     Vector3 v = spriteBackgound[0].transform.localScale;
                     v.y += gridValue * 56;
                     spriteBackgound[0].transform.localScale = v;
                 }
             }
         }
    }

    private void OnCloseDetail()
    {
        Utils.SetActive(gameObject, false);
    }
}
