/*
 * Drives the trial screen for one general. Assigning Response, including through
 * OnActivateGeneral, rebuilds the current and next stage items, the buttons, the feat cost and a
 * preview of the general. When a general update reports a new stage id for the general shown, the
 * change is animated in timed steps. An effect plays; after 0.8 s the new stage fills the next
 * slot; after 1 s more it tweens into the current slot while the old item is removed; and when the
 * tween ends the view is rebuilt. While this chain runs, tempGeneral is non-null and OnSpurt sends
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.io;
using com.think.data;

public class ShiLianViewScript : SceneViewer, IUpdater, IGeneralUpdater, PlayerPropertyUpdater {
    public UILabel labelGold;
    public GeneralsListScript gls;
    public GameObject GeneralAni, GeneralShiLian;
    public UIButtonEventScript buttonShiLian, buttonUpgrade;
    public UILabel labelShiLianInfo;
    public Transform[] transShiLian;
    public UIButtonEventScript buttonGetFeat;
    public GameObject ShiLianParnt;
    GeneralListItemViewScript selectionGeneral;
    GeneralResponse response;
    public Transform transGeneral;
    public GeneralResponse Response {
        get {
            return response;
        }
        set {
            response = value;
            Init();
        }
    }

    protected override void _OnStart() {
        base._OnStart();
        gls.ParentViewer = this;
        Init();
        PlayerManager.instance.Regist(Property.feat, this);
    }

    protected override void _OnDestroy() {
        base._OnDestroy();
        PlayerManager.instance.Unregist(Property.feat, this);
        unregistUpdateListener();
    }

    /// <summary>
    /// currentS sits at transShiLian[0] and nextS at transShiLian[1]. Both are created lazily and
    /// destroyed when their stage has no troop bonus.
    /// </summary>
    ShiLianItemScript currentS, nextS;
    private void Init() {
        if (response != null) {
            if (response.GeneralPeirasmos != null) {
                // With IsUpgrade true only buttonShiLian shows; otherwise only buttonUpgrade
                // shows.
                Utils.SetActive(buttonShiLian.gameObject, response.GeneralPeirasmos.IsUpgrade);
                Utils.SetActive(buttonUpgrade.gameObject, !response.GeneralPeirasmos.IsUpgrade);
                if (response.GeneralPeirasmos.Add_hp > 0) {
                    if (currentS == null) {
                        currentS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                        currentS.gameObject.transform.localPosition = transShiLian[0].localPosition;
                    }
                    currentS.SetShiLianInfo(response.GeneralPeirasmos.Peirasmos_name, response.GeneralPeirasmos.Add_hp, response.GeneralPeirasmos.Peirasmos_id, true, this);
                } else if (currentS != null) {
                    GameObject.DestroyImmediate(currentS.gameObject);
                    currentS = null;
                }
                if (response.GeneralPeirasmos.Next_add_hp > 0) {
                    if (nextS == null) {
                        nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                        nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
                    }
                    // The next item is given type 9999, so it shows no stage animation.
                    nextS.SetShiLianInfo(response.GeneralPeirasmos.Next_peirasmos_name, response.GeneralPeirasmos.Next_add_hp, 9999, false, this);
                } else {
                    if (nextS != null) {
                        GameObject.DestroyImmediate(nextS.gameObject);
                        nextS = null;
                    }
                    // With no next stage both action buttons are hidden, overriding the choice
                    // made above.
                    Utils.SetActive(buttonShiLian.gameObject, false);
                    Utils.SetActive(buttonUpgrade.gameObject, false);
                }
                labelShiLianInfo.text = System.Convert.ToString(response.GeneralPeirasmos.Consume_feat);
            }
            // The preview is rebuilt only when a different general is shown. For the same general,
            // the existing preview just receives the new response.
            if (selectionGeneral != null && selectionGeneral.Response.General_id != response.General_id) {
                Utils.SetActive(selectionGeneral.gameObject, false);
                GameObject.Destroy(selectionGeneral.gameObject);
                selectionGeneral = null;
            }
            if (selectionGeneral == null) {
                Object inst = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
                GameObject go = Utils.getInst(transGeneral.gameObject, inst);
                selectionGeneral = go.GetComponent<GeneralListItemViewScript>();
                // Its collider is switched off so the preview does not take clicks.
                selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            selectionGeneral.Response = response;
            selectionGeneral.IsActivateLv = true;
            selectionGeneral.IsActivateName = true;
        }
    }

    void OnActivateGeneral(GeneralResponse general) {

        Response = general;
    }

    // 必须实现
    protected override void _OnDisable() {
    }



    public void UpdateItem(IUpdateItem item, UpdateType type) {
        if (item.GetUpdateItemType() == UpdateItemType.general) {
            // Only update and changed events for the general currently shown are handled; other
            // types and other generals are ignored.
            if (type == UpdateType.update || type == UpdateType.changed) {
                GeneralItem g = item as GeneralItem;
                if (response != null && response.General_id == g.Response.General_id) {
                    Utils.SetActive(GeneralAni, g.Response.GeneralPeirasmos.IsUpgrade);
                    Utils.SetActive(GeneralShiLian, !g.Response.GeneralPeirasmos.IsUpgrade);
                    // A new stage id, or a missing current item, starts the animated change. The
                    // same id just refreshes the view at once.
                    if (currentS == null || currentS.ShiLianType != g.Response.GeneralPeirasmos.Peirasmos_id) {
                        tempGeneral = g.Response;
                        // This effect uses prefab index 5, one past the range 0 to 4 that
                        // ShiLianItemScript picks with type % 5.
                        Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM_ANI + 5));
                        Invoke("UpdateGeneralPeirasmon", 0.8f);
                    } else {
                        Response = g.Response;
                    }
                }
            }
        }
    }

    GeneralResponse tempGeneral;
    void UpdateGeneralPeirasmon() {
        // Skips the step if the shown general changed during the 0.8 s delay.
        if (tempGeneral != null && response.General_id == tempGeneral.General_id) {
            if (nextS == null) {
                nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
            }
            // The new stage first appears in the next slot. It keeps its real stage id, so its
            // animation is created.
            nextS.SetShiLianInfo(tempGeneral.GeneralPeirasmos.Peirasmos_name, tempGeneral.GeneralPeirasmos.Add_hp, tempGeneral.GeneralPeirasmos.Peirasmos_id, false, this);
            Invoke("MoveJinJieAni", 1f);
        }
    }
    void MoveJinJieAni() {
        // This check stops a second call from adding another tween to the same item.
        if (nextS.gameObject.GetComponent<TweenPosition>() == null) {
            TweenPosition tw = nextS.gameObject.AddComponent<TweenPosition>();
            tw.from = tw.gameObject.transform.localPosition;
            tw.to = transShiLian[0].localPosition;
            tw.duration = 0.4f;
            tw.eventReceiver = gameObject;
            tw.callWhenFinished = "EndJinJieRemove";
            tw.enabled = true;
            // The old current item is removed 0.05 s after the tween starts, clearing the slot
            // while the new item moves in.
            Invoke("DelOldShiLian", 0.05f);
        }
    }
    void DelOldShiLian(){
        if (currentS != null) {
            GameObject.DestroyImmediate(currentS.gameObject);
            currentS = null;
        }
    }

    void EndJinJieRemove(TweenPosition tw) {
        // Destroying the tween component here lets a later MoveJinJieAni add a fresh one.
        GameObject.DestroyImmediate(tw);
        currentS = nextS;
        nextS = null;
        if (tempGeneral != null) {
            // A fresh next item is built for the following stage. Response then rebuilds the rest,
            // and clearing tempGeneral ends the chain.
            nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
            nextS.name = "nextS";
            nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
            nextS.SetShiLianInfo(tempGeneral.GeneralPeirasmos.Next_peirasmos_name, tempGeneral.GeneralPeirasmos.Next_add_hp, 9999, false, this);
            Response = tempGeneral;
            tempGeneral = null;
        }
    }

    /// <summary>
    /// Unlike UpdateItem, list updates refresh the view at once, without any animation.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items) {
        foreach (IUpdateItem item in items) {

            if (item.GetUpdateItemType() == UpdateItemType.general) {
                GeneralItem g = item as GeneralItem;
                if (response != null && response.General_id == g.Response.General_id) {
                    Response = g.Response;
                }
            }
        }
    }

    private void OnSpurt(int keyEvent) {
        // A keyEvent below 3 attempts the trial. Any other value opens scene 60090, as OnGetFeat
        // does.
        if (keyEvent < 3) {
            if (tempGeneral == null && response != null) {
                int m = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.feat));
                // Enough feat, including an exact match, sends the request for the shown general.
                // Otherwise the get-feat button is highlighted for 5 seconds.
                if (m >= response.GeneralPeirasmos.Consume_feat) {
                    RequestFactory.GetPlayerEmbattleRequest(response.General_id, 0, 2);
                } else {
                    SceneManager.Instance.createHighLight(20130906, buttonGetFeat.transform, 1, 0, 5.0f);
                }
            }
        } else {
            SceneManager.Instance.loadScene(60090);
        }
    }

    public void UpdatePlayerProperty(Property p, object value) {
        if (p == Property.feat) {
            labelGold.text = System.Convert.ToString(value);
        }
    }

    void OnGetFeat() {
        SceneManager.Instance.loadScene(60090);
    }

    internal void RemoveSHiLianAni(bool isCurrent) {
    
    }
}
