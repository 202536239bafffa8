// The game's own scene header table (missing from the first commit), written from its callers:
// SceneItem by scene id, read (LitJson) from Resources/Config/SceneSwitch.json, a list of SceneItem
// objects; without that file no scene has a header entry.
using System.Collections.Generic;
using UnityEngine;

namespace com.think.data.switchScene
{
    public class SceneSwitchManager
    {
        public static readonly SceneSwitchManager instance = new SceneSwitchManager();

        private Dictionary<int, SceneItem> items;

        /// <summary>The scene's entry, or null when the table has none.</summary>
        public SceneItem GetSceneItem(int sceneId)
        {
            if (items == null)
            {
                items = new Dictionary<int, SceneItem>();
                TextAsset text = Resources.Load("Config/SceneSwitch", typeof(TextAsset)) as TextAsset;
                if (text != null)
                {
                    foreach (SceneItem item in LitJson.JsonMapper.ToObject<List<SceneItem>>(text.text))
                    {
                        items[item.SceneId] = item;
                    }
                }
            }
            SceneItem found;
            items.TryGetValue(sceneId, out found);
            return found;
        }
    }
}
