/*
 * Runs the startup update check for an Android Unity client: it picks production or test servers,
 * asks a Java SDK to check the installed package, then brings locally stored data files up to the
 * versions listed in a remote config. startCheckVersion starts CheckVersioTest, which may point
 * URLSelector at test hosts before InGame calls the SDK. A result code, handed as JSON to
 * OnUpdateVersionCallbackJson, either opens an update panel (which gets CheckVersionNextTime as a
 * callback) or starts the checkVersion coroutine. That coroutine shares the items list with
 * updateToPrefs and loadText, keeps it in PlayerPrefs as JSON, and reports progress and completion
 * through the UINotify given to Notify.
 */
using com.think.url;
using com.think.manager;
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class VersionController : MonoBehaviour, com.think.manager.IVersionControl
{
    /// <summary>
    /// PlayerPrefs key holding the whole item list as a JSON array; checkVersion reads it first and
    /// updateToPrefs rewrites it after each file that is saved.
    /// </summary>
    private readonly string PREFS_KEY = "version_control";
    /// <summary>
    /// Deleted from PlayerPrefs on every checkVersion run.
    /// </summary>
    private readonly string OLD_PREFEF_KEY = "firstInstallFlagV197";
    private readonly string IS_FIRST_INSTALL = "firstInstallFlagV198";

    /// <summary>
    /// Java class reached through AndroidJavaClass for the package check, the must-update query and
    /// the update itself.
    /// </summary>
    private const string UPDATE_APK_SDK_JAVA_CLASS = "com.think.game.sdk.VersionController";//apk更新SDK

    public const string MESSAGE_NOTICE = "亲,版本过低,下载最新版本才可继续征战";
    /// <summary>
    /// Values expected in the "code" field handled by OnUpdateVersionCallbackJson; any other value
    /// falls through the switch and nothing further happens.
    /// </summary>
    private const int CODE_NOT_NEED = 101;                                              //  不需要更新
    private const int CODE_NEED = 102;                                                  //需要更新
    private const int CODE_MUST = 103;                                                  //必须更新
    private const int CODE_ERROR_DOWNLOAD = 201;                                        //下载错误
    private const int CODE_ERROR_INSTALL = 202;                                         //下载安装错误
    private const int CODE_ERROR_UPDATE = 203;                                          //下载更新错误
    private const int CODE_FINISH = 300;                                                //已经下载成功
    private const int CODE_CANCEL = 301;                                                //取消更新

    private static readonly string MESSAGE_NEED = "亲,有新版本可用,是否下载?";
    private static readonly string MESSAGE_MUST = "亲,您的版本过低咯,下载新版本继续征战";

    private static readonly string VERSION = "version";
    private static readonly string IMPERATIVE = "imperative";
    private static readonly string APK_URL = "url";
    private static readonly string MinVersion = "minVersion";  

    /// <summary>
    /// Once set true, checkVersion skips the remote sync and any remaining downloads and does not
    /// call onVersionUpdateFinished; nothing in this class sets it back to false.
    /// </summary>
    public bool Cancel
    {
        set
        {
            this.isCanceled = value;
        }
    }

    /// <summary>
    /// Receiver of progress text and completion; while it is null, notifyMessage and the finish
    /// call do nothing.
    /// </summary>
    public UINotify Notify
    {
        set
        {
            this.notify = value;
        }
    }

    /// <summary>
    /// When true and font is dynamic, checkVersion first requests every character of the gb2312
    /// text resource in the font's texture before the resource check.
    /// </summary>
    public bool createFontTexture = true;
    public UIFont font;
    /// <summary>
    /// Seconds the coroutines pause after each progress message before the next step.
    /// </summary>
    private readonly float waitTime = 0.1f;

    /// <summary>
    /// Parts are joined as plain strings with no separators added, so each URLSelector part must
    /// carry its own slashes.
    /// </summary>
    public string VersionConfigUrl
    {
        get
        {
            return URLSelector.instance.Current.ResourceServerHost +
                URLSelector.instance.configPublisher + GameInfo.instance.Publisher + URLSelector.instance.configFileName;
        }
    }

    /// <summary>
    /// Keeps this object alive across scene loads so running coroutines and later callbacks still
    /// reach it.
    /// </summary>
    void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }

    /// <summary>
    /// Shared list of version entries: filled and merged by checkVersion, written to PlayerPrefs by
    /// updateToPrefs and searched by loadText(string).
    /// </summary>
    List<VersionItem> items;
    bool isCanceled;
    UINotify notify;

    //启动检查渠道版本
    public void startCheckVersion()
    {
        // Entry point of the whole chain; everything after the marker download runs from this
        // coroutine or from later callbacks.
        StartCoroutine(CheckVersioTest());
    }

    private void InGame()
    {
        // Progress shows 0 here; the resource stage restarts the percentage later.
        notifyMessage("正在检测版本", 0);
        checkApkUpdate();
    }

    /// <summary>
    /// Downloads a marker file whose text after the first '=' is the test-server version; e.g.
    /// "v=1.2.3" gives "1.2.3". A download error only shows a message and continues to the package
    /// check with production settings unchanged.
    /// </summary>
    IEnumerator CheckVersioTest()
    {

        WWW downloadConfigWWW = new WWW(URLSelector.instance.version_check_Url);
        yield return downloadConfigWWW;
        if (downloadConfigWWW.error != null)
        {
            notifyMessage("版本更新错误:" + downloadConfigWWW.error, 0.25f);
            yield return new WaitForSeconds(waitTime);
            this.InGame();
            yield break;
        }
        string configText = downloadConfigWWW.text;
        downloadConfigWWW = null;

        // Without '=' in the text, the test switch is skipped and production settings stay.
        int index = configText.IndexOf('=');
        if (index != -1)
        {
            string testVersion = configText.Substring(index + 1);

            // 测试服的前提条件是 测试服务器的小版本要大于等于正式服
            if (string.Compare(GameInfo.instance.ClientVersion, testVersion) >= 0)
            {
                // Switches to test servers by appending testVersion to the resource host and using
                // the test package URL; the condition above is a text comparison through
                // string.Compare, not the part-by-part numeric rule of VersionItem.IsUpgrade.
                URLSelector.instance.ResourceServerHost += URLSelector.instance.testVersion;
                URLSelector.instance.MUpdateApkUrl = URLSelector.instance.tUpdateApkUrl;
            }
        }

        // Reached whether or not the switch happened, so the package check always follows a
        // successful marker download.
        this.InGame();
    }

    //apk升级
    void checkApkUpdate()
    {
        // Hands the package URL, possibly the test one chosen above, to the SDK's checkVersion.
        AndroidJavaClass javaClass = new AndroidJavaClass(UPDATE_APK_SDK_JAVA_CLASS);
        javaClass.CallStatic("checkVersion", URLSelector.instance.MUpdateApkUrl);
        javaClass.Dispose();
    }

    /// <summary>
    /// Asks the SDK whether a forced update is pending; returns false when the Java call throws,
    /// for instance when not running on Android.
    /// </summary>
    public bool isMustUpdateApk()
    {
        try
        {
            AndroidJavaClass javaClass = new AndroidJavaClass(UPDATE_APK_SDK_JAVA_CLASS);
            bool code = javaClass.CallStatic<bool>("isMustUpdateApk");
            javaClass.Dispose();
            return code;
        }
        catch (Exception ex)
        {

        }

        return false;
    }

    /// <summary>
    /// Starts the SDK's update; any exception from the Java bridge is caught and dropped, so the
    /// caller gets no signal of failure.
    /// </summary>
    void OnUpdateClient()
    {
        try
        {
            AndroidJavaClass javaClass = new AndroidJavaClass(UPDATE_APK_SDK_JAVA_CLASS);
            javaClass.CallStatic("updateVersion");
            javaClass.Dispose();
        }
        catch (Exception ex)
        {

        }
    }

    void OnCancel()
    {

    }


    /// <summary>
    /// Last values taken from OnUpdateVersionCallbackJson, kept so openVersionDialog can show the
    /// same panel again.
    /// </summary>
    bool mIsMust;
    string mImportTip;
    string mOtherTip;
    string mVersion;

    /// <summary>
    /// Reads an int "code", a string "version" and optional "import" and "other" tips. If parsing
    /// or reading these throws, the error is logged and neither the panel nor checkVersion starts.
    /// Codes 101, 300, 301 and 201 to 203 go straight on to the resource check; 102 and 103 open
    /// the panel and stop there.
    /// </summary>
    public void OnUpdateVersionCallbackJson(string jsonMsg)
    {
        try
        {
            JsonData jd = JsonMapper.ToObject(jsonMsg);
            int code = (int)jd["code"];

            string version = (string)jd["version"];
            mVersion = version;
            // Tips carry over between calls: a message without "import" leaves the previous
            // mImportTip in place for openVersionDialog.
            if (jd.Keys.Contains("import"))
            {
                this.mImportTip = (string)jd["import"];
            }
            if (jd.Keys.Contains("other"))
            {
                this.mOtherTip = (string)jd["other"];
            }
          
            switch (code)
            {
                case CODE_NOT_NEED:         //已是最新版本
                case CODE_FINISH:
                case CODE_CANCEL:
                    StartCoroutine(checkVersion());
                    break;
                // Optional update: the panel is shown with isMust false and the resource check
                // does not start here; it waits until CheckVersionNextTime is called.
                case CODE_NEED:             // 需要更新
                    string importTip1 = null;
                    string otherTip1 = null;
                    if (jd.Keys.Contains("import"))
                    {
                        importTip1 = (string)jd["import"];
                    }
                    if (jd.Keys.Contains("other"))
                    {
                        otherTip1 = (string)jd["other"];
                    }
                    showVersionTipScene(importTip1, otherTip1, version, false);
                    mIsMust = false;
                    break;
                // Forced update: same panel with isMust true; mIsMust is stored after the panel is
                // built.
                case CODE_MUST:             // 必须更新
                    string importTip = null;
                    string otherTip = null;
                    if (jd.Keys.Contains("import"))
                    {
                        importTip = (string)jd["import"];
                    }
                    if (jd.Keys.Contains("other"))
                    {
                        otherTip = (string)jd["other"];
                    }
                    showVersionTipScene(importTip, otherTip, version, true);
                    mIsMust = true;
                    break;
                // Download, install and update failures are handled like "no update needed": the
                // client carries on to the resource check with the installed package.
                case CODE_ERROR_DOWNLOAD:   //下载错误
                    StartCoroutine(checkVersion());
                    break;
                case CODE_ERROR_INSTALL:    //下载安装错误
                    StartCoroutine(checkVersion());
                    break;
                case CODE_ERROR_UPDATE:     //下载更新错误
                    StartCoroutine(checkVersion());
                    break;
            }
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    /// <summary>
    /// Instantiates the UIRoot prefab from Resources and gives the UpadateGameScript found among
    /// its children an UpadateGame built from the tips, version and flag, with OnUpdateClient and
    /// CheckVersionNextTime as callbacks; Init runs only after mUpadateGame is assigned.
    /// </summary>
    private void showVersionTipScene(string importTip, string otherTip, string version, bool isMust)
    {
        Logger.Log("-----------------版本更行面板---------------------");

        UpadateGame mUpadateGame = new UpadateGame(importTip, otherTip, version, isMust, OnUpdateClient, CheckVersionNextTime);
        GameObject mCreateRoot = Instantiate(Resources.Load("Prefabs/Scene/Panel - UIRoot")) as GameObject;
        var script = mCreateRoot.GetComponentInChildren<UpadateGameScript>();
        script.mUpadateGame = mUpadateGame;
        script.Init();
    }

    /// <summary>
    /// Reopens the panel with the values stored by the last callback; before any callback they are
    /// null and false.
    /// </summary>
    public void openVersionDialog()
    {
        showVersionTipScene(mImportTip, mOtherTip, mVersion, mIsMust);
    }

    public void CheckVersionNextTime()
    {
        StartCoroutine(checkVersion());
    }

    /// <summary>
    /// Resource stage: the local list comes from PlayerPrefs, or from the bundled config resource
    /// when the stored text is missing or yields no entries, in which case that text is stored
    /// back. The remote list is then merged in by name, and each entry IsUpgrade flags is
    /// downloaded and written under persistentDataPath. Progress runs 0, 10, 20, 25, then up to 90,
    /// then 100 percent.
    /// </summary>
    IEnumerator checkVersion()
    {
        if (createFontTexture && font != null && font.isDynamic)
        {
            notifyMessage("加载资源...0%", 0);
            yield return new WaitForSeconds(waitTime);

            // Only done when the gb2312 text resource exists; otherwise this step passes with just
            // the 0% message.
            UnityEngine.Object obj = Resources.Load("gb2312");
            TextAsset textFile = obj as TextAsset;
            if (textFile != null)
            {
                string text = textFile.text;
                notifyMessage("加载资源...10%", 0.1f);
                yield return new WaitForSeconds(waitTime);

                font.dynamicFont.RequestCharactersInTexture(text, font.dynamicFontSize, font.dynamicFontStyle);
                textFile = null;
            }
        }

        notifyMessage("检测本地资源版本...20%", 0.2f);
        yield return new WaitForSeconds(waitTime);
        // Cleared before the item list is read, on every run.
        PlayerPrefs.DeleteKey(OLD_PREFEF_KEY);

        string jsonText = PlayerPrefs.GetString(PREFS_KEY, null);
        if (!string.IsNullOrEmpty(jsonText))
        {
            // serialize never returns null, so an unreadable stored value shows up here as an
            // empty list and triggers the bundled fallback.
            items = serialize(jsonText);
            if (items == null || items.Count == 0)
            {
                // Bundled config overwrites the stored value, so the next run starts from it too.
                object obj = Resources.Load(URLSelector.instance.VERSION_CONFIG_FILE_NAME);
                TextAsset textFile = obj as TextAsset;
                if (textFile != null)
                {
                    jsonText = textFile.text;
                    PlayerPrefs.SetString(PREFS_KEY, jsonText);
                    // 再次尝试重新反序列化
                    items = serialize(jsonText);
                }
            }
        }
        else
        {
            // 默认的资源目录
            object obj = Resources.Load(URLSelector.instance.VERSION_CONFIG_FILE_NAME);
            TextAsset textFile = obj as TextAsset;
            if (textFile != null)
            {
                jsonText = textFile.text;
                PlayerPrefs.SetString(PREFS_KEY, jsonText);
                // 再次尝试重新反序列化
                items = serialize(jsonText);
            }
        }

        // Checked once here; a cancel set earlier skips everything below, including the 100%
        // message and the finish call.
        if (!isCanceled)
        {
            notifyMessage("同步版本控制文件...25%", 0.25f);
            yield return new WaitForSeconds(waitTime);

            WWW downloadConfigWWW = new WWW(VersionConfigUrl);
            yield return downloadConfigWWW;
            Logger.Log("VersionConfigUrl=" + VersionConfigUrl + 
                "/error=" + downloadConfigWWW.error + 
                " / text=" + downloadConfigWWW.text);

            // A failed config download leaves items as loaded locally, and the method still
            // reports 100% and finishes.
            if (downloadConfigWWW.error != null)
            {
                notifyMessage("版本更新错误:" + downloadConfigWWW.error, 0.25f);
                yield return new WaitForSeconds(waitTime);
            }
            else
            {
                string configText = downloadConfigWWW.text;
                downloadConfigWWW = null;

                List<VersionItem> lasts = serialize(configText);

                Logger.Log("lasts count=" + lasts.Count);

                if (lasts.Count > 0)
                {
                    // Merge by name: a matching local entry takes only version_last and path_url
                    // from the server and keeps its version_current, type and paths; an unknown
                    // name is appended whole, with the server's version_current.
                    foreach (VersionItem temp in lasts)
                    {
                        bool isFind = false;
                        foreach (VersionItem local in items)
                        {
                            if (local.name == temp.name)
                            {
                                local.version_last = temp.version_last;
                                local.path_url = temp.path_url;
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            items.Add(temp);
                        }
                    }

                    // Counted first so the progress range can be divided among the pending
                    // downloads.
                    int updateCount = 0;
                    foreach (VersionItem item in items)
                    {
                        if (item.IsUpgrade())
                        {
                            updateCount++;
                        }
                    }

                    if (!this.isCanceled && updateCount > 0)
                    {
                        int updateIndex = 0;
                        foreach (VersionItem item in items)
                        {
                            // Cancel is checked per entry, so setting it mid-loop stops further
                            // downloads but the loop itself still runs to its end.
                            if (!this.isCanceled && item.IsUpgrade())
                            {
                                updateIndex++;
                                // Integer math spreads the downloads over 25 to 90 percent: with 4
                                // updates the steps are 25+65/4=41, 25+130/4=57, 25+195/4=73 and
                                // 25+260/4=90.
                                int p = 25 + (65 * updateIndex / updateCount);
                                float pp = p / 100.0F;
                                notifyMessage("更新资源中..." + (p) + "%", pp);
                                yield return new WaitForSeconds(waitTime);

                                // An entry whose path would leave persistentDataPath is logged and
                                // skipped; its version_current stays, so it counts as an upgrade
                                // again next run.
                                string path_target = resolveSdcardPath(item.path_sdcard);
                                if (path_target == null)
                                {
                                    Logger.Error("invalid path_sdcard: " + item.path_sdcard);
                                    continue;
                                }

                                WWW www = null;
                                // Absolute http or https URLs are fetched as they are; anything
                                // else is appended to ResourceServerHost plus configV.
                                if (item.path_url.ToLower().StartsWith("http://") || item.path_url.ToLower().StartsWith("https://"))
                                {
                                    www = new WWW(item.path_url);
                                }
                                else
                                {
                                    www = new WWW(URLSelector.instance.Current.ResourceServerHost +
                                        URLSelector.instance.configV + item.path_url);
                                }
                                yield return www;

                                // A failed download skips the entry without touching
                                // version_current, so it is tried again on the next check.
                                if (www.error != null)
                                {
                                    Logger.Error("download failed: " + item.name + " " + www.error);
                                    continue;
                                }

                                // An entry whose type matches none of the five type names is
                                // downloaded but not written, and its version is not advanced.
                                if (item.type == TYPE_JSON || item.type == TYPE_TEXT)
                                {
                                    string text = www.text;
                                    if (item.type == TYPE_JSON)
                                    {
                                        // Empty JSON text is not written and its version is not
                                        // advanced, while text entries below are written even when
                                        // empty.
                                        if (!string.IsNullOrEmpty(text))
                                        {
                                            try
                                            {
                                                string path_sdcard = path_target;
                                                if (File.Exists(path_sdcard))
                                                {
                                                    File.Delete(path_sdcard);
                                                }

                                                StreamWriter writer = File.CreateText(path_sdcard);
                                                writer.Write(text);
                                                writer.Close();

                                                // Version advanced and the whole list saved right
                                                // after each file, so work already done is kept if
                                                // the run is interrupted.
                                                item.version_current = item.version_last;
                                                updateToPrefs();
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Error(ex.Message);
                                            }
                                        }
                                    }
                                    else if (item.type == TYPE_TEXT)
                                    {
                                        try
                                        {
                                            string path_sdcard = path_target;
                                            if (File.Exists(path_sdcard))
                                            {
                                                File.Delete(path_sdcard);
                                            }

                                            StreamWriter writer = File.CreateText(path_sdcard);
                                            writer.Write(text);
                                            writer.Close();
                                            writer = null;

                                            item.version_current = item.version_last;
                                            updateToPrefs();
                                        }
                                        catch (Exception ex)
                                        {
                                            Logger.Error(ex.Message);
                                        }
                                    }
                                }
                                else if (item.type == TYPE_THRIFT || item.type == TYPE_DATA || item.type == TYPE_GZIP)
                                {
                                    try
                                    {
                                        // Thrift, data and gzip entries are written byte for byte,
                                        // replacing any earlier file.
                                        byte[] bytes = www.bytes;
                                        string path_sdcard = path_target;
                                        if (File.Exists(path_sdcard))
                                        {
                                            File.Delete(path_sdcard);
                                        }

                                        FileStream stream = File.Create(path_sdcard);
                                        stream.Write(bytes, 0, bytes.Length);
                                        stream.Close();
                                        stream = null;

                                        if (item.type == TYPE_GZIP)
                                        {
                                            // The archive itself stays at path_target; its
                                            // contents go to an assets folder under
                                            // persistentDataPath, and the version advances only if
                                            // that call does not throw.
                                            SharpZipLib.Decompress(path_sdcard, Application.persistentDataPath + "//assets//");
                                        }
                                        item.version_current = item.version_last;

                                        updateToPrefs();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Error(ex.Message);
                                    }
                                }
                                www = null;
                            }
                        }
                    }
                }
            }
            // Reached whenever not canceled at the start, even if some or all downloads failed.
            notifyMessage("更新资源中...100%", 1);
            yield return new WaitForSeconds(waitTime);

            if (notify != null)
            {
                notify.onVersionUpdateFinished();
            }
        }
    }

    void notifyMessage(string message, float percent)
    {
        if (notify != null)
        {
            notify.onVersionUpdate(message, percent);
        }
    }

    /// <summary>
    /// When ToJson fails, deserialize returns null and the previously stored list stays in
    /// PlayerPrefs.
    /// </summary>
    void updateToPrefs()
    {
        string jsonMsg = deserialize(items);
        if (!string.IsNullOrEmpty(jsonMsg))
        {
            PlayerPrefs.SetString(PREFS_KEY, jsonMsg);
        }
    }

    /// <summary>
    /// First entry with the given name wins; null when items holds no such name.
    /// </summary>
    public string loadText(string name)
    {
        foreach (VersionItem item in items)
        {
            if (item.name == name)
            {
                return loadText(item);
            }
        }
        return null;
    }

    // 从文本资源中加载
    public string loadText(VersionItem item)
    {
        // Prefers the downloaded copy when its path is valid and the file exists, otherwise the
        // bundled TextAsset at path_asset; null when neither is found.
        string path_sdcard = resolveSdcardPath(item.path_sdcard);
        if (path_sdcard != null && File.Exists(path_sdcard))
        {
            StreamReader sr = File.OpenText(path_sdcard);
            string text = sr.ReadToEnd();
            sr.Close();
            return text;
        }
        else
        {
            UnityEngine.Object obj = Resources.Load(item.path_asset);
            TextAsset textFile = obj as TextAsset;
            if (textFile != null)
            {
                string content = textFile.text;
                textFile = null;
                return content;
            }
        }
        return null;
    }


    /// <summary>
    /// Returns the full path under persistentDataPath, or null if the normalized result lies
    /// outside it; e.g. "cfg/a.json" stays inside, while "../a.json" resolves next to the base
    /// folder and is rejected. Checking an ordinal prefix that ends in a separator also rejects a
    /// sibling folder such as "files2" when the base is "files".
    /// </summary>
    private string resolveSdcardPath(string path_sdcard)
    {
        string basePath = Path.GetFullPath(Application.persistentDataPath);
        string fullPath = Path.GetFullPath(Application.persistentDataPath + "//" + path_sdcard);
        string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
        if (!fullPath.StartsWith(prefix, StringComparison.Ordinal))
        {
            return null;
        }
        return fullPath;
    }

    /// <summary>
    /// Parses a JSON array into entries; a non-array root or a parse error gives an empty list,
    /// never null, and entries that fail to read are left out.
    /// </summary>
    List<VersionItem> serialize(string text)
    {
        List<VersionItem> items = new List<VersionItem>();
        try
        {
            JsonData root = JsonMapper.ToObject(text);
            if (root.IsArray)
            {
                int count = root.Count;
                for (int i = 0; i < count; i++)
                {
                    VersionItem item = serialize(root[i]);
                    if (item != null)
                    {
                        items.Add(item);
                    }
                }
            }
            root.Clear();
            root = null;
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message + "\n" + text);
        }
        return items;
    }

    /// <summary>
    /// Reads all seven tagged fields; if any read throws, the error is logged and null is returned
    /// so the caller drops the entry.
    /// </summary>
    VersionItem serialize(JsonData jd)
    {
        try
        {
            string name = jd[TAG_NAME].ToString();
            string type = jd[TAG_TYPE].ToString();
            string version_current = jd[TAG_VERSION_CURRENT].ToString();
            string version_last = jd[TAG_VERSION_LAST].ToString();
            string path_asset = jd[TAG_PATH_ASSET].ToString();
            string path_sdcard = jd[TAG_PATH_SDCARD].ToString();
            string path_url = jd[TAG_PATH_URL].ToString();
            return new VersionItem()
            {
                name = name,
                type = type,
                version_current = version_current,
                version_last = version_last,
                path_asset = path_asset,
                path_sdcard = path_sdcard,
                path_url = path_url
            };
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
        }
        return null;
    }

    /// <summary>
    /// LitJson writes the public properties under their own names, which match the TAG_ strings, so
    /// the saved text reads back through serialize.
    /// </summary>
    string deserialize(List<VersionItem> items)
    {
        try
        {
            string json = JsonMapper.ToJson(items);
            return json;
        }
        catch (Exception ex)
        {
            Logger.Log(ex.Message);
        }
        return null;
    }

    private static readonly string TAG_VERSION = "version";
    private static readonly string TAG_NAME = "name";
    private static readonly string TAG_GZIP = "gzip";
    private static readonly string TAG_TYPE = "type";
    private static readonly string TAG_VERSION_CURRENT = "version_current";
    private static readonly string TAG_VERSION_LAST = "version_last";
    private static readonly string TAG_PATH_ASSET = "path_asset";
    private static readonly string TAG_PATH_SDCARD = "path_sdcard";
    private static readonly string TAG_PATH_URL = "path_url";

    private static readonly string TYPE_JSON = "json";
    private static readonly string TYPE_TEXT = "text";
    private static readonly string TYPE_THRIFT = "thrift";
    private static readonly string TYPE_DATA = "data";
    private static readonly string TYPE_GZIP = "gzip";

    /// <summary>
    /// Progress receiver: percent is a 0 to 1 fraction matching the number shown in the message.
    /// </summary>
    public interface UINotify
    {
        void onVersionUpdate(string message, float percent);
        void onVersionUpdateFinished();
    }

    /// <summary>
    /// One managed file: where it is fetched (path_url), where it is written (path_sdcard), its
    /// bundled fallback (path_asset), its type name, and the installed and latest versions.
    /// </summary>
    public class VersionItem
    {
        public string name { get; set; }
        public bool gzip { get; set; }
        public string type { get; set; }
        public string version_last { get; set; }
        public string version_current { get; set; }
        public string path_asset { get; set; }
        public string path_sdcard { get; set; }
        public string path_url { get; set; }

        /// <summary>
        /// Versions are compared part by part as numbers: "9" is older than "10", "1.9" than "1.10".
        /// </summary>
        public bool IsUpgrade()
        {
            // Worked cases: "1.9" against "1.10" gives 9 < 10, true; "1.2" against "1.2.1" has
            // equal shared parts and 2 parts < 3, true; "1.2.0" against "1.2" gives false. Each
            // part must parse as a long.
            string[] current = version_current.Split('.');
            string[] last = version_last.Split('.');
            for (int i = 0; i < current.Length && i < last.Length; i++)
            {
                long currentPart = long.Parse(current[i]), lastPart = long.Parse(last[i]);
                if (currentPart != lastPart)
                {
                    return currentPart < lastPart;
                }
            }
            return current.Length < last.Length;
        }

        /// <summary>
        /// Debug text listing the name, both versions and the three paths.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("name:").Append(name);
            sb.Append(" version_current:").Append(version_current);
            sb.Append(" version_last:").Append(version_last);
            sb.Append(" path_asset:").Append(path_asset);
            sb.Append(" path_sdcard:").Append(path_sdcard);
            sb.Append(" path_url:").Append(path_url);
            return sb.ToString();
        }
    }
}
