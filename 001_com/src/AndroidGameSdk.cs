// The game's own bridge to the host app's Java side (missing from the first commit), written from
// its callers: each call goes, with the same name and arguments, to a static method of the SDK root
// class that GameCache also reads (com.think.game.sdk.SdkRoot), through AndroidJavaClass. Where that
// class is missing (off Android) a call only logs, and the game goes on as without an SDK.
using System;
using UnityEngine;

public static class AndroidGameSdk
{
    public const string SDK_JAVA_CLASS = "com.think.game.sdk.SdkRoot";

    private static void CallStatic(string method, params object[] args)
    {
        try
        {
            using (AndroidJavaClass sdk = new AndroidJavaClass(SDK_JAVA_CLASS))
            {
                sdk.CallStatic(method, args);
            }
        }
        catch (Exception ex)
        {
            Logger.Error("AndroidGameSdk." + method + ": " + ex.Message);
        }
    }

    /// <summary>The SDK's own login; its answer comes back through the host app.</summary>
    public static void login() { CallStatic("login"); }

    /// <summary>Login or registration (OpType.Login, OpType.Register).</summary>
    public static void login(int opType) { CallStatic("login", opType); }

    /// <summary>Tells the SDK of a screen or event: OpType values, 201 entered the game, 202 chose a
    /// server, 502 left the pay screen; keys and values name what goes with it.</summary>
    public static void enterUI(int type) { CallStatic("enterUI", type); }

    public static void enterUI(int type, string[] keys, object[] values) { CallStatic("enterUI", type, keys, values); }

    public static void exitSdk() { CallStatic("exitSdk"); }

    /// <summary>Pays price under tradeNo: channel 0 through the SDK, 1 and 2 the native channels.</summary>
    public static void pay(int price, string tradeNo, int channel) { CallStatic("pay", price, tradeNo, channel); }
}
