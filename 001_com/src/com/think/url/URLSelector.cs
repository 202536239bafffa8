/*
 * A singleton holds the server endpoints for login, resources and update checks, and fills them
 * with fixed defaults the first time Current is read. Every forwarding property reads or writes
 * through Current. Setting one of them before any read therefore loads the defaults first and then
 * overrides only that field. The two URL properties append fixed file paths to the current
 * resource host.
 */
using UnityEngine; 
using LitJson;

namespace com.think.url { 
	public class URLItem {
		public URLItem()
 		{ 
		} 
		public string LoginServerIp {get; set;}
		public int LoginServerPort {get; set;}
		public string ResourceServerHost {get; set;}
		public string MUpdateApkUrl {get; set;}
	}
	
	public class URLSelector {
		public readonly string VERSION_CONFIG_FILE_NAME = "vc/index";
		public readonly string configFileName = "/v_i.jso"; 
		public readonly string configPublisher = "resouce/publisher_";
		public readonly string testVersion = "test/";
		public readonly string configV = "resouce/";
		public static readonly URLSelector instance = new URLSelector();
	 	private URLItem _current; 
		private URLSelector() {
		}  
		
		/// <summary>
		/// Built from ResourceServerHost on each read, so a changed host applies at once; no
		/// separator is added, so the host needs a trailing slash.
		/// </summary>
		public string version_check_Url {  
			get {
				return ResourceServerHost + "checktest.txt";
			}
		}
		
		public string tUpdateApkUrl {  
			get {
				// The "#" is kept as literal text, and nothing in this class replaces it.
				return ResourceServerHost + "publisher_#/checkversion.txt";
			}
		}
		
		private void prepareData() { 
			_current = new URLItem(); 
			_current.LoginServerIp = "203.0.113.36"; 
			_current.LoginServerPort = 8001; 
		 	_current.ResourceServerHost = "http://203.0.113.37/"; 
			_current.MUpdateApkUrl =  "http://203.0.113.37/publisher_#/checkversion.txt"; 
		} 

		
		/// <summary>
		/// Returns the same URLItem after the first call, so values assigned through the setters
		/// persist.
		/// </summary>
		public URLItem Current {
			get {
				if(_current == null) {
					prepareData(); 
				}
				return _current;
			} 
		} 
		
		public string LoginServerIp {
			get {
				return Current.LoginServerIp;
			} 
			set {
				Current.LoginServerIp = value;
			} 
		} 
		
		public int LoginServerPort {
			get {
				return Current.LoginServerPort;
			} 
			set {
				Current.LoginServerPort = value;
			} 
		} 
		
		public string ResourceServerHost {
			get {
				return Current.ResourceServerHost;
			} 
			set {
				Current.ResourceServerHost = value;
			} 
		} 
		
		public string MUpdateApkUrl {
			get {
				return Current.MUpdateApkUrl;
			} 
			set {
				Current.MUpdateApkUrl = value;
			} 
		}	
	}
} 
