/*
 * Process-wide cache of Unity WWW loads for asset bundles under the app's persistent data folder.
 * Get starts one load per bundle name and keeps returning that same object. Remove unloads its
 * bundle, disposes it and forgets it, so the next Get for that name starts a fresh load.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.think.data{
	public class WWWManager  {
		private WWWManager (){}  
		public static readonly WWWManager instance = new WWWManager();
		Dictionary<string, WWW> wwwCache = new Dictionary<string, WWW>();
		
		private bool used=false;
		public bool Used{
			set{used = value;}
			get{return used;}
		}
		private string _url;
		public string BaseUrl{
			get{
				if(_url==null){
					_url = "file:///" +Application.persistentDataPath+"/assets/";
				}
				return _url;
			}
		}
		
		public WWW Get(string bundleName){
			if(!wwwCache.ContainsKey(bundleName)){
				wwwCache.Add(bundleName, new WWW(BaseUrl+bundleName));
			}
			return wwwCache[bundleName];
		}
		
		public void Remove(string bundleName){
			if(wwwCache.ContainsKey(bundleName)){
				if(wwwCache[bundleName]!=null && wwwCache[bundleName].assetBundle!=null){
					// Unload(false) frees the bundle but leaves assets already loaded from it in
					// memory.
					wwwCache[bundleName].assetBundle.Unload(false);
				}
				if(wwwCache[bundleName]!=null){
					wwwCache[bundleName].Dispose();
				}
				wwwCache.Remove(bundleName);	
			}
		}
	}
}
