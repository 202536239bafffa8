/*
 * Shows the recruit screen. On start it registers for general-soul, recruit-size and general
 * updates, then sends a recruit request. A type-5 PlayerRecruitGeneralResponse given to
 * ExchangeResponse is split into runs of equal exchange price, and each run is shown as one
 * RecruitListViewScript group. Colliders for those groups are added in a deferred call once all
 * groups exist. The header label keeps an owned/maximum general count current from property and
 * general updates, and OnRecruit either sends a recruit request for a general or shows a tip.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.io;
using com.think.data.cache;
using com.think.messages;

public class RecruitViewScript : SceneViewer, IUpdater, PlayerPropertyUpdater {

    public UILabel labelGroupInfo;
    public UILabel labelPrestige;
    public UIDraggablePanel dragPanel;
    public UITable grid;
    public GameObject prefabGeneralRecruitList;
    /// <summary>
    /// This is the cap on generals shown after the slash. It is kept in a field so UpdateItem can
    /// rebuild the label without reading the property again.
    /// </summary>
    private int maxGeneralSiz;
    private PlayerRecruitGeneralResponse exchangeResponse;
    List<GameObject> oL = new List<GameObject>();
    public PlayerRecruitGeneralResponse ExchangeResponse {
        set {
            // Responses of any other Type are ignored.
            if (value.Type == 5) {
                exchangeResponse = value;
                List<List<GeneralResponse>> llg = new List<List<GeneralResponse>>();
                maxGeneralSiz = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.recruitGeneralSize));
                labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + Convert.ToString(maxGeneralSiz);

                // Groups come from consecutive entries and are not sorted. Prices 10,10,20,20,10
                // give three groups: [10,10], [20,20] and [10]. The first entry seeds the first
                // group and is removed from GeneralList, so the list must be non-empty and is one
                // shorter afterwards.
                int exchangePrice = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(exchangeResponse.GeneralList[0], GeneralAttributeType.exchangePrice));
                List<GeneralResponse> li = new List<GeneralResponse>();
                li.Add(exchangeResponse.GeneralList[0]);
                exchangeResponse.GeneralList.RemoveAt(0);
                foreach (GeneralResponse gr in exchangeResponse.GeneralList) {
                    int exchangePrice2 = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(gr, GeneralAttributeType.exchangePrice));
                    if (exchangePrice2 != exchangePrice) {
                        exchangePrice = exchangePrice2;
                        llg.Add(li);
                        li = new List<GeneralResponse>();
                    }
                    li.Add(gr);
                }
                // The last run is never closed inside the loop, so it is added here.
                if (li.Count > 0) {
                    llg.Add(li);
                }
                foreach (List<GeneralResponse> ll in llg) {
                    GameObject target = Utils.getInst(grid.gameObject, prefabGeneralRecruitList);

                    RecruitListViewScript g = target.GetComponentInChildren<RecruitListViewScript>();
                    g.viewer = this;
                    g.Generals = ll;
                    UICheckbox[] uics = target.GetComponentsInChildren<UICheckbox>();
                    foreach (UICheckbox uic in uics) {
                        // Every checkbox points at this view's transform, so the checkboxes of all
                        // groups act as one radio set.
                        uic.radioButtonRoot = this.transform;
                    }
                    oL.Add(target);
                }
                // XX runs through Invoke instead of directly, after every group has been
                // instantiated and filled.
                Invoke("XX", 0);
            }
        }
    }

    void XX() {
        foreach (GameObject go in oL) {
            // Each group gets a collider that is moved to x 0 and z -1 and widened to 1200. The
            // other centre and size values stay as NGUI computed them.
            BoxCollider bc = NGUITools.AddWidgetCollider(go);
            Vector3 v3 = bc.center;
            v3.x = 0;
            v3.z = -1;
            bc.center = v3;
            v3 = bc.size;
            v3.x = 1200;
            bc.size = v3;
        }
        grid.Reposition();
    }

    protected override void _OnStart() {
        base._OnStart();

        PlayerManager.instance.Regist(Property.general_soul, this);
        PlayerManager.instance.Regist(Property.recruitGeneralSize, this);
        GeneralManager.instance.regist(this);
        RequestFactory.SendPlayerRecruitGeneralRequest(5, 0, 255);
    }

    protected override void _OnDisable() {
        // Mirrors the registrations in _OnStart, so no property or general update reaches a
        // disabled view.
        PlayerManager.instance.Unregist(Property.general_soul, this);
        PlayerManager.instance.Unregist(Property.recruitGeneralSize, this);
        GeneralManager.instance.unregist(this);
        base._OnDisable();
    }

    public void OnRecruit(bool isCanRecruit, GeneralResponse general) {
        if (isCanRecruit) {
            RequestWrapper request;
            RequestFactory.GetGeneralsOperation(out request, general.General_id, true);
            QueueCache.instance.sendRequest(request);
        } else
            SceneManager.Instance.AddTips("爵位不够!");
    }

    public void UpdatePlayerProperty(Property p, System.Object value) {
        if (p == Property.general_soul) {
            labelPrestige.text = Convert.ToString(value);
        } else if (p == Property.recruitGeneralSize) {
            maxGeneralSiz = Convert.ToInt32(value);
            labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + Convert.ToString(value);
        }
    }

    public void UpdateItem(IUpdateItem item, UpdateType type) {
        // The arguments are ignored: any general change just recounts owned generals against the
        // stored maximum.
        labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + maxGeneralSiz;
    }

    public void UpdateItemList(List<IUpdateItem> items) {
        labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + maxGeneralSiz;
    }
}
