/*
 * Loads dungeon point data from a JSON text file on first use and serves it by dungeonMapId.
 * EventManager is a lazy singleton: GetPointItemById and GetDiceIcon both call LoadPoints until a
 * load succeeds, then read the cached dictionary and icon list. Most values in the file are
 * comma-separated strings that are split into arrays on PointGeneralItem. Tag holds the file name
 * and the JSON keys.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace com.think.scene.dungeonMap
{
	/// <summary>
	/// JSON key names and the file name used by LoadPoints.
	/// </summary>
	internal class Tag
	{
        public const string JSON_FILE_NAME_EVENT = "pointEvent";
        public const string PREFAB = "event";

        public const string diceIcon = "diceIcon";
		public const string eventItem = "eventItem";

        public const string dungeonMapId = "dungeonMapId";
		public const string pointName = "pointName";
		public const string pointType = "pointType";
        public const string generalIcon = "generalIcon";
        public const string generalName = "generalName";
        public const string pointBackgroundName = "pointBackgroundName";
    }

    public class EventManager
    {
        public static readonly EventManager instance = new EventManager();

        private string[] eventResourseList;

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public PointGeneralItem GetPointItemById(int dungeonMapId)
        {
            if (!isLoad)
                LoadPoints();
            if (points.ContainsKey(dungeonMapId))
                return points[dungeonMapId];
            return null;
        }

        /// <summary>
        /// Null until a load succeeds.
        /// </summary>
        public string[] GetDiceIcon
        {
            get
            {
                if (!isLoad)
                    LoadPoints();
                return eventResourseList;
            }
        }

        /// <summary>
        /// Set only after a non-empty text is parsed; an empty or missing text leaves it false, so
        /// each later call tries to load again.
        /// </summary>
        private bool isLoad;
        private Dictionary<int, PointGeneralItem> points = new Dictionary<int, PointGeneralItem>();

        private EventManager() { }

        private void LoadPoints()
        {
            String jsonStr = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_EVENT);
            if (!String.IsNullOrEmpty(jsonStr))
            {
                JsonData data = JsonMapper.ToObject(jsonStr);

                char splitStr = ',';
                String diceIcon = data[Tag.diceIcon].ToString();
                // Trim affects only the ends of the whole string: " a,b " gives ["a","b"], while
                // "a, b" keeps the space in " b".
                eventResourseList = diceIcon.Trim().Split(splitStr);

                JsonData itemsData = data[Tag.eventItem];
                JsonData itemData;
                for (int i = 0, count = itemsData.Count; i < count; i++)
                {
                    itemData = itemsData[i];
                    PointGeneralItem pi = new PointGeneralItem();
                    // int.Parse throws on a non-numeric id.
                    pi.DungeonMapId = int.Parse(itemData[Tag.dungeonMapId].ToString());
                    String pname = itemData[Tag.pointName].ToString();
                    pi.PointName = pname.Trim().Split(splitStr);
                    String pvent = itemData[Tag.pointType].ToString();
                    String[] vStrs = pvent.Trim().Split(splitStr);
                    int vl = vStrs.Length;
                    int[] vent = new int[vl];
                    // Every pointType entry must parse as an integer; "1,0,2" gives [1,0,2].
                    for (int j = 0; j < vStrs.Length; j++)
                    {
                        vent[j] = int.Parse(vStrs[j]);
                    }
                    pi.PointEvent = vent;
                    // Optional keys; when a key is absent the property stays null.
                    if (itemData.Keys.Contains(Tag.generalIcon))
                    {
                        JsonData geneIcon = itemData[Tag.generalIcon];
                        if (geneIcon != null)
                        {
                            String ggIcon = geneIcon.ToString();
                            pi.GeneralIcon = ggIcon.Trim().Split(splitStr);
                        }
                    }
                    if (itemData.Keys.Contains(Tag.generalName))
                    {
                        JsonData geneName = itemData[Tag.generalName];
                        if (geneName != null)
                        {
                            String gName = geneName.ToString();
                            pi.GeneralName = gName.Trim().Split(splitStr);
                        }
                    }
                    if (itemData.Keys.Contains(Tag.pointBackgroundName))
                    {
                        JsonData bgData = itemData[Tag.pointBackgroundName];
                        if (bgData != null)
                        {
                            String bgName = bgData.ToString();
                            pi.PointBackgroundName = bgName.Trim().Split(splitStr);
                        }
                    }
                    // Dictionary.Add throws on a duplicate dungeonMapId, so ids must be unique in
                    // the file.
                    points.Add(pi.DungeonMapId, pi);
                }
                // The parsed tree is dropped once its values are copied into points.
                data.Clear();
                data = null;
                isLoad = true;
            }
        }
    }

    /// <summary>
    /// Values of one eventItem entry, each list split on commas.
    /// </summary>
    public class PointGeneralItem
    {
        public String[] PointName { get; set; }
        public int[] PointEvent { get; set; }
        public int DungeonMapId { get; set; }
        public String[] GeneralIcon { get; set; }
        public String[] GeneralName { get; set; }
        public String[] PointBackgroundName { get; set; }
    }
}
