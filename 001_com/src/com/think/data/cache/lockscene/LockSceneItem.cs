// The game's own lock-screen request (missing from the first commit), written from its callers: what
// LoadingViewScript shows (Style picks the loading prefab), the scene to load behind it (0: none),
// the request it waits for (0: none), its text and, for a plain lock, how long it stays at most.
namespace com.think.data.cache.lockscene
{
    public class LockSceneItem
    {
        /// <summary>Styles with their own loading prefab; any other style (1, the plain lock) shows
        /// PrefabComponentConst.PREFAB_LOCKSCENE_REFRESH_ID.</summary>
        public enum styleType : byte
        {
            STYLE_SCENE = UI_Lock_Type.type_ui,
            STYLE_WORLD_MAP = UI_Lock_Type.type_worldmap,
            /// <summary>Back from a fight (the scripts' literal 8): LoadingBackViewer.</summary>
            STYLE_CAMP_WEEK = 8,
            /// <summary>Into a fight: LoadingFightViewer.</summary>
            STYLE_CAMP_BATTE = 9,
            /// <summary>Into a fight with strategies: LoadingFightJunCheViewer.</summary>
            STYLE_CAMP_WAR = 10
        }

        public int SceneId;
        public byte Style;
        public int Request;
        public string Text;
        public float MinTime = 5;
    }
}
