/*
 * Start does nothing; the one private helper asks AssetBundleLoader to load the asset named "Scene
 * - Conquer".
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using robot;
using com.think.data.cache.player;

public class TestView : MonoBehaviour {

	void Start () {
	}

	private void LoadHelp ()
	{
		AssetBundleLoader.Instance.loadAsset("Scene - Conquer");
	}

}
