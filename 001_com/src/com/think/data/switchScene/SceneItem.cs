// The game's own per-scene header entry (missing from the first commit), written from its callers:
// title, help text and the navigation tabs FrameWorkViewScript shows.
using System.Collections.Generic;

namespace com.think.data.switchScene
{
    public class SceneItem
    {
        public int SceneId;
        public string Title;
        public string Help;
        public bool IsHelp;
        public List<NaviPaneItem> NaviPaneItems;
    }
}
