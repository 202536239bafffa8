// Stand-in for the host app's Java class com.think.game.sdk.SdkRoot, reached through AndroidJavaClass:
// the manifest settings GameInfo reads (publisher 1, client type 11, no SDK, normal account login)
// and the version name.
using System.Collections.Generic;

namespace com.think.game.sdk
{
    public static class SdkRoot
    {
        internal const string VersionName = "2.3.2";

        // GameInfo drops the first character of publisher, clientType and sdkType. thinkConfig:
        // loginType 1 (normal account login), payType 10, loginRequestType 0, then six flags, all off;
        // the environment variable THINK_CONFIG gives another (e.g. 3-10-0-0-0-0-0-0-0: login type 3).
        static readonly Dictionary<string, string> metaData = new Dictionary<string, string>
        {
            { "publisher", "_1" },
            { "clientType", "_11" },
            { "sdkType", "_0" },
            { "thinkConfig", System.Environment.GetEnvironmentVariable("THINK_CONFIG") ?? "1-10-0-0-0-0-0-0-0" },
        };

        public static string getMetaData(string key)
        {
            string value;
            return metaData.TryGetValue(key, out value) ? value : null;
        }

        public static string getVersionName(string key)
        {
            return VersionName;
        }

        // The calls AndroidGameSdk makes. There is no SDK account or screen here: login and enterUI
        // are taken and answered by nothing, as on a device without the SDK.
        public static void login() { Log("login"); }
        public static void login(int opType) { Log("login " + opType); }
        public static void enterUI(int type) { Log("enterUI " + type); }
        public static void enterUI(int type, string[] keys, object[] values) { Log("enterUI " + type); }
        public static void exitSdk() { Log("exitSdk"); }

        // Payment always stays unpaid: nothing is charged and nothing tells the server, so no gold
        // arrives.
        public static void pay(int price, string tradeNo, int channel) { Log("pay " + price + " " + tradeNo + ": unpaid"); }

        static void Log(string call) { UnityEngine.Debug.Log("SdkRoot." + call); }
    }
}
