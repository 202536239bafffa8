/*
 * Persistent loader that reads an asset bundle file from the app's persistent data folder,
 * instantiates the bundle's main asset and passes the new GameObject to the onLoaded delegate.
 * Instance is assigned in Start, so it stays null until this component has started, and
 * DontDestroyOnLoad keeps the loader alive across scene loads.
 */
using UnityEngine;
using System.Collections;

public class AssetBundleLoader : MonoBehaviour
{
    private static AssetBundleLoader instance;
    public static AssetBundleLoader Instance
    {
        get
        {
            return instance;
        }
    }

    public delegate void OnLoaded(GameObject o);

    public OnLoaded onLoaded;
    public UIRoot root;

    private string assetName;

    // Use this for initialization
    void Start()
    {
        instance = this;

        DontDestroyOnLoad(gameObject);
    }

    public void loadAsset(string assetName_)
    {
        assetName = assetName_;
        StartCoroutine(loadAsset());
    }

    IEnumerator loadAsset()
    {
        WWW www = new WWW("file:///" + Application.persistentDataPath + "/" + assetName + ".unity3d");
        yield return www;
        AssetBundle bundle = www.assetBundle;
        GameObject o = Instantiate(bundle.mainAsset) as GameObject;
        // Unload(false) frees the bundle itself but keeps the instantiated object and the assets
        // it already loaded.
        bundle.Unload(false);
        www.Dispose();
        if (onLoaded != null)
        {
            onLoaded(o);
        }
    }
}
