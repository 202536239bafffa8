/*
 * Lazily loaded lookup of strongholds by map id, built from the "wordMap" text the first time
 * GetStrongholdItem is called. LoadMap walks the "StrongholdItem" array and turns each entry into
 * a StrongholdItem with an optional resource list and a list of cities. It stores each one in Maps
 * under its mapId. TagWord holds the JSON key names; the holder classes keep their values as
 * strings, except the map id and boss icon.
 */
using System.Collections.Generic;
using LitJson;
using System;

using com.think.game.map;


namespace com.think.game.map
{
    /// <summary>
    /// JSON key names for LoadMap; resources and citys each wrap their entries in an item array.
    /// </summary>
    internal class TagWord
    {
        public const string JSON_FILE_MAP_NAME = "wordMap";
        public const string MAP_PREFAB = "StrongholdItem";
        public const string MAP_ID = "mapId";
        public const string StrongholdName = "strongholdName";
        public const string BossName = "bossName";
        public const string BossIcon = "bossIcon";

        public const string Resources = "resources";
        public const string Item = "item";
        public const string Resources_ICON = "icon";
        public const string Resources_Name = "name";
        public const string Resources_Num = "num";
        public const string Citys = "citys";
        public const string CITY_Name = "cityName";
        public const string City_BossName = "cityBossName";
        public const string City_BossIcon = "cityBossIcon";
        public const string City_Event = "cityEvent";
        public const string City_Detail = "cityDetail";
        public const string GeneralAdviser = "generalAdviser";
    }

    //添加数据存储
    public class WordMap
    {
        //存储关卡
        public Dictionary<int, StrongholdItem> Maps = new Dictionary<int, StrongholdItem>();
        /// <summary>
        /// Set only after a successful parse. While it is false, each GetStrongholdItem call tries
        /// LoadMap again, and anyone reading Maps directly finds it empty.
        /// </summary>
        private bool isLoadMap = false;

        private WordMap() { }
        public static readonly WordMap instance = new WordMap();

        /// <summary>
        /// Returns null for an id that isn't in the data, including when the text could not be
        /// loaded.
        /// </summary>
        public StrongholdItem GetStrongholdItem(int mapId)
        {
            if (!isLoadMap)
                LoadMap();
            if (Maps.ContainsKey(mapId))
                return Maps[mapId];
            else
                return null;
        }

        //装载关卡信息
        private void LoadMap()
        {
            // Missing or empty text leaves isLoadMap false and Maps untouched.
            string fileSource = SceneManager.Instance.versionController.loadText(TagWord.JSON_FILE_MAP_NAME);
            if (!string.IsNullOrEmpty(fileSource))
            {
                JsonData fileJson = JsonMapper.ToObject(fileSource);
                JsonData mapNode = fileJson[TagWord.MAP_PREFAB];
                for (int i = 0, iMax = mapNode.Count; i < iMax; i++)
                {
                    StrongholdItem stroItem = new StrongholdItem();
                    JsonData stroJson = mapNode[i];
                    // mapId and bossIcon go through Convert.ToInt32 on their string form, so a
                    // non-numeric value throws a FormatException.
                    int mapid = System.Convert.ToInt32(stroJson[TagWord.MAP_ID].ToString());
                    String strongholdname = stroJson[TagWord.StrongholdName].ToString();
                    String bossname = stroJson[TagWord.BossName].ToString();
                    int bossicon = System.Convert.ToInt32(stroJson[TagWord.BossIcon].ToString());
                    stroItem.MapId = mapid;
                    stroItem.StrongholdName = strongholdname;
                    stroItem.BossName = bossname;
                    stroItem.BossIcon = bossicon;
                    int ResourceItemCount = 0;
                    // Resources are optional: without the key, or with an empty item array,
                    // ResourcesItems stays null.
                    if (stroJson.Keys.Contains(TagWord.Resources))
                    {
                        JsonData resourceItemJson = stroJson[TagWord.Resources][TagWord.Item];
                        ResourceItemCount = resourceItemJson.Count;
                        if (ResourceItemCount > 0)
                        {
                            // Capacity is preset to the entry count; icon, name and num are all
                            // kept as strings.
                            List<ResourcesItem> Resources_item = new List<ResourcesItem>(ResourceItemCount);
                            for (int j = 0; j < ResourceItemCount; j++)
                            {
                                JsonData item = resourceItemJson[j];
                                ResourcesItem t_item = new ResourcesItem();
                                t_item.ResourcesIcon = item[TagWord.Resources_ICON].ToString();
                                t_item.ResourcesName = item[TagWord.Resources_Name].ToString();
                                t_item.ResourcesNum = item[TagWord.Resources_Num].ToString();
                                Resources_item.Add(t_item);
                            }
                            stroItem.ResourcesItems = Resources_item;
                        }
                    }
                    // Citys has no presence check, unlike resources; an empty item array leaves
                    // Citys null.
                    JsonData cityItemJson = stroJson[TagWord.Citys][TagWord.Item];
                    ResourceItemCount = cityItemJson.Count;
                    if (ResourceItemCount > 0)
                    {
                        List<CityItem> Citys_item = new List<CityItem>(ResourceItemCount);
                        for (int j = 0; j < ResourceItemCount; j++)
                        {
                            //容器
                            JsonData item = cityItemJson[j];

                            //对象
                            CityItem citem = new CityItem();
                            citem.CityName = item[TagWord.CITY_Name].ToString();
                            citem.CityBossName = item[TagWord.City_BossName].ToString();
                            citem.CityBossIcon = item[TagWord.City_BossIcon].ToString();
                            citem.CityEvent = item[TagWord.City_Event].ToString();
                            citem.CityDetail = item[TagWord.City_Detail].ToString();

                            // generalAdviser is optional and stays null when absent.
                            if (item.Keys.Contains(TagWord.GeneralAdviser))
                            {
                                citem.GeneralAdviser = item[TagWord.GeneralAdviser].ToString();
                            }

                            //添加
                            Citys_item.Add(citem);

                            

                        }
                        stroItem.Citys = Citys_item;

                    }

                    // Dictionary.Add throws an ArgumentException on a repeated mapId, which stops
                    // the load before isLoadMap is set.
                    Maps.Add(mapid, stroItem);

                }
                isLoadMap = true;
            }
        }
    }

    /// <summary>
    /// One stronghold with its boss and the resource and city lists from LoadMap; either list may
    /// be null.
    /// </summary>
    public class StrongholdItem
    {
        public int MapId { get; set; }
        public string StrongholdName { set; get; }
        public int BossIcon { set; get; }
        public string BossName { get; set; }
        public List<ResourcesItem> ResourcesItems { get; set; }
        public List<CityItem> Citys { get; set; }
    }

    /// <summary>
    /// A resource line: icon, name and count, all as text.
    /// </summary>
    public class ResourcesItem
    {
        public string ResourcesName { get; set; }
        public string ResourcesIcon { set; get; }
        public string ResourcesNum { set; get; }
    }

    /// <summary>
    /// A city entry; LoadMap requires every field except GeneralAdviser.
    /// </summary>
    public class CityItem
    {
        public string CityName { set; get; }
        public string CityBossName { set; get; }
        public string GeneralAdviser { set; get; }
        public string CityBossIcon { set; get; }
        public string CityEvent { set; get; }
        public string CityDetail { set; get; }
    }
}
