/*
 * Lays out trophy entries in up to three rows of three slots, one row per run of consecutive
 * entries with the same activity. Assigning TrophyList places the entries through Init, which
 * instantiates a list item prefab in each used slot.
 */
using com.think.data.prefab;
using com.think.messages;
using System.Collections.Generic;
using Think;
using UnityEngine;

public class BattleCrossFightLogViewScript : SceneViewer
{
    public GameObject[] tabelNode;
    public UILabel[] lableNoCup;
    public GameObject[] items;

    BattleCrossFightLogListScript battleCrossFightLogList;
    List<NewCrossServerKingsTrophyResponse> trophyList;
    public List<NewCrossServerKingsTrophyResponse> TrophyList
    {
        set
        {
            trophyList = value;
            Init();
        }
    }

    void Init()
    {
        int number = 0;
        // An empty or missing list has nothing to show.
        if (trophyList == null || trophyList.Count == 0)
            return;
        string title = trophyList[0].Activity_num;
        int start = 0;
        // The row count comes from the entry total: up to 3 gives 1 row, up to 6 gives 2, and up
        // to 9 gives 3. More than 9 leaves number at 0, so no row is filled.
        if (trophyList.Count <= 3)
        {
            number = 1;
        }
        else if (trophyList.Count <= 6)
        {
            number = 2;
        }
        else if (trophyList.Count <= 9)
        {
            number = 3;
        }
        // Example: A, A, B, B, B gives 2 rows. Row 0 takes both A entries and stops at the first B
        // with start at 2, and row 1 takes the three B entries.
        for (int j = 0; j < number; j++)
        {
            if (trophyList != null)
            {
                if (start >= trophyList.Count)
                    break;
                title = trophyList[start].Activity_num;
                int slot = 0;
                items[j].SetActive(true);
                for (int i = start; i < trophyList.Count && slot < 3; i++)
                {
                    // Only entries whose activity matches this group's title are placed.
                    if (title != trophyList[i].Activity_num)
                        break;
                    title = trophyList[i].Activity_num;
                    items[j].transform.GetChild(0).GetComponent<UILabel>().text = trophyList[i].Activity_num;

                    // The slot index j * 3 + slot stays within this group's three slots.
                    battleCrossFightLogList = Utils.getInst(tabelNode[j * 3 + slot].gameObject,
                        PrefabComponentManager.instance.GetPrefabComponent(72053)).GetComponent<BattleCrossFightLogListScript>();

                    battleCrossFightLogList.Response = trophyList[i];
                    slot++;
                    start = i + 1;
                }
                // Each filled row hides its no-cup label.
                lableNoCup[j].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the base OnBack rather than overriding it, and only forwards to it.
    /// </summary>
    void OnBack()
    {
        base.OnBack();
    }

    void OnWarList()
    {
        OnBack();
    }
}
