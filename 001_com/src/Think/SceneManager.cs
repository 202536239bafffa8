// One script names the scene manager as Think.SceneManager; it is the global SceneManager, reached
// here through the same Instance.
namespace Think
{
    public static class SceneManager
    {
        public static global::SceneManager Instance { get { return global::SceneManager.Instance; } }
    }
}
