// The game's own navigation-tab entry of a scene (missing from the first commit), written from its
// callers: FrameWorkViewScript shows one tab per item; a tab's Switch scene (50000 and up) replaces the
// current one.
namespace com.think.data.switchScene
{
    public class NaviPaneItem
    {
        public string Name;
        public bool Selection;
        public int FunctionId;
        public int Switch;
        public int Event;
    }
}
