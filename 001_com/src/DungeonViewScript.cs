/*
 * Builds a dungeon map screen from GameCache.dungeonMapResponse. On start it either sends a map
 * request when nothing is cached or builds the view at once: it loads the background texture and
 * spawns one entry per dungeon model into dungeonList. Entries and incoming per-dungeon updates
 * share dungeonList, which is cleared before each rebuild and before paging to the previous or
 * next map. Presses on entries send a request chosen by DungeonType, and hint responses either
 * claim an entry's reward or queue repeating tips. Destroying the view clears the cached map, so
 * the next start requests it again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think;
using com.think.io;
using com.think.messages;
using com.think.manager.dialog;
public class DungeonViewScript : SceneViewer {
	public GameObject[] button;
	public UILabel DungeonName;
	public UITexture textureBackground;
	public GameObject dungeon;
	public GameObject dungeonReward;
	public GameObject fatherObj;
	/// <summary>
	/// Entry scripts for the dungeons shown now; the list is created on the first initViewInfo
	/// call.
	/// </summary>
	private List<DungeonInfoScript> dungeonList;
	public GameObject prfabsDungeonReward;
	public override void OnBack () {
		base.OnBack ();
		SceneManager.BackScene ();
	}
	protected override void _OnStart ()
	{
		base._OnStart ();
		if (GameCache.dungeonMapResponse == null) {
			RequestFactory.SendDungeonRequest ((byte)0, 0, 0, 0, false, 0, true);
		} else {
			initViewInfo();
		}
		SceneManager.Instance.PlaySound (3,true);
	}
	
	protected override void _OnEable () {
		SceneManager.Instance.PlaySound (3,true);
		base._OnEable ();
	}

	public GameObject objItemTipMParnt;

	/// <summary>
	/// Does nothing without a cached map. Otherwise it records the map's current dungeon id, swaps
	/// in the background material and rebuilds the entries, clearing earlier ones so a second call
	/// does not duplicate them.
	/// </summary>
	public void initViewInfo() {
		if (GameCache.dungeonMapResponse != null) {
			GameCache.CurrentDungeonId = GameCache.dungeonMapResponse.CurrentDungeonId;
			Material m = new Material (Shader.Find ("Unlit/Texture"));
			m.mainTexture = Utils.LoadTextureAsResource ("pve/background/" + GameCache.dungeonMapResponse.DungeonImageID);
			textureBackground.material = m;
			
			DungeonName.text = GameCache.dungeonMapResponse.CurrentDungeoNname;
			if (dungeonList == null) {
				dungeonList = new List<DungeonInfoScript>();
			} else {
				ClearDungeonList();
			}
			foreach (DungeonModelResponse dmr in GameCache.dungeonMapResponse.DungeonModelResponseList) {
				setDungeom (dmr);
			}	
		}
	}

	/// <summary>
	/// Merges one dungeon update: it replaces the model of the entry with the same DungeonMapID, or
	/// spawns a new entry when none matches. It relies on dungeonList having been created by
	/// initViewInfo.
	/// </summary>
	public DungeonModelResponse DungeonResponse {
		set {
			bool isResponding = false;
			foreach(DungeonInfoScript dis in dungeonList) {
				if (dis.DM.DungeonMapID == value.DungeonMapID) {
					dis.DM = value;
					isResponding = true;
					break;
				}
			}
			if (!isResponding) {
				setDungeom (value);	
			}
		}
	}

	private void setDungeom(DungeonModelResponse dm) {
		// DungeonType 3 uses the reward prefab and every other type the normal one; the entry is
		// placed under fatherObj at the model's Where_x, Where_y.
		GameObject dungeonClone = Utils.getInst (fatherObj, dm.DungeonType == 3 ? dungeonReward : dungeon);
		dungeonClone.transform.localPosition = new Vector3((float)dm.Where_x,(float)dm.Where_y,0);

		DungeonInfoScript dungeonInfoScript = dungeonClone.GetComponentInChildren<DungeonInfoScript> ();
		dungeonInfoScript.DM = dm;
		dungeonInfoScript.Receiver = gameObject;
		dungeonList.Add (dungeonInfoScript);
	}

	/// <summary>
	/// Requests the previous map and removes the current entries right away, before the reply
	/// arrives.
	/// </summary>
	private void OnPressPrefor() {
		SendDungeon (0, GameCache.dungeonMapResponse.LastDungeonId, 0,0, false,false);
		ClearDungeonList ();
	}

	private void OnPressNext() {
		SendDungeon (0, GameCache.dungeonMapResponse.NextDungeonId, 0,0, false,false);
		ClearDungeonList ();
	}

	private void ClearDungeonList() {
		if (dungeonList != null && dungeonList.Count > 0) {
			foreach(DungeonInfoScript dis in dungeonList) {
				Utils.SetActive(dis.gameObject,false);
				// The entry is deactivated first because Destroy only takes effect at the end of
				// the frame, so entries disappear immediately.
				UnityEngine.Object.Destroy(dis.gameObject);
			}
			dungeonList.Clear();
		}
	}

	private void OnDelDungeon(DungeonInfoScript dis) {
		Utils.SetActive(dis.gameObject,false);
		UnityEngine.Object.Destroy (dis.gameObject);
		dungeonList.Remove (dis); 
	}

	/// <summary>
	/// Types 0 and 4 send request kind 1, with the loading check only for type 0. Type 1 creates a
	/// GVE fight, and type 3 sends kind 7; any other type is ignored. Types 0, 3 and 4 first store
	/// the map and dungeon id in GameCache.
	/// </summary>
	private void OnPressDungeon(DungeonModelResponse dm) {
		if (dm.DungeonType == 0 || dm.DungeonType == 4) {
			GameCache.dungeonMapID = dm.DungeonMapID;
			GameCache.CurrentDungeonId = dm.DungeonId;

			SendDungeon (1, dm.DungeonId, 0,dm.DungeonMapID,false,dm.DungeonType == 4?false:true);
		} else if (dm.DungeonType == 1) {
			RequestWrapper request;
			RequestFactory.GetGVE_FightCreateRequest(out request,0,0,dm.DungeonMapID);
			QueueCache.instance.sendRequest(request);
		} else if (dm.DungeonType == 3) {
			GameCache.dungeonMapID = dm.DungeonMapID;
			GameCache.CurrentDungeonId = dm.DungeonId;
			
			SendDungeon (7, dm.DungeonId, 0,dm.DungeonMapID,false,true);
		}
	}

	private void SendDungeon(byte dungeonType, int dungeonId, int generalId,int dungeonMapID,bool ischecked,bool checkLoading) {
		RequestFactory.SendDungeonRequest (dungeonType, dungeonId, generalId,dungeonMapID,false,0,checkLoading);
	}

	private void OnTianXia() {
		SceneManager.loadScene (50110);
	}

	private void OnZhuCheng() {
		SceneManager.loadScene (50102);
	}

	private void OnBiWu() {
		SceneManager.Instance.loadScene(50109);
	}

	private void OnBuyToken() {
		RequestFactory.SendBuyRequest(0,0);
	}

	private void NoCanFightTips()
	{
		SceneManager.AddTips("当前据点未解锁");
	}
	
	protected override void SetViewTips (UIHintListResponse response) {
		UIHintListResponse tempResponse = response;
		bool isHit = false;

		// A hint whose Award_id matches an entry with a Resource opens that reward dialog. The
		// entry is then removed from the view and from the cached map, so a later initViewInfo
		// will not recreate it.
		foreach(DungeonInfoScript dis in dungeonList) {
			if(dis.DM.Resource !=null &&  dis.DM.DungeonMapID == response.Award_id)
			{
				// Removing during iteration works only because both loops break right after the
				// removal; continuing would make the enumerator throw.
				dungeonList.Remove (dis);
				isHit = true;
				DialogManager.instance.SSS (DialogType.SSS, dis.DM.Resource);
				Utils.SetActive(dis.gameObject,false);
				UnityEngine.Object.Destroy (dis.gameObject);
				if(GameCache.dungeonMapResponse!=null){
					foreach(DungeonModelResponse dungeonModelResponse in GameCache.dungeonMapResponse.DungeonModelResponseList){
						if(dungeonModelResponse.DungeonMapID== dis.DM.DungeonMapID && dungeonModelResponse.DungeonId == dis.DM.DungeonId){
							GameCache.dungeonMapResponse.DungeonModelResponseList.Remove(dungeonModelResponse);
							break;
						}
					}
				}
				break;
			}
		}
		
		// Unmatched hints are stored and shown through AddViewHitTips after 0.2 s and then every
		// 0.6 s.
		if (!isHit) {
			__listHit = tempResponse.UiHintList;
			InvokeRepeating ("AddViewHitTips",0.2f, 0.6f);
		}
	}
	
	protected override void AddViewHitTips () {
		AddViewTips(objItemTipMParnt);
	}
	
	private HelpMMScript hMM;
	
	/// <summary>
	/// HelpMMScript is looked up lazily and cached; if no child has one, the text is dropped.
	/// </summary>
	public void AddHelpMM(string str) {
		if (hMM == null) {
			hMM = gameObject.GetComponentInChildren<HelpMMScript>();
		}
		if (hMM != null) {
			hMM.AddHelpTips (str);
		}
	}
	
	public override void _OnReset ()
	{
		base._OnReset ();
		if (hMM == null) {
			hMM = gameObject.GetComponentInChildren<HelpMMScript>();
		}
		if (hMM != null) {
			hMM.OnReset_ ();
		}
	}

	protected override void _OnDestroy ()
	{
		// Clearing the cache makes the next _OnStart send a fresh map request instead of reusing
		// old data.
		if (GameCache.dungeonMapResponse != null)
			GameCache.dungeonMapResponse = null;
		base._OnDestroy ();
	}
}
