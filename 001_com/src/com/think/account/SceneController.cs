// The game's own list of engine scenes (missing from the first commit), written from its caller:
// LogoView loads the login scene by its index in the build's scene list (Splash 0, Sync 1, Game 2).
namespace com.think.account
{
    public class SceneController
    {
        public enum SceneId
        {
            LOGIN_SCENE = 2
        }
    }
}
