// The game's own component table (missing from the first commit), written from its callers: each
// component id, the Resources path of its prefab and its Keep value, read from
// Resources/Config/Component.txt (lines "id path [keep]", keep 0 when left out).
// NewGeneralAttribute names the class without importing com.think.data.prefab, hence the alias.
global using PrefabComponentManager = com.think.data.prefab.PrefabComponentManager;
using System.Collections.Generic;
using UnityEngine;

namespace com.think.data.prefab
{
    public class PrefabComponentManager
    {
        public static readonly PrefabComponentManager instance = new PrefabComponentManager();

        public class ComponentConfigItem
        {
            public int Id;
            public string Path;
            /// <summary>1: a SceneViewer keeps the component for reuse; the fight effects read it as
            /// their anchor.</summary>
            public byte Keep;
        }

        private Dictionary<int, ComponentConfigItem> items;

        public ComponentConfigItem GetPrefabComponentConfig(int id)
        {
            if (items == null)
            {
                items = new Dictionary<int, ComponentConfigItem>();
                foreach (string[] row in PrefabManager.ReadTable("Config/Component"))
                {
                    ComponentConfigItem item = new ComponentConfigItem();
                    item.Id = int.Parse(row[0]);
                    item.Path = row[1];
                    item.Keep = row.Length > 2 ? byte.Parse(row[2]) : (byte)0;
                    items[item.Id] = item;
                }
            }
            ComponentConfigItem found;
            items.TryGetValue(id, out found);
            return found;
        }

        /// <summary>The component's prefab, or null for an unknown id.</summary>
        public Object GetPrefabComponent(int id)
        {
            ComponentConfigItem item = GetPrefabComponentConfig(id);
            return item == null ? null : Resources.Load(item.Path);
        }
    }
}
