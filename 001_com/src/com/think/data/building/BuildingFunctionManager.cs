// The game's own building table (missing from the first commit), written from its callers: the
// BuildingItem of each building type, read once from Resources/Config/Building.txt, where a line
// "building type name texture" starts a building and each "function index event notify scene x y z
// width height depth name" line after it adds a button to it (# starts a comment).
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using com.think.data.prefab;

namespace com.think.data.building
{
    public class BuildingFunctionManager
    {
        public static readonly BuildingFunctionManager instance = new BuildingFunctionManager();

        private Dictionary<int, BuildingItem> items;

        /// <summary>The building of that type, or null when the table has none.</summary>
        public BuildingItem GetBuildingItem(int type)
        {
            if (items == null)
            {
                items = new Dictionary<int, BuildingItem>();
                BuildingItem building = null;
                foreach (string[] row in PrefabManager.ReadTable("Config/Building"))
                {
                    if (row[0] == "building")
                    {
                        building = new BuildingItem();
                        building.Type = byte.Parse(row[1]);
                        building.Name = row[2];
                        building.Texture = row[3];
                        items[building.Type] = building;
                    }
                    else if (row[0] == "function" && building != null)
                    {
                        FunctionItem f = new FunctionItem();
                        f.Index = int.Parse(row[1]);
                        f.Event = int.Parse(row[2]);
                        f.Notify = int.Parse(row[3]);
                        f.SceneId = int.Parse(row[4]);
                        f.Position = new Vector3(Number(row[5]), Number(row[6]), Number(row[7]));
                        f.Scale = new Vector3(Number(row[8]), Number(row[9]), Number(row[10]));
                        f.Name = row[11];
                        building.Functions.Add(f);
                    }
                }
            }
            BuildingItem found;
            items.TryGetValue(type, out found);
            return found;
        }

        private static float Number(string s)
        {
            return float.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
