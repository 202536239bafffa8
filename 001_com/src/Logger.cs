// The game's own log (missing from the first commit), written from its callers: Log, Info, Error
// and Exception, each passed on to the engine's Debug log.
using System;
using UnityEngine;

public static class Logger
{
    public static void Log(string message) { Debug.Log(message); }

    public static void Info(string message) { Debug.Log(message); }

    public static void Error(string message) { Debug.LogError(message); }

    public static void Exception(Exception ex) { Debug.LogException(ex); }
}
