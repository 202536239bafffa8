/*
 * Builds one DungeonReward child in the table for each resource in the assigned list. The prefab
 * is loaded once per assignment, and the table is repositioned afterwards so the new rows are laid
 * out.
 */
using System;
using UnityEngine;

using messages = com.think.messages;

public class DungeonRewardList : MonoBehaviour {

    public UITable table;

    public messages.ResourceListResponse Response {
        set {
            messages.ResourceListResponse res = value;
            UnityEngine.Object obj = Resources.Load("pve/prefab/DungeonReward");
            foreach(messages.ResourceResponse r in res.ListResponse){
                GameObject go = Utils.getInst(table.gameObject,obj);
                DungeonReward dr = go.GetComponent<DungeonReward>();
                dr.Response = r;
            }
            // Reposition runs only after every row exists, so all the rows are arranged in one
            // pass.
            table.Reposition();
        }
    }

}
