// The game's own scene-manager interface (missing from the first commit), written from its callers:
// the loading flag that dialogs and taps check, reached through ISceneManager.Instance.
// LoadingViewScript names the interface without importing com.think.manager, hence the alias.
global using ISceneManager = com.think.manager.ISceneManager;

namespace com.think.manager
{
    public interface ISceneManager
    {
        bool IsLoading { get; set; }

        static ISceneManager Instance { get { return global::SceneManager.Instance; } }
    }
}
