// Stand-in for the host app's Java class com.think.game.sdk.VersionController (the APK update check),
// reached through AndroidJavaClass. There is never a newer APK: checkVersion answers at once, as the
// Java side answers through UnitySendMessage, by sending OnUpdateVersionCallbackJson with code 101
// ("no update needed") to the object named Receiver, which carries the game's VersionController script.
using UnityEngine;

namespace com.think.game.sdk
{
    public static class VersionController
    {
        /// <summary>The name of the object the answer goes to; the host gives the Sync scene's object this name.</summary>
        public static string Receiver = "VersionController";

        public static void checkVersion(string url)
        {
            GameObject receiver = GameObject.Find(Receiver);
            if (receiver == null)
            {
                Debug.LogWarning("checkVersion: no object " + Receiver + " to answer");
                return;
            }
            receiver.SendMessage("OnUpdateVersionCallbackJson", "{\"code\":101,\"version\":\"" + SdkRoot.VersionName + "\"}");
        }

        public static bool isMustUpdateApk()
        {
            return false;
        }

        public static void updateVersion()
        {
        }
    }
}
