// The game's own scene table row (missing from the first commit), written from its callers: a scene
// id and the Resources path of its prefab (see PrefabManager).
namespace com.think.data.prefab
{
    public class ConfigItem
    {
        public int Id;
        public string Path;
    }
}
