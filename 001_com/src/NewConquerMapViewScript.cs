/*
 * Shows one stronghold of the conquest map: its cities, boss name and icon, up to two resource
 * rewards, and an entry button. Data arrives either through SItem, with a ready StrongholdItem, or
 * through MapId, which looks the item up in WordMap. Both paths place one city prefab per city
 * under the transCity slots and fill the labels, but they decide differently whether the button
 * shows. Each CityInfoScript gets this view as MParnt. CheckCityDetail and OnCloseDetail show and
 * hide a detail panel. OnInputCity closes the view and opens the dungeon for mapId.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.game.map;




public class NewConquerMapViewScript : SceneViewer
{
    public UILabel labelPlayerName;
    public UILabel labelTitle;

    public List<Transform> transCity;

    private List<CityInfoScript> citys;

    public UIButtonEventScript buttonEvent;
    public UITexture spriteBossIcon;

    public GameObject objResourse;

    public GameObject objCityDetail;
    public UILabel labelCityName;
    public UILabel labelCityDetail;
  
    private com.think.game.map.StrongholdItem sItem;
    int mapId;
    public override void OnBack()
    {
        // Removes the highlight that the SItem setter created under buttonLightId.
        SceneManager.Instance.closeHightLight(buttonLightId);
        base.OnBack();
    }

    /// <summary>
    /// The current time is masked to its low 32 bits and cast to int. Values with the top bit set
    /// become negative, for example 0x80000001 gives -2147483647.
    /// </summary>
    int buttonLightId = (int)(Utils.getCurrentTime() & 0xFFFFFFFF);
    public com.think.game.map.StrongholdItem SItem
    {
        set
        {
            sItem = value;
            if (sItem != null)
            {
                mapId = sItem.MapId;
                labelTitle.text = sItem.StrongholdName;
                if (citys == null)
                {
                    citys = new List<CityInfoScript>();
                }
                // One city per slot, so transCity needs at least as many entries as Citys.
                for (int pt = 0; pt < sItem.Citys.Count; ++pt)
                {
                    // The adviser prefab is used when the city has a GeneralAdviser; otherwise the
                    // general prefab is used.
                    GameObject o1 = Utils.getInst(transCity[pt].gameObject, PrefabComponentManager.instance.GetPrefabComponent((sItem.Citys[pt].GeneralAdviser == null) ? Param.CONQUER_CITY_GENERAL : Param.CONQUER_CITY_ADVISER));
                    CityInfoScript v = o1.GetComponent<CityInfoScript>();
                    v.CItem = sItem.Citys[pt];
                    v.MParnt = this;
                    // The citys list is never cleared, so setting data twice keeps the earlier
                    // entries as well.
                    citys.Add(v);
                }

                labelTitle.text = sItem.StrongholdName;
                labelPlayerName.text = sItem.BossName;
                Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
                m.mainTexture = Utils.LoadTextureAsResource("Look/" + sItem.BossIcon);
                spriteBossIcon.material = m;

                if (sItem.ResourcesItems.Count > 0)
                {
                    Utils.SetActive(objResourse, true);
                    // The first resource fills objResourse itself. The second fills a copy under
                    // the same parent, and the two are stacked at y 125 and y 80.
                    objResourse = GetResour(objResourse, sItem.ResourcesItems[0]);
                    GameObject tempResoure = null;
                    if (sItem.ResourcesItems.Count > 1)
                    {
                        tempResoure = GetResour(Utils.getInst(objResourse.transform.parent.gameObject, objResourse, objResourse.transform), sItem.ResourcesItems[1]);
                        objResourse.transform.localPosition = new Vector3(0, 125f, 0);
                        tempResoure.transform.localPosition = new Vector3(0, 80f, 0);
                    }

                }
                object o = PlayerManager.instance.GetProperty(Property.map_id);
                // The button shows, with a highlight, only when mapId is at most the player's
                // map_id. Convert.ToInt32(null) gives 0, so with no value only ids of 0 or less
                // pass.
                if (mapId <= Convert.ToInt32(o))
                {
                    Utils.SetActive(buttonEvent.gameObject, true);
                    SceneManager.Instance.createHighLight(buttonLightId, buttonEvent.transform, 1, 1, 0f);
                }
                else
                {
                    Utils.SetActive(buttonEvent.gameObject, false);
                }
            }
        }
    }

    public int MapId
    {
        set
        {
            mapId = value;
            com.think.game.map.StrongholdItem sItem = com.think.game.map.WordMap.instance.GetStrongholdItem(mapId);
            if (sItem != null)
            {
                labelTitle.text = sItem.StrongholdName;
                if (citys == null)
                {
                    citys = new List<CityInfoScript>();
                }
                for (int pt = 0; pt < sItem.Citys.Count; ++pt)
                {
                    GameObject o1 = Utils.getInst(transCity[pt].gameObject, PrefabComponentManager.instance.GetPrefabComponent((sItem.Citys[pt].GeneralAdviser == null) ? Param.CONQUER_CITY_GENERAL : Param.CONQUER_CITY_ADVISER));
                    CityInfoScript v = o1.GetComponent<CityInfoScript>();
                    v.CItem = sItem.Citys[pt];
                    v.MParnt = this;
                    citys.Add(v);
                }

                // This path overwrites the stronghold name with the one-based region name: map 1
                // reads element 0.
                labelTitle.text = Param.countyIntroduceName[(mapId) - 1];
                labelPlayerName.text = sItem.BossName;
                Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
                m.mainTexture = Utils.LoadTextureAsResource("Look/" + sItem.BossIcon);
                spriteBossIcon.material = m;

                if (sItem.ResourcesItems.Count > 0)
                {
                    Utils.SetActive(objResourse, true);
                    objResourse = GetResour(objResourse, sItem.ResourcesItems[0]);
                    GameObject tempResoure = null;
                    if (sItem.ResourcesItems.Count > 1)
                    {
                        tempResoure = GetResour(Utils.getInst(objResourse.transform.parent.gameObject, objResourse, objResourse.transform), sItem.ResourcesItems[1]);
                        objResourse.transform.localPosition = new Vector3(0, 125f, 0);
                        tempResoure.transform.localPosition = new Vector3(0, 80f, 0);
                    }

                }
            }
            // The button shows for maps up to one past the player's current map; for example,
            // current map 4 allows maps 1 to 5. This runs even when no stronghold was found.
            Utils.SetActive(buttonEvent.gameObject, (mapId <= PlayerManager.instance.WorldCurrentMapId + 1));
        }
    }

    /// <summary>
    /// Builds the label as name + "+" + formatted count when the count parses and is above 1; a
    /// count of 1 or less shows the name alone. A count that does not parse is appended unchanged,
    /// with no "+".
    /// </summary>
    private GameObject GetResour(GameObject o, com.think.game.map.ResourcesItem rI)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(rI.ResourcesName);
        try
        {
            int value = int.Parse(rI.ResourcesNum);
            if (value > 1)
            {
                sb.Append("+");
                sb.Append(PriceEndTips(value));
            }

        }
        catch (Exception)
        {
            sb.Append(rI.ResourcesNum);
        }
        o.GetComponentInChildren<UILabel>().text = sb.ToString();
        o.GetComponentInChildren<UISprite>().spriteName = rI.ResourcesIcon;
        return o;

    }

    internal void CheckCityDetail(string cityName, string cityDetailInfo)
    {
        Utils.SetActive(objCityDetail, true);
        labelCityDetail.text = cityDetailInfo;
        labelCityName.text = cityName;
    }

    private void OnCloseDetail()
    {
        Utils.SetActive(objCityDetail, false);
    }

    private void OnInputCity()
    {
        OnBack();
        if (GameCache.IsNewDungeon)
        {
            SceneManager.Instance.loadScene<DungeonMapViewScript>(60220).MapId = mapId;
        }
        else
        {
            RequestFactory.sendDungeonRequest(0, mapId, 0, 0, false, 0);
        }
    }

    /// <summary>
    /// Values below 10000 stay plain. From 10000 up, the value splits into units of 10,000; from
    /// 100,000,000 up, into units of 100,000,000 with the rest shown in units of 10,000, and any
    /// part below 10,000 is dropped. For example: 9999 → "9999"; 25000 → "2", the 10,000-unit
    /// character, then "5000"; 30000 → "3" and that character; 250000000 → "2", the
    /// 100,000,000-unit character, "5000" and the 10,000-unit character.
    /// </summary>
    private string PriceEndTips(int m_value)
    {
        string temper = string.Empty;
        if (m_value < 10000)
        {
            temper = m_value.ToString();

        }
        if (m_value >= 10000 && m_value < 100000000)
        {
            int minusValue = m_value / 10000;
            int mod_value = (m_value % 10000);
            if (mod_value != 0)
            {
                temper = minusValue + "万" + mod_value;
            }
            else
            {
                temper = minusValue + "万";
            }
        }
        else if (m_value >= 100000000)
        {
            int minusValue = m_value / 100000000;
            int mod_value = (m_value % 100000000) / 10000;
            if (mod_value != 0)
            {
                temper = minusValue + "亿" + mod_value + "万";
            }
            else
            {
                temper = minusValue + "亿";
            }
        }
        return temper;
    }
}
