// The game's own scene table (missing from the first commit), written from its callers: each scene id
// and its prefab path, read from Resources/Config/Scene.txt (lines "id path"; # starts a comment).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.think.data.prefab
{
    public class PrefabManager
    {
        public static readonly PrefabManager instance = new PrefabManager();

        private Dictionary<int, ConfigItem> items;

        public ConfigItem GetSceneConfigItem(int id)
        {
            if (items == null)
            {
                items = new Dictionary<int, ConfigItem>();
                foreach (string[] row in ReadTable("Config/Scene"))
                {
                    ConfigItem item = new ConfigItem();
                    item.Id = int.Parse(row[0]);
                    item.Path = row[1];
                    items[item.Id] = item;
                }
            }
            ConfigItem found;
            items.TryGetValue(id, out found);
            return found;
        }

        /// <summary>The rows of a text table under Resources: # starts a comment, blank lines are
        /// skipped, fields are split on spaces or tabs.</summary>
        public static List<string[]> ReadTable(string path)
        {
            List<string[]> rows = new List<string[]>();
            TextAsset text = Resources.Load(path, typeof(TextAsset)) as TextAsset;
            if (text == null)
            {
                Debug.LogError("missing table " + path);
                return rows;
            }
            foreach (string line in text.text.Split('\n'))
            {
                int comment = line.IndexOf('#');
                string l = (comment >= 0 ? line.Substring(0, comment) : line).Trim();
                if (l.Length > 0)
                {
                    rows.Add(l.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            return rows;
        }
    }
}
