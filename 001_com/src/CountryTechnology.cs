/*
 * Builds a grid of clan knowledge rows, keeps it in sync with PlayerClanKnowledgeResponse data and
 * ticks the rows' timers once a second. Start sends a technology request, schedules OnUpdate every
 * second and copies IsBigBoss from the viewer on PanelView. A full response goes through
 * UpdateItemList, which matches rows to ClanKnowledgeResponseList by position, creates or destroys
 * rows as the count changes, and replays a slide-in. The UpgradeResponse, RDResponse and
 * SpeedResponse setters patch individual rows. Each row is given this object as Panel_Country,
 * both when it is created and when it is patched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

public class CountryTechnology : MonoBehaviour, ISecondUpdate {
    public GameObject prefabItem;
    public UIGrid grid = null;

    private List<CountryTechnologyItem> itemList = null;
    private PlayerClanKnowledgeResponse response = null;

    public GameObject PanelView { get; set; }

    /// <summary>
    /// Null values are ignored, so the last list stays shown. The getter returns the response
    /// object the rows were built from.
    /// </summary>
    public PlayerClanKnowledgeResponse Response {
        get { return response; }
        set {
            if (value != null) {
                response = value;
                UpdateItemList();
            }
        }
    }

    /// <summary>
    /// Matches rows by knowledge Type and does not stop at the first hit. Every row of that Type
    /// gets the new ClanKnowledge and has Panel_Country set again.
    /// </summary>
    public ClanKnowledgeUpgradeResponse UpgradeResponse {
        set {
            if (value != null && itemList != null) {
                for (int i = 0; i < itemList.Count; i++) {
                    CountryTechnologyItem item = itemList[i];
                    if (item.Response != null && value.ClanKnowledge != null && item.Response.Type == value.ClanKnowledge.Type) {
                        item.Response = value.ClanKnowledge;
                        item.Panel_Country = gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works like UpgradeResponse but matches on Id, so only rows with that exact Id change.
    /// </summary>
    public ClanKnowledgeRDResponse RDResponse {
        set {
            if (value != null && itemList != null) {
                for (int i = 0; i < itemList.Count; i++) {
                    CountryTechnologyItem item = itemList[i];
                    if (item.Response != null && value.ClanKnowledge != null && item.Response.Id == value.ClanKnowledge.Id) {
                        item.Response = value.ClanKnowledge;
                        item.Panel_Country = gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// When a full list arrives, it replaces the list inside the current response and the rows are
    /// rebuilt first. The single ClanKnowledge is then applied on top, so it wins over the list
    /// entry with the same Id. response must already be set, because its list is written into.
    /// </summary>
    public ClanKnowledgeSpeedResponse SpeedResponse {
        set {
            if (value != null && value.ClanKnowledgeResponseList != null) {
                response.ClanKnowledgeResponseList = value.ClanKnowledgeResponseList;
                UpdateItemList();
            }
            if (itemList != null) {
                for (int i = 0; i < itemList.Count; i++) {
                    CountryTechnologyItem item = itemList[i];
                    if (item.Response != null && value.ClanKnowledge != null && item.Response.Id == value.ClanKnowledge.Id) {
                        item.Response = value.ClanKnowledge;
                        item.Panel_Country = gameObject;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Set in Start from the CountryAffairsViewer on PanelView. It stays false if PanelView or that
    /// component is missing when Start runs.
    /// </summary>
    public bool isBigBoss { get; set; }


    private void Start() {
        RequestFactory.SendTechnologyRequest(0, 0);
        // InvokeRepeating finds OnUpdate by its name, so renaming the method stops the per-second
        // ticks. The first call comes with no delay.
        InvokeRepeating("OnUpdate", 0f, 1f);
        if (PanelView != null) {
            CountryAffairsViewer viewer = PanelView.GetComponent<CountryAffairsViewer>();
            if (viewer != null) {
				isBigBoss = viewer.IsBigBoss;
            }
        }
    }

    private void Destroy() { }

    /// <summary>
    /// Reconciles rows with ClanKnowledgeResponseList by index: existing rows are reassigned,
    /// missing ones created and surplus ones destroyed. With 4 rows and a 6-entry list, rows 0–3
    /// are reused and rows 4 and 5 are created. With 6 rows and a 4-entry list, rows 4 and 5 are
    /// destroyed and removed.
    /// </summary>
    private void UpdateItemList() {
        if (itemList == null) {
            itemList = new List<CountryTechnologyItem>();
        }
        UnityEngine.Debug.Log("@@@@@itemList.Count:" + itemList.Count);
        UnityEngine.Debug.Log("@@@@@ClanKnowledgeResponseList.Count:" + response.ClanKnowledgeResponseList.Count);
        if (itemList.Count == 0) {
            if (response != null && response.ClanKnowledgeResponseList != null && prefabItem != null) {
                for (int i = 0, count = response.ClanKnowledgeResponseList.Count; i < count; i++) {
                    // Each new row gets a Vector3 of (0, -i, 0) from its list index; Reposition
                    // then lets the grid lay the rows out.
                    GameObject obj = Utils.getInst(grid.gameObject, prefabItem, new Vector3(0, -i, 0));
                    if (obj != null) {
                        CountryTechnologyItem item = obj.GetComponent<CountryTechnologyItem>();
                        if (item != null) {
                            item.Response = response.ClanKnowledgeResponseList[i];
                            item.Panel_Country = this.gameObject;
                            itemList.Add(item);
                        }
                    }
                }
                Reposition();
            }
        } else {
            if (response != null && response.ClanKnowledgeResponseList != null && itemList != null) {
                if (response.ClanKnowledgeResponseList.Count == itemList.Count) {
                    for (int i = 0, count = response.ClanKnowledgeResponseList.Count; i < count; i++) {
                        CountryTechnologyItem item = itemList[i].GetComponent<CountryTechnologyItem>();
                        if (item != null) {
                            item.Response = response.ClanKnowledgeResponseList[i];
                            item.Panel_Country = this.gameObject;
                        }
                    }
                    Reposition();
                } else if (response.ClanKnowledgeResponseList.Count > itemList.Count) {
                    for (int i = 0, count = itemList.Count; i < count; i++) {
                        CountryTechnologyItem item = itemList[i].GetComponent<CountryTechnologyItem>();
                        if (item != null) {
                            item.Response = response.ClanKnowledgeResponseList[i];
                            item.Panel_Country = this.gameObject;
                        }
                    }
                    // Starts at the old row count, so only the extra entries get new rows.
                    for (int i = itemList.Count, count = response.ClanKnowledgeResponseList.Count; i < count; i++) {
                        GameObject obj = Utils.getInst(grid.gameObject, prefabItem, new Vector3(0, -i, 0));
                        if (obj != null) {
                            CountryTechnologyItem item = obj.GetComponent<CountryTechnologyItem>();
                            if (item != null) {
                                item.Response = response.ClanKnowledgeResponseList[i];
                                item.Panel_Country = this.gameObject;
                                itemList.Add(item);
                            }
                        }
                    }
                    Reposition();
                } else if (response.ClanKnowledgeResponseList.Count < itemList.Count) {
                    for (int i = 0, count = response.ClanKnowledgeResponseList.Count; i < count; i++) {
                        CountryTechnologyItem item = itemList[i].GetComponent<CountryTechnologyItem>();
                        if (item != null) {
                            item.Response = response.ClanKnowledgeResponseList[i];
                            item.Panel_Country = this.gameObject;
                        }
                    }
                    // Surplus rows are destroyed and dropped from itemList, so later counts and
                    // OnUpdate skip them.
                    for (int i = response.ClanKnowledgeResponseList.Count, count = itemList.Count; i < count; i++) {
                        CountryTechnologyItem item = itemList[i];
                        if (item != null) {
                            Utils.SetActive(item.gameObject, false);
                            Destroy(item.gameObject);
                        }
                    }
                    // The removal count is the old row count minus the list count, so itemList
                    // afterwards has the same length as the list.
                    itemList.RemoveRange(response.ClanKnowledgeResponseList.Count, itemList.Count - response.ClanKnowledgeResponseList.Count);
                    Reposition();
                }
            }
        }
        // Runs after every rebuild, including ones triggered by SpeedResponse, so each refresh
        // replays the slide-in.
        PlayAnimation();
    }

    private void Reposition() {
        if (grid != null) {
            grid.Reposition();
        }
    }

    /// <summary>
    /// Each row slides from x = 900 to its laid-out position over 0.2 s, starting 0.1 s later than
    /// the row before. Row index 5 starts after 0.5 s. Rows without a TweenPosition are skipped and
    /// do not add to the delay.
    /// </summary>
    private void PlayAnimation() {
        if (itemList == null) {
            UnityEngine.Debug.Log("no item!");
            return;
        }
        float delayParam = 0;
        float perDelay = 0.1f;
        for (int i = 0, count = itemList.Count; i < count; i++) {
            CountryTechnologyItem item = itemList[i];
            if (item != null) {
                TweenPosition posPoker = item.GetComponent<TweenPosition>();
                if (posPoker != null) {
                    posPoker.to = item.transform.localPosition;
                    Vector3 from = item.transform.localPosition;
                    from.x = 900;
                    posPoker.from = from;
                    posPoker.duration = 0.2f;
                    posPoker.delay = delayParam;
                    delayParam += perDelay;
                    posPoker.Reset();
                    posPoker.Play(true);
                }
            }
        }
    }

    /// <summary>
    /// Calls UpdateTimer on every pooled row still in the list.
    /// </summary>
    public void OnUpdate() {
        // Called once a second from the InvokeRepeating set up in Start. Before the first list
        // arrives, itemList is null and nothing happens.
        if (itemList != null) {
            for (int i = 0; i < itemList.Count; i++) {
                itemList[i].UpdateTimer();
            }
        }
    }
}
