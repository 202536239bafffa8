/*
 * Builds one group of recruitable generals on the recruit screen. Assigning Generals destroys the
 * item views made earlier and instantiates a RecruitItemViewScript for each entry under the table,
 * marking which generals are already owned and which the player's level allows. IsCanRecruit
 * switches the group title between two texts and colours, and shows the price tip when recruiting
 * is blocked. The viewer property must be set before OnOpenTips runs, because that method searches
 * the viewer's children.
 */
using UnityEngine;
using com.think.data;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.cache.general;
using System;
using System.Collections.Generic;

public class RecruitListViewScript : MonoBehaviour {

    public RecruitViewScript viewer { get; set; }
    public UILabel labelTitle;
    private bool isCanRecruit;
    public UILabel labelTip;
    private List<RecruitItemViewScript> generalList;
    public bool IsCanRecruit {
        get {
            return isCanRecruit;
        }
        set {
            isCanRecruit = value;
            if (isCanRecruit) {
                labelTitle.text = "可招募武将";
                labelTitle.color = new Color(0.776f, 0.772f, 0.533f);
            } else {
                labelTitle.text = "爵位不够";
                labelTitle.color = new Color(1, 0, 0);
                Utils.SetActive(labelTip.gameObject, true);
            }
        }
    }
    public UITable grid;
    private List<GeneralResponse> genreals;
    public List<GeneralResponse> Generals {
        get {
            return genreals;
        }
        set {
            genreals = value;
            InstGeneralRecruitItem(genreals);
        }
    }

    /// <summary>
    /// Only acts when recruiting is blocked: the help button of the FrameWorkViewScript under the
    /// viewer gets FunctionNotify state 3 for 2 seconds, and nothing happens if no such child
    /// exists.
    /// </summary>
    private void OnOpenTips() {
        if (!isCanRecruit) {
            FrameWorkViewScript egg = viewer.gameObject.GetComponentInChildren<FrameWorkViewScript>();
            if (egg) {
                egg.btnHelp.gameObject.GetComponentInChildren<FunctionNotify>().SetState(3, 2.0f);
            }
        }
    }

    private void InstGeneralRecruitItem(List<GeneralResponse> generals) {

        // Old item objects are destroyed first so that repeated assignments do not stack items in
        // the table.
        if (generalList != null) {
            foreach (RecruitItemViewScript rv in generalList) {
                DestroyImmediate(rv.gameObject);
            }
            generalList.Clear();
        } else {
            generalList = new List<RecruitItemViewScript>();
        }

        // The list must hold at least one entry, because labelTip takes its price from the first
        // general only. exchangePrice2 is preferred when positive; with exchangePrice2 0 and
        // exchangePrice 300, the label shows 300 with the second suffix.
        int exchangePrice = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(generals[0], GeneralAttributeType.exchangePrice));
        int exchangePrice2 = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(generals[0], GeneralAttributeType.exchangePrice2));
        labelTip.text = exchangePrice2 > 0 ? exchangePrice2 + "锦册" : exchangePrice + "将魂";
        int playerLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        List<GeneralResponse> generals2 = GeneralManager.instance.GeneralList;
        int generals2Size = generals2 == null ? 0 : generals2.Count;
        for (int i = 0, n = generals.Count; i < n; i++) {
            // The item prefab is picked by adding General_type to a base key, so each general type
            // has its own prefab.
            UnityEngine.Object inst = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_Recruit_LIST_ITEM_TRAIT1 + generals[i].General_type);
            GameObject go = Utils.getInst(grid.gameObject, inst);
            RecruitItemViewScript mi = go.GetComponent<RecruitItemViewScript>();
            mi.Response = generals[i];

            // A match marks the item as already recruited and is removed from generals2. The bound
            // is refreshed so later searches are shorter and j stays in range.
            for (int j = 0; j < generals2Size; j++) {
                if (generals2[j].General_id == generals[i].General_id) {
                    mi.IsHasRecruit = true;
                    generals2.RemoveAt(j);
                    generals2Size = generals2.Count;
                    break;
                }
            }
            mi.IsCanRecruit = playerLevel >= generals[i].Level;
            FunctionNotify fn = mi.gameObject.GetComponentInChildren<FunctionNotify>();
            // The notification id is the general id offset by 80000000, e.g. id 15 gives 80000015.
            fn.FunctionId = 80000000 + generals[i].General_id;
            generalList.Add(mi);
        }
        grid.Reposition();
    }

    /// <summary>
    /// 取出指定项
    /// </summary>
    /// <param name="item">需要取出的项</param>
    public void Remove(GeneralResponse item) {
        // Breaking right after Remove keeps this loop valid, because the enumerator cannot
        // continue over a changed list. An unknown id leaves the list unchanged.
        foreach (RecruitItemViewScript rv in generalList) {
            if (rv.Response.General_id == item.General_id) {
                DestroyImmediate(rv.gameObject);
                generalList.Remove(rv);
                break;
            }
        }
        grid.Reposition();
    }

    public void Add(GeneralResponse item) {
    }
}
