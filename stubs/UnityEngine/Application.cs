// Stand-in for the Unity engine's Application, Time, PlayerPrefs (kept in a file under
// persistentDataPath), Screen, SystemInfo, Input and Handheld. Scene loads go to the host through
// Application.LevelLoader; this machine has no keys, touches or screen, so Input reports none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        static string dataPathValue;
        static string pendingLevel;
        static AsyncOperation pendingOp;
        static bool loading;

        // Host-facing: builds the scene of that name (called at the end of the frame that asked,
        // after the old scene's objects, but those kept by DontDestroyOnLoad, are destroyed).
        public static Action<string> LevelLoader;
        // Host-facing: scene names by build index, for LoadLevel(int).
        public static string[] LevelNames = new string[0];
        // Host-facing: called by Application.Quit.
        public static Action QuitHandler;

        public static string loadedLevelName { get; private set; }

        public static string persistentDataPath
        {
            get
            {
                if (dataPathValue == null)
                    SetPersistentDataPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-client"));
                return dataPathValue;
            }
        }

        public static void SetPersistentDataPath(string path)
        {
            Directory.CreateDirectory(path);
            dataPathValue = Path.GetFullPath(path).TrimEnd('/', '\\');
            PlayerPrefs.Reload();
        }

        public static void LoadLevel(string name)
        {
            pendingLevel = name;
            if (!Engine.inFrame && !loading) RunPendingLoad();
        }
        public static void LoadLevel(int index) { LoadLevel(index >= 0 && index < LevelNames.Length ? LevelNames[index] : index.ToString()); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            pendingOp = new AsyncOperation();
            AsyncOperation op = pendingOp;
            LoadLevel(name);
            return op;
        }

        internal static void RunPendingLoad()
        {
            if (pendingLevel == null || loading) return;
            string name = pendingLevel;
            AsyncOperation op = pendingOp;
            pendingLevel = null;
            pendingOp = null;
            foreach (GameObject root in GameObject.AllRoots())
                if (!root.dontDestroyOnLoad) Engine.DestroyNow(root);
            loadedLevelName = name;
            loading = true;
            try { if (LevelLoader != null) LevelLoader(name); }
            finally { loading = false; }
            if (op != null) op.finished = true;
        }

        public static void Quit() { if (QuitHandler != null) QuitHandler(); }
        /// <summary>
        /// Only logs the URL here, whereas Unity opens it in the browser or in the app that handles
        /// it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Writes no file here, whereas Unity saves a PNG of the screen under that name.
        /// </summary>
        public static void CaptureScreenshot(string filename) { }
    }

    // Game time advances by the deltas the host passes to EngineLoop.Tick, as does
    // realtimeSinceStartup (unscaled).
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            realtimeSinceStartup += dt;
        }
    }

    // Values live in memory and are written to persistentDataPath/PlayerPrefs.txt on every change
    // (one "kind<TAB>key<TAB>value" line each, escaped).
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Reload() { values = null; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return values;
                foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]), v = Unescape(p[2]);
                    if (p[0] == "i") values[key] = int.Parse(v);
                    else values[key] = v;
                }
                return values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }

        public static void Save()
        {
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                b.Append(kv.Value is int ? "i" : "s").Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.ToString())).Append('\n');
            }
            File.WriteAllText(FilePath, b.ToString(), new UTF8Encoding(false));
        }

        static void Set(string key, object value) { Values[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    // Screen size: settable by the host (default 960x640).
    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
        /// <summary>
        /// The fullscreen argument is ignored here, whereas Unity uses it to switch the display
        /// mode.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
        /// <summary>
        /// The graphics values here are fixed, whereas Unity reports the device's real graphics
        /// hardware.
        /// </summary>
        public static int graphicsMemorySize { get { return 0; } }
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string deviceUniqueIdentifier { get { return Environment.MachineName + "-" + Environment.UserName; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static string graphicsDeviceName { get { return "none"; } }
        public static string graphicsDeviceVendor { get { return "none"; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "none"; } }
        public static int graphicsPixelFillrate { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
    }

    public enum KeyCode { None = 0, Escape = 27, Home = 278 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public int fingerId;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return 0; } }
        public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index"); }
        /// <summary>The key the host's hands press for the next frame (KeyCode.None: none).</summary>
        public static KeyCode pressedKey;
        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == pressedKey; }
        /// <summary>
        /// Gives the same answer as GetKeyDown here, true for the whole frame the host sets
        /// pressedKey; in Unity GetKeyUp is true only on the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && key == pressedKey; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

    public static class Handheld
    {
        /// <summary>
        /// Plays nothing and always returns true here, whereas Unity plays the movie on the device.
        /// </summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return true; }
    }
}
