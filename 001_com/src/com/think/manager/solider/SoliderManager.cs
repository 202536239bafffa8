/*
 * Keeps a single catalogue of soldier entries that is built the first time an id is looked up, and
 * supplies per-entry atlas objects and cached textures. loadJson parses the "Solider" text
 * resource into the item list once, and later lookups scan that list for the id. Each item creates
 * its attacker or defender atlas prefab on first read and places it under the scene manager's
 * cached component parent. Assigning null to an atlas destroys that object, so the next read
 * builds it again. A separate dictionary keyed by path reuses Resources.Load results until it is
 * cleared.
 */
using System;
using System.Collections.Generic;
using LitJson;
using System.Text;
using UnityEngine; 

namespace com.think.manager.solider { 
	public class  SoliderItem  {
		
		/// <summary>
		/// Null until AttackerAtlas is first read, and again after null is assigned to it.
		/// </summary>
		private UIAtlas attackerAtlas;
		
		private UIAtlas defenderAtlas;


		public SoliderItem()
 		{ 
		}
		#region get set 
		public Int16 Id{get; set;} 
		public String Name{get; set;} 
		public String Image{get; set;} 
		public byte[] Position{get; set;} 
		public bool IsHold{get; set;} 
		public byte Audio{get; set;} 
		public byte AudioSkill { get; set; } 
		
		public UIAtlas AttackerAtlas { 
			get {
				// The prefab is instantiated only when nothing is cached, so repeated reads reuse
				// one scene object.
				if(null == attackerAtlas) { 
					GameObject obj = GameObject.Instantiate(Resources.Load(getResourcePath(true))) as GameObject; 
					obj.transform.parent = SceneManager.Instance.cachedComponentParent; 
					attackerAtlas = obj.GetComponent<UIAtlas>();
				} 
				return attackerAtlas;
			} 
			set{ 
				// Only a null assignment destroys the held atlas's GameObject; a non-null
				// assignment just replaces the reference.
				if(value == null && attackerAtlas != null) { 
					GameObject.Destroy(attackerAtlas.gameObject);
				} 
				attackerAtlas = value;
			}
		} 
		public UIAtlas DefenderAtlas{ 
			get {
				if(null == defenderAtlas) { 
					GameObject obj = GameObject.Instantiate(Resources.Load(getResourcePath(false))) as GameObject; 
					obj.transform.parent = SceneManager.Instance.cachedComponentParent; 
					defenderAtlas = obj.GetComponent<UIAtlas>();
				} 
				return defenderAtlas;
			} 
			set{ 
				if(value == null && defenderAtlas != null) { 
					GameObject.Destroy(defenderAtlas.gameObject);
				} 
				defenderAtlas = value;
			}
		}  
		#endregion  
		
		/// <summary>
		/// For example, Name "Archer" gives "Solider/Back/Archer/Archer" when isAttacker is true
		/// and "Solider/Front/Archer/Archer" when it is false.
		/// </summary>
		public string getResourcePath(bool isAttacker)
		{
			StringBuilder builder = new StringBuilder(); 
			builder.Append("Solider/"); 
			builder.Append(isAttacker ? "Back/" : "Front/"); 
			builder.Append(Name); 
			builder.Append("/"); 
			builder.Append(Name); 
			return builder.ToString();
		} 
	}
	
	
	public class SoliderManager { 
		public static readonly SoliderManager instance = new SoliderManager();
		/// <summary>
		/// Set after the first load attempt even when no text was returned, so a missing resource
		/// is not retried.
		/// </summary>
		private bool isLoaded = false; 
		 
		List<SoliderItem> items = new List<SoliderItem>(); 
		
		private SoliderManager()
		{ 
		}
		#region  
		/// <summary>
		/// Returns the first item whose Id matches, or null when none does.
		/// </summary>
		public SoliderItem getSoliderItem(Int16 id) {
			if(!isLoaded) {
				loadJson();
			}
			foreach(SoliderItem item in items) { 
				if(item.Id == id) { 
					return item; 
				} 
			} 
			return null; 
		} 
		
		/// <summary>
		/// Does not trigger loadJson, so it does nothing before the first lookup.
		/// </summary>
		public void clearAllDefenderAtlas() { 
			foreach(SoliderItem item in items) { 
				item.DefenderAtlas = null;
			} 
		} 
		
		/// <summary>
		/// Goes through getSoliderItem, so it can trigger the initial load; ids with no matching
		/// item are skipped.
		/// </summary>
		public void removeUnuseAttackerAtlas(List<Int16> delets) { 
			foreach(Int16 id in delets) { 
				SoliderItem item = getSoliderItem(id); 
				if(item != null) { 
					item.AttackerAtlas = null;
				} 
			} 
		} 
		
		/// <summary>
		/// A null result from Resources.Load is stored too, so later calls with that path return
		/// null without loading again.
		/// </summary>
		Dictionary<string, Texture> soliderTextureMap = new Dictionary<string, Texture>(); 
		public Texture loadSoliderTexture(string path) {
			Texture texture; 
			if(soliderTextureMap.TryGetValue(path, out texture)) { 
				return texture; 
			}
			 
			texture = Resources.Load(path) as Texture; 
			soliderTextureMap.Add(path, texture); 
			
			return texture; 
		} 
		
		/// <summary>
		/// Only drops the dictionary's references; the textures themselves are not unloaded here.
		/// </summary>
		public void clearSoliderTexture() { 
			soliderTextureMap.Clear(); 
		}
		#endregion
		 
		#region   
		/// <summary>
		/// 加载
		/// </summary>
		private void loadJson() {
			string text = SceneManager.Instance.versionController.loadText("Solider"); 
			if(text != null) { 
				JsonData jo = JsonMapper.ToObject(text); 
				
				// Each element of the "solider" array must carry every field read below, and a
				// value that fails to parse throws out of loadJson before isLoaded is set.
				JsonData jsonList = jo["solider"];
				for (int index = 0, length = jsonList.Count; index < length; index++) {
					Int16 id = Int16.Parse(jsonList[index]["id"].ToString());
					string name = jsonList[index]["name"].ToString();
					string image = jsonList[index]["image"].ToString();
					string posString = jsonList[index]["position"].ToString();
					bool hold = bool.Parse(jsonList[index]["hold"].ToString()); 
					Byte audio = Byte.Parse(jsonList[index]["audio"].ToString()); 
					Byte audioSkill = Byte.Parse(jsonList[index]["skillAudio"].ToString()); 
					
					byte[] pos = null; 
					// A comma-separated list such as "1,2,3" becomes {1,2,3}, and each part must
					// parse as 0–255; an empty string leaves Position null.
					if(!String.IsNullOrEmpty(posString)) { 
						string[] tempArray = posString.Split(new char[]{','}); 
						pos = new byte[tempArray.Length]; 
						for(int i = 0, length2 = tempArray.Length; i < length2; i ++) {
							pos[i] = Byte.Parse(tempArray[i]);
						} 
					} 
					 
					SoliderItem item = new SoliderItem();
					item.Id = id; 
					item.Name = name; 
					item.Image = image; 
					item.Position = pos; 
					item.IsHold = hold; 
					item.Audio = audio;
					item.AudioSkill = audioSkill; 
			
					items.Add(item);
				} 
				jo.Clear();
				jo = null;
			}
			 
			isLoaded = true; 
		}
		#endregion
	} 
} 
