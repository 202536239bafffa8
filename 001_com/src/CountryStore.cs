/*
 * Builds and refreshes a grid of store rows from a StoreListResponse. Start sends one store
 * request. Each assignment to Response runs UpdateItemList, which reuses existing CountryStoreItem
 * rows by index, creates rows for extra entries and destroys surplus ones. It then repositions the
 * grid and plays a staggered slide-in. UpdateSingle patches only the row whose InstanceID matches
 * a single StoreResponse. itemList is shared by these paths and keeps rows in the same order as
 * ListStore.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class CountryStore : MonoBehaviour, PlayerPropertyUpdater {
    public GameObject prefabItem;
    public UIGrid grid = null;

    private List<CountryStoreItem> itemList = null;
    private StoreListResponse response = null;

    public GameObject PanelView { get; set; }

    /// <summary>
    /// Write-only: each assignment rebuilds the rows at once, so every new list replaces the
    /// previous one entry by entry.
    /// </summary>
    public StoreListResponse Response {
        set {
            response = value;
            UpdateItemList();
        }
    }

    private void Start() {
        RequestFactory.SendStoreRequest(9, 0, 0);
    }

    private void Destroy() { }

    /// <summary>
    /// Updates the first row whose current Response has the same InstanceID, then stops. If no row
    /// matches, or no rows exist yet, the value is dropped without error. Rows with no Response are
    /// skipped.
    /// </summary>
    public StoreResponse UpdateSingle {
        set {
            StoreResponse temp = value;
            if (itemList != null && itemList.Count > 0) {
                for (int i = 0, count = itemList.Count; i < count; i++) {
                    CountryStoreItem item = itemList[i];
                    if (item.Response != null && item.Response.InstanceID == temp.InstanceID) {
                        item.Response = temp;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reconciles itemList with response.ListStore by position. With 5 rows and a 3-entry list,
    /// rows 0–2 get entries 0–2 and rows 3–4 are destroyed. With 3 rows and a 5-entry list, rows
    /// 0–2 are reassigned and two rows are created. A null response or list leaves the rows as they
    /// are, but PlayAnimation still runs.
    /// </summary>
    private void UpdateItemList() {
        if (itemList == null) {
            itemList = new List<CountryStoreItem>();
        }
        if (itemList.Count == 0) {
            if (response != null && response.ListStore != null && prefabItem != null) {
                for (int i = 0, count = response.ListStore.Count; i < count; i++) {
                    // A row whose object or CountryStoreItem component comes back null is skipped,
                    // so itemList can end up shorter than ListStore; the next call then takes a
                    // count-mismatch branch.
                    GameObject obj = Utils.getInst(grid.gameObject, prefabItem);
                    if (obj != null) {
                        CountryStoreItem item = obj.GetComponent<CountryStoreItem>();
                        if (item != null) {
                            item.Response = response.ListStore[i];
                            itemList.Add(item);
                        }
                    }
                }
                Reposition();
            }
        } else {
            if (response != null && response.ListStore != null && itemList != null) {
                if (response.ListStore.Count == itemList.Count) {
                    for (int i = 0, count = response.ListStore.Count; i < count; i++) {
                        CountryStoreItem item = itemList[i].GetComponent<CountryStoreItem>();
                        if (item != null) {
                            item.Response = response.ListStore[i];
                        }
                    }
                    Reposition();
                } else if (response.ListStore.Count > itemList.Count) {
                    for (int i = 0, count = itemList.Count; i < count; i++) {
                        CountryStoreItem item = itemList[i].GetComponent<CountryStoreItem>();
                        if (item != null) {
                            item.Response = response.ListStore[i];
                        }
                    }
                    for (int i = itemList.Count, count = response.ListStore.Count; i < count; i++) {
                        GameObject obj = Utils.getInst(grid.gameObject, prefabItem);
                        if (obj != null) {
                            CountryStoreItem item = obj.GetComponent<CountryStoreItem>();
                            if (item != null) {
                                item.Response = response.ListStore[i];
                                itemList.Add(item);
                            }
                        }
                    }
                    Reposition();
                } else if (response.ListStore.Count < itemList.Count) {
                    for (int i = 0, count = response.ListStore.Count; i < count; i++) {
                        CountryStoreItem item = itemList[i].GetComponent<CountryStoreItem>();
                        if (item != null) {
                            item.Response = response.ListStore[i];
                        }
                    }
                    // Surplus rows are destroyed and removed from itemList, so later counts and
                    // PlayAnimation only see live rows; Unity's destroyed objects then compare equal
                    // to null.
                    for (int i = response.ListStore.Count, count = itemList.Count; i < count; i++) {
                        CountryStoreItem item = itemList[i];
                        if (item != null) {
                            Utils.SetActive(item.gameObject, false);
                            Destroy(item.gameObject);
                        }
                    }
                    itemList.RemoveRange(response.ListStore.Count, itemList.Count - response.ListStore.Count);
                    Reposition();
                }
            }
        }
        // Runs after every rebuild, even when only contents changed, so each Response assignment
        // replays the slide-in.
        PlayAnimation();
    }

    private void Reposition() {
        if (grid != null) {
            grid.Reposition();
        }
    }

    /// <summary>
    /// Each row's TweenPosition goes from x = 900 to its current local position over 0.2 s. The
    /// delay grows by 0.1 s per row, so row 0 starts at once and row 3 after 0.3 s. The target is
    /// read from the row's position, so Reposition has to run first.
    /// </summary>
    private void PlayAnimation() {
        if (itemList == null) {
            UnityEngine.Debug.Log("no item!");
            return;
        }
        float delayParam = 0;
        float perDelay = 0.1f;
        for (int i = 0, count = itemList.Count; i < count; i++) {
            CountryStoreItem item = itemList[i];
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
                    // Reset before Play restarts a tween that may already have finished on an
                    // earlier refresh.
                    posPoker.Reset();
                    posPoker.Play(true);
                }
            }
        }
    }

    public void UpdatePlayerProperty(Property p, System.Object value) {
        switch (p) {
            case Property.contribute:
                break;
        }
    }
}
