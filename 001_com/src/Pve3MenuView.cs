/*
 * Lists the checkpoints of a battle response. It builds one Pve3MenuItem per checkpoint under the
 * grid and shows or hides the get-all control. When a reward resource is present, it opens a
 * reward popup with one line per entry. On start it takes the cached response and clears the cache
 * so it is not reused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Pve3MenuView : SceneViewer {
    public UIGrid grid;
    public UnityEngine.Object prefabMenuItem;
    public GameObject parentGetAll;

    private com.think.messages.BloodyBattleResponse response;
    public com.think.messages.BloodyBattleResponse Response {
        set {
            response = value;
            Init();
        }
    }

    private List<Pve3MenuItem> menuList = new List<Pve3MenuItem>();

    protected override void _OnStart() {
        base._OnStart();
        if (GameCache.BloodyBattle != null) {
            Response = GameCache.BloodyBattle;
            GameCache.BloodyBattle = null;
        }
    }


    /// <summary>
    /// Init only adds rows and never clears menuList or the grid, so assigning Response twice
    /// duplicates the list.
    /// </summary>
    private void Init() {
        if (response.__isset.bloodyBattleCheckpointResponse) {
            for (int i = 0, c = response.BloodyBattleCheckpointResponse.Count; i < c; i++) {
                GameObject go = Utils.getInst(grid.gameObject, prefabMenuItem);
                Pve3MenuItem pm = go.GetComponent<Pve3MenuItem>();
                pm.ParentView = this;
                pm.Response = response.BloodyBattleCheckpointResponse[i];
                menuList.Add(pm);
            }
            // The grid is laid out once, after all items exist.
            grid.Reposition();
        }
        if (response.__isset.reciveAllAward) {
            Utils.SetActive(parentGetAll, response.ReciveAllAward);
        }
        if (response.__isset.resource && response.Resource != null) {
            OhYeahView view = SceneManager.Instance.loadScene<OhYeahView>(60502);
            if (view) {
                view.RewardName = "首次破关奖励";
                StringBuilder builder = new StringBuilder();
                // Type 0 entries append the resource text as it is. Any other type indexes
                // SOURCE_NAME with Type minus 1, so type 3 uses SOURCE_NAME[2], followed by the
                // formatted count.
                foreach (com.think.messages.ResourceResponse resp in response.Resource.ListResponse) {
                    if (resp.Type == 0) {
                        builder.Append(resp.Resource);
                    } else {
                        int num = resp.Type - 1;
                        builder.Append(Param.SOURCE_NAME[num] + Utils.dataConversion((long) resp.Num));
                    }
                    builder.Append('\n');
                }
                // This drops the final newline. It expects ListResponse to have at least one
                // entry, because an empty builder has no character to remove.
                builder.Remove(builder.Length - 1, 1);
                view.RewardDesc = builder.ToString();
            }
        }
    }

    /// <summary>
    /// The first item with a matching DungeonId gets the new response and rebuilds itself. With no
    /// match, nothing changes.
    /// </summary>
    public void updateMenuItem(com.think.messages.BloodyBattleCheckpointResponse resp) {

        for (int i = 0, c = menuList.Count; i < c; i++) {
            if (menuList[i].Response.DungeonId == resp.DungeonId) {
                menuList[i].Response = resp;
                break;
            }
        }
    }

    /// <summary>
    /// This sends request 3, then hides the get-all control and every award box locally without
    /// waiting for a reply.
    /// </summary>
    void OnGetAll() {
        RequestFactory.sendBloodyBattleRequest(3);
        Utils.SetActive(parentGetAll, false);
        foreach (var item in menuList) {
            item.hideAwardBox();
        }
    }

    void OnCard() {
        SceneManager.Instance.loadScene(60602);
        OnBack();
    }
}
