// The Unity host's part, shared by the console program and the tests: the settings that point the client
// at this machine, the engine scenes the scripts load by name (built as prefabs are), the frame loop, and
// the user's hands and screen: clicks, typed text and the open screens as text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using com.think.io;
using com.think.url;
using UnityEngine;

public static class Host
{
    /// <summary>Scene names by build index, as the scripts count them (SceneController.SceneId).</summary>
    public static readonly string[] Scenes = { "Splash", "Sync", "Game" };

    /// <summary>How long a command waits for its object to appear (the screen may still be loading).</summary>
    public static float WaitSeconds = 10f;

    private const float FRAME_SECONDS = 1f / 30f;
    private static readonly Stopwatch clock = Stopwatch.StartNew();
    private static long lastFrame;

    // Engine and NGUI calls a script gets that are not buttons.
    private static readonly HashSet<string> notButtons = new HashSet<string>
    {
        "OnEnable", "OnDisable", "OnDestroy", "OnGUI", "OnApplicationPause", "OnApplicationQuit", "OnApplicationFocus",
        "OnPress", "OnDrag", "OnDrop", "OnHover", "OnSelect", "OnTooltip", "OnScroll", "OnKey", "OnInput",
        "OnUpdate", "OnUpdateVersionCallbackJson", "OnScaleForward", "OnScaleBackward", "OnScaleRevert", "OnAnimation"
    };

    /// <summary>Points the client at this machine: the login server, the resource folder as a file:// URL
    /// (Resources.RootFolder), persistentDataPath; and takes the scripts' scene loads.</summary>
    public static void Setup(string loginIp, int loginPort, string dataFolder)
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); !Directory.Exists(Resources.RootFolder) && d != null; d = d.Parent)
        {
            if (Directory.Exists(Path.Combine(d.FullName, "001_com", "Resources")))
            {
                Resources.RootFolder = Path.Combine(d.FullName, "001_com", "Resources");
            }
        }
        Application.SetPersistentDataPath(dataFolder);
        URLSelector.instance.LoginServerIp = loginIp;
        URLSelector.instance.LoginServerPort = loginPort;
        URLSelector.instance.ResourceServerHost = new Uri(Path.GetFullPath(Resources.RootFolder) + "/").AbsoluteUri;
        URLSelector.instance.MUpdateApkUrl = URLSelector.instance.tUpdateApkUrl;
        Application.LevelNames = Scenes;
        Application.LevelLoader = LoadScene;
    }

    /// <summary>Builds the engine scene of that name: its root objects and the scripts they carry.</summary>
    public static void LoadScene(string name)
    {
        switch (name)
        {
            case "Splash":
                BuildRoot(name, "SplashView");
                break;
            case "Sync":
                // The version controller is a root of its own, kept alive into the game scene
                // (DontDestroyOnLoad), named as the Java side's answer looks it up.
                Transform controller = BuildRoot(name, "SyncViewer").GetComponent<SyncViewer>().versionController.transform;
                controller.parent = null;
                controller.name = "VersionController";
                break;
            case "Game":
                // "UI Root": the scene manager (it opens the login screen first), the response parser,
                // NGUI's root and its camera, which reads the device's back key (TouchFlagScript).
                GameObject template = Resources.BuildPrefab("UI Root", "SceneManager\nnoticeView NoticeSceneView");
                template.AddComponent<UIRoot>();
                template.AddComponent<ResponseParser>();
                GameObject root = (GameObject)UnityEngine.Object.Instantiate(template);
                root.name = "UI Root";
                new GameObject("Camera", typeof(Camera), typeof(UICamera), typeof(TouchFlagScript)).transform.parent = root.transform;
                break;
            default:
                UnityEngine.Debug.LogError("no scene " + name);
                break;
        }
    }

    private static GameObject BuildRoot(string name, string script)
    {
        GameObject root = (GameObject)UnityEngine.Object.Instantiate(Resources.BuildPrefab(name, script));
        root.name = name;
        return root;
    }

    #region frames

    /// <summary>One frame, about 1/30 s after the last one.</summary>
    public static void Frame()
    {
        long wait = lastFrame + (long)(FRAME_SECONDS * 1000) - clock.ElapsedMilliseconds;
        if (wait > 0)
        {
            Thread.Sleep((int)wait);
        }
        long now = clock.ElapsedMilliseconds;
        float dt = Math.Min((now - lastFrame) / 1000f, 0.1f);
        lastFrame = now;
        EngineLoop.Tick(dt);
    }

    /// <summary>Runs frames until done() holds or the seconds pass; whether it holds.</summary>
    public static bool RunUntil(Func<bool> done, float seconds)
    {
        long end = clock.ElapsedMilliseconds + (long)(seconds * 1000);
        while (!done())
        {
            if (clock.ElapsedMilliseconds >= end)
            {
                return false;
            }
            Frame();
        }
        return true;
    }

    public static void Frames(float seconds)
    {
        RunUntil(() => false, seconds);
    }

    /// <summary>After a command: a second of frames, then more while a loading screen shows or
    /// requests wait to go out (WaitSeconds at most).</summary>
    public static void Settle()
    {
        Frames(1f);
        RunUntil(() => (SceneManager.Instance == null || !SceneManager.Instance.IsLoading) && QueueCache.instance.PeekRequest() == null, WaitSeconds);
    }

    #endregion

    #region hands and screen

    /// <summary>Runs one typed line; false for quit.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        line = line.Trim();
        int cut = line.IndexOf(' ');
        string command = cut < 0 ? line : line.Substring(0, cut);
        string rest = cut < 0 ? "" : line.Substring(cut + 1).Trim();
        string error = null;
        switch (command)
        {
            case "":
                break;
            case "quit":
                return false;
            case "show":
                Show(output);
                break;
            case "click":
                error = Click(rest);
                break;
            case "input":
                error = Input(rest);
                break;
            case "drag":
                error = Drag(rest);
                break;
            case "key":
                error = Key(rest);
                break;
            default:
                error = "commands: click <object path>[/<button>], input <object path> <text>, drag <from> <to>, key <KeyCode>, show, quit";
                break;
        }
        if (error != null)
        {
            output.WriteLine(error);
        }
        return true;
    }

    /// <summary>The active object whose path ("UI Root/child/...") is the given path or ends with it;
    /// the newest when several do. Where siblings share a name, "name#2" is the second of them (as
    /// show prints it), and the name alone the newest.</summary>
    public static GameObject Find(string path)
    {
        path = path.Trim().Trim('/');
        GameObject found = null;
        foreach (KeyValuePair<string, GameObject> o in ActiveObjects())
        {
            string plain = Regex.Replace(o.Key, "#[0-9]+(?=/|$)", "");
            if (path.Length > 0 && (o.Key == path || o.Key.EndsWith("/" + path) || plain == path || plain.EndsWith("/" + path)))
            {
                found = o.Value;
            }
        }
        return found;
    }

    /// <summary>A click as NGUI delivers it: OnPress(true), OnPress(false), then OnClick to the object. "path/OnX" is a button of the object
    /// at path whose message is OnX (the prefabs carry the scripts, not their buttons). Null when done,
    /// else what went wrong.</summary>
    public static string Click(string path)
    {
        GameObject target = null;
        string method = null;
        RunUntil(() => FindClick(path, out target, out method), WaitSeconds);
        if (target == null)
        {
            return "no object or button " + path;
        }
        UICamera.lastHit = new RaycastHit { collider = target.GetComponent<Collider>() };
        if (method == "OnClick")
        {
            target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        }
        target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        return null;
    }

    private static bool FindClick(string path, out GameObject target, out string method)
    {
        method = "OnClick";
        target = Find(path);
        if (target != null && Off(target))
        {
            target = null;
        }
        int cut = path.LastIndexOf('/');
        if (target == null && cut > 0)
        {
            method = path.Substring(cut + 1);
            target = Find(path.Substring(0, cut));
            if (target != null && !Buttons(target, true).Contains(method))
            {
                target = null;
            }
        }
        return target != null;
    }

    /// <summary>Types text into the input at path (the path ends at the first space that leaves one),
    /// then sends it OnSubmit as a finished entry. Null when done, else what went wrong.</summary>
    public static string Input(string pathAndText)
    {
        UIInput input = null;
        string text = null;
        RunUntil(() => FindInput(pathAndText, out input, out text), WaitSeconds);
        if (input == null)
        {
            return "no input at " + pathAndText;
        }
        input.text = text;
        input.SendMessage("OnSubmit", text, SendMessageOptions.DontRequireReceiver);
        return null;
    }

    /// <summary>A drag as NGUI delivers it: OnPress(true) and OnDrag to the dragged object, OnDrop(dragged)
    /// to the object it is let go over, then OnPress(false) to the dragged one. Null when done, else what went wrong.</summary>
    public static string Drag(string fromAndTo)
    {
        int cut = fromAndTo.IndexOf(' ');
        GameObject from = null;
        GameObject to = null;
        RunUntil(() => cut > 0 && (from = Find(fromAndTo.Substring(0, cut))) != null && (to = Find(fromAndTo.Substring(cut + 1))) != null, WaitSeconds);
        if (from == null || to == null)
        {
            return "no objects for drag " + fromAndTo;
        }
        UICamera.lastHit = new RaycastHit { collider = from.GetComponent<Collider>() };
        from.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        from.SendMessage("OnDrag", new Vector2(1f, 1f), SendMessageOptions.DontRequireReceiver);
        UICamera.lastHit = new RaycastHit { collider = to.GetComponent<Collider>() };
        to.SendMessage("OnDrop", from, SendMessageOptions.DontRequireReceiver);
        from.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        return null;
    }

    /// <summary>A key of the device (KeyCode name, e.g. Escape) held for one frame.</summary>
    public static string Key(string name)
    {
        KeyCode key;
        if (!Enum.TryParse(name, out key))
        {
            return "no key " + name;
        }
        UnityEngine.Input.pressedKey = key;
        Frame();
        UnityEngine.Input.pressedKey = KeyCode.None;
        return null;
    }

    private static bool FindInput(string pathAndText, out UIInput input, out string text)
    {
        for (int cut = pathAndText.IndexOf(' '); ; cut = pathAndText.IndexOf(' ', cut + 1))
        {
            string path = cut < 0 ? pathAndText : pathAndText.Substring(0, cut);
            GameObject go = Find(path);
            input = go == null ? null : go.GetComponent<UIInput>();
            text = cut < 0 ? "" : pathAndText.Substring(cut + 1);
            if (input != null || cut < 0)
            {
                return input != null;
            }
        }
    }

    /// <summary>The open screens as text: each active widget's path with its text (labels, inputs) or
    /// sprite, and the buttons of each script (click path/OnX).</summary>
    public static void Show(TextWriter output)
    {
        foreach (KeyValuePair<string, GameObject> o in ActiveObjects())
        {
            GameObject go = o.Value;
            UILabel label = go.GetComponent<UILabel>();
            UISprite sprite = go.GetComponent<UISprite>();
            UIInput input = go.GetComponent<UIInput>();
            if (input != null)
            {
                output.WriteLine(o.Key + " input \"" + input.text + "\"");
            }
            else if (label != null && label.enabled && label.text.Length > 0)
            {
                output.WriteLine(o.Key + " \"" + label.text.Replace("\n", "\\n") + "\"");
            }
            if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
            {
                output.WriteLine(o.Key + " [" + sprite.spriteName + "]");
            }
            List<string> buttons = Buttons(go, false);
            if (buttons.Count > 0)
            {
                output.WriteLine(o.Key + " click: " + string.Join(" ", buttons));
            }
        }
    }

    /// <summary>Active objects by path, parents first, in the order they were made.</summary>
    private static IEnumerable<KeyValuePair<string, GameObject>> ActiveObjects()
    {
        List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
        foreach (GameObject root in GameObject.AllRoots())
        {
            Collect(root.transform, root.name, list);
        }
        return list;
    }

    private static void Collect(Transform t, string path, List<KeyValuePair<string, GameObject>> list)
    {
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        list.Add(new KeyValuePair<string, GameObject>(path, t.gameObject));
        Dictionary<string, int> seen = new Dictionary<string, int>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform c = t.GetChild(i);
            if (!c.gameObject.activeSelf)
            {
                continue;
            }
            int n;
            seen.TryGetValue(c.name, out n);
            seen[c.name] = ++n;
            bool shared = n > 1;
            for (int j = i + 1; j < t.childCount && !shared; j++)
            {
                shared = t.GetChild(j).name == c.name && t.GetChild(j).gameObject.activeSelf;
            }
            Collect(c, path + "/" + c.name + (shared ? "#" + n : ""), list);
        }
    }

    /// <summary>The messages the object's enabled scripts take that buttons send: OnX methods of the
    /// game's scripts and OnClick of any script (any: every method of them).</summary>
    private static List<string> Buttons(GameObject go, bool any)
    {
        List<string> names = new List<string>();
        if (Off(go))
        {
            return names;
        }
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            if (!mb.enabled)
            {
                continue;
            }
            bool game = mb.GetType().Assembly != typeof(MonoBehaviour).Assembly && mb.GetType().Assembly != typeof(UIWidget).Assembly;
            for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    string n = m.Name;
                    if ((any || n == "OnClick" || game && n.Length > 2 && n.StartsWith("On") && char.IsUpper(n[2]) && !notButtons.Contains(n))
                        && m.GetParameters().Length <= 1 && !names.Contains(n))
                    {
                        names.Add(n);
                    }
                }
            }
        }
        return names;
    }

    /// <summary>Whether the object's collider is switched off: NGUI sends such an object no click.</summary>
    private static bool Off(GameObject go)
    {
        Collider c = go.GetComponent<Collider>();
        return c != null && !c.enabled;
    }

    #endregion
}
