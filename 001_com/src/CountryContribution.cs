using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Contribution ranking list. Rows slide in one at a time from the right every 0.3 seconds.
/// </summary>
public class CountryContribution : MonoBehaviour
{
    public UIGrid grid;
    public UIPanel panelView;

    private List<StandingRankDetailItem> rankDetailList;
    private Color[] rankColors;

    private UnityEngine.Object objRank;
    private com.think.messages.TopTypeResponse topLise;
    private List<StandingRankDetailItem> rankItems;
    private Vector3 v3Init = Vector3.zero;
    /// <summary>
    /// Row height in pixels. Each new row starts this much lower.
    /// </summary>
    float lH = 73;
    Vector3 v3Panel;
    Vector4 v4Panel;
    byte contributionType = 0;


    void Awake()
    {
        v3Panel = panelView.transform.localPosition;
        v4Panel = panelView.clipRange;
        rankColors = new Color[3];
        // Background colours for ranks 1 to 3. Lower ranks keep the prefab colour.
        rankColors[0] = Color_.GetColor(255, 127, 107);
        rankColors[1] = Color_.GetColor(255, 215, 32);
        rankColors[2] = Color_.GetColor(145, 255, 232);
    }

    public com.think.messages.TopTypeResponse TopLise
    {
        set
        {
            // Any earlier list is cleared first, and a ranking of a different type is dropped.
            topLise = value;
            InitView();
            if (topLise.Type == contributionType)
            {
                if (rankItems == null)
                {
                    rankItems = new List<StandingRankDetailItem>();
                }
                if (objRank == null)
                {
                    objRank = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_OFFICER_CONTRIBUTION_ITEM);
                }
                v3Init = Vector3.zero;
                v3Init.x = 550;
                InvokeRepeating("AddContributionItem", 0, 0.3f);
            }
        }
    }

    private void AddContributionItem()
    {
        // The count of rows already added is the next index, so repeated calls move through Top in
        // order and stop at the end.
        int index = rankItems.Count;
        if (index < topLise.Top.Count)
        {
            StandingRankDetailItem srdi = Utils.getInst(grid.gameObject, objRank).GetComponent<StandingRankDetailItem>();
            srdi.Response = topLise.Top[index];
            if (index < 3)
            {
                srdi.BackgroundColor = rankColors[index];
            }
            TweenPosition tp = srdi.gameObject.AddComponent<TweenPosition>();
            tp.from = v3Init;
            tp.to = new Vector3(0, v3Init.y, v3Init.z);
            tp.duration = 0.3f;
            v3Init.y -= lH;

            rankItems.Add(srdi);
        }
        else
        {
            CancelInvoke("AddContributionItem");
        }
    }

    public byte ContributionType
    {
        set
        {
            // Tab 0 becomes type 13 and tab 1 becomes type 14. The request is sent with clan
            // request type 11 or 12 and the flag 1 or 2.
            contributionType = (byte)(13 + value);
            InitView();
            RequestFactory.SendClanRequest((byte)(contributionType - 2), 0, null, null, 0,0,(byte)(value+1));
        }
    }

    private void InitView()
    {
        if (rankItems != null && rankItems.Count > 0)
        {
            for (int i = 0, j = rankItems.Count; i < j; i++)
            {
                Utils.SetActive(rankItems[i].gameObject, false);
                DestroyImmediate(rankItems[i].gameObject);
            }
            rankItems.Clear();
        }
        // Restores the scroll position and clip saved in Awake, so a new list starts at the top.
        panelView.transform.localPosition = v3Panel;
        panelView.clipRange = v4Panel;
        CancelInvoke("AddContributionItem");
    }
}
