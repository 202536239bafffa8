// The game's own SDK operations (missing from the first commit), passed to AndroidGameSdk.login and
// enterUI beside enterUI's literal 201, 202 and 502.
namespace com.think.data.prefab
{
    public enum OpType
    {
        Login = 1,
        Register = 2,
        CreateRole = 203,
        MoreGame = 501
    }
}
