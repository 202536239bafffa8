/*
 * Runs the hero boss-dungeon screen. On start it picks the dungeon from cached task info or from
 * defaults, and sends request type 1. UpdateAll takes the server's list and rebuilds the
 * background, the previous/next map buttons and one DungeonGeneralCheckBoxScript entry per
 * general. It then picks the selected entry, preferring the task's target general. Entries report
 * back by SendMessage: OnActivateGeneral shows details, and OnPressFight checks tokens and forces,
 * then sends type 2. OnUpdateDungeonList sends type 3. Because these handlers read response,
 * UpdateAll must have run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;

public class DungeonHeroScript : SceneViewer
{
	public GameObject[] objectHeroDungeon;
	
	public DungeonGeneralAttributeScrite dgs;
	
	public GameObject generalInfo;
	public GameObject fightInfo;
	
	public UIGrid mParntGrid;
	
	public GameObject generalPrfabs;
	
	/// <summary>
	/// Id of the general a task points to. It is cleared once that general has been selected.
	/// </summary>
	private int dungeonTargerId;
	
	private string CurrentDungeoNname;
	
	private List<DungeonGeneralCheckBoxScript> dungeonList;
	
	private BossDungeonGeneralListResponse response;
	
	public UITexture textureBackground;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		NGUITools.SetActive(fightInfo,false);
		// With no cached task info, the defaults are dungeon 0, map 10000 and no target general.
		if(GameCache.cachedSceneInfoFromTask == null){
			GameCache.CurrentDungeonId = 0;
			GameCache.dungeonMapID = 10000;
			dungeonTargerId = 0;
		}else if(GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == SceneId )
		{
			GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[1];
			GameCache.dungeonMapID = GameCache.cachedSceneInfoFromTask[2];
			dungeonTargerId = GameCache.cachedSceneInfoFromTask[3];
		}
		SendDungeon(1,GameCache.CurrentDungeonId,0,GameCache.dungeonMapID,false);

	}
	
	/// <summary>
	/// Type 1 loads the list, type 2 fights and type 3 is sent by OnUpdateDungeonList. The factory
	/// takes the map id before the general id.
	/// </summary>
	private void SendDungeon(byte dungeonType,int dungeonId,int generalId,int dungeonMapID,bool ischecked)
	{
		RequestFactory.GetBossDungeonRequest(dungeonType,dungeonId,dungeonMapID,generalId,ischecked);
	}
	
	private void OnActivateGeneral(DungeonGeneralModelResponse dm)
	{
		if(dm != null)
		{
			dgs.Response = dm;
			NGUITools.SetActive(fightInfo,false);
			NGUITools.SetActive(generalInfo,true && dm != null);
		}
	}
	
	public GameObject SimpleModeObj = null;
	/// <summary>
	/// Sent as the checked flag of a fight request. It is flipped by OnSimpleMode and reset by
	/// OnSetSimpleModeObject.
	/// </summary>
	private bool SimpleMode = true;
	
	private void OnPressFight(DungeonGeneralModelResponse dm)
	{
		if(dm != null && dm.IsCanFight)
		{
			{
				// A token or forces count of zero shows a tip and sends nothing.
				if(Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token)) == 0)
				{
					SceneManager.AddTips("军令不足，无法进入战斗");
					return;
				}
				
				if(  Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0 )
				{
					SceneManager.AddTips("兵力不足，无法进入战斗");
					return;
				}
			}
			
			// Uses the dungeon and current map from the last UpdateAll response.
			SendDungeon(2,response.DungeonId,dm.General_id,response.CurrentDungeonMapId,SimpleMode);
		}
	}
	
	/// <summary>
	/// Hides the general details and shows the fight result in the same place.
	/// </summary>
	public void SetFightInfo(DungeonFightResponse df)
	{
		if(fightInfo != null)
		{
			NGUITools.SetActive(fightInfo,true);
			NGUITools.SetActive(generalInfo,false);
			DungeonFightInfoScript getFight = fightInfo.GetComponentInChildren<DungeonFightInfoScript>();
			getFight.SetInfo(df);
		}
	}
	
	public void UpdateAll(BossDungeonGeneralListResponse resp)
	{
		if(resp != null)
		{
			Utils.SetActive(textureBackground.gameObject,true);
			// The background texture is loaded from the Ui/ resource folder by the response's
			// image id.
			textureBackground.material.mainTexture = Utils.LoadTextureAsResource("Ui/" + resp.Cg_image_id);
			response = resp;
			// The previous-map button is shown only when the server gives a previous map id. It
			// keeps that id as its keyEvent.
			bool active = resp.LastDungeonMapId != 0;
			NGUITools.SetActive(objectHeroDungeon[0],active);
			
			// Puts the refresh cost from the response into the refresh label.
			labelUpdateHeroGoldData.text = "花"+resp.RefeshGold+"元宝刷新副本";
			
			if(active)
			{
				 UILabel dungeonName = objectHeroDungeon[0].GetComponentInChildren<UILabel>();
				 if(dungeonName != null)
				{
					dungeonName.text = "<" + resp.LastDungeonMapName;
				}
				UIButtonEventScript uies = objectHeroDungeon[0].GetComponentInChildren<UIButtonEventScript>();
				uies.receiver = gameObject;
				uies.keyEvent = resp.LastDungeonMapId;
			}
			if(resp.CurrentDungeonMapId != 0)
			{
				UILabel currentDungeonName = objectHeroDungeon[1].GetComponentInChildren<UILabel>();
				if(currentDungeonName != null)
				{
					currentDungeonName.text = resp.CurrentDungeonMapName;
				}
			}
			// The next-map button follows the same rule, using NextDungeonMapId.
			active = resp.NextDungeonMapId != 0;
			NGUITools.SetActive(objectHeroDungeon[2],active);
			if(active)
			{
				UILabel nextDungeonName = objectHeroDungeon[2].GetComponentInChildren<UILabel>();
				if(nextDungeonName != null)
				{
					nextDungeonName.text = resp.NextDungeonMapName + ">";
				}
				UIButtonEventScript btt= objectHeroDungeon[2].GetComponentInChildren<UIButtonEventScript>();
				btt.receiver = gameObject;
				btt.keyEvent = resp.NextDungeonMapId;
			}
			
			Clearlist();
			int index = 0;
			bool isHasCurrentGeneral = false;
			int targerGeneralIndex = -1;
			if(dungeonList == null)
			{
				dungeonList = new List<DungeonGeneralCheckBoxScript>();
			}else
			{
				foreach(DungeonGeneralCheckBoxScript tmpDungeon in dungeonList)
				{
					Destroy(tmpDungeon.gameObject);
				}
				dungeonList.Clear();
			}
			// Builds one entry per general and remembers any entry marked current. It also records
			// the index of the target general.
			foreach(BossDungeonGeneralResponse dgr in resp.BossDungeonGeneralResponseList)
			{
					DungeonGeneralCheckBoxScript script = AddGeneralDungeon(dgr,index,false);	 
					dungeonList.Add(script);
					if(dgr != null && dgr.DungeonGeneralModelResponse != null && dgr.DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
					{
						dgs.Response = dgr.DungeonGeneralModelResponse;
						isHasCurrentGeneral = true;
					}
					if(dungeonTargerId == dgr.General_id)
					{
						targerGeneralIndex = index;
					}
					index++;
			}
			UICheckbox[] allCheckbox =  mParntGrid.GetComponentsInChildren<UICheckbox>();
			// Entries destroyed above stay under the grid until the end of the frame, and the new
			// entries come after them, so the new checkboxes are the last index ones.
			int checkboxOffset = allCheckbox == null ? 0 : allCheckbox.Length - index;
			
			// The task target wins over the server's current general. Resetting dungeonTargerId
			// stops later rebuilds from selecting it again. With 5 old entries and 4 new ones,
			// checkboxOffset is 5, so target index 2 checks allCheckbox[7].
			if(targerGeneralIndex != -1)
			{
				dungeonTargerId = 0;
				if(allCheckbox != null)
				{
					allCheckbox[checkboxOffset + targerGeneralIndex].isChecked = true;
				}
				this.dgs.Response = resp.BossDungeonGeneralResponseList[targerGeneralIndex].DungeonGeneralModelResponse;
			}else if(!isHasCurrentGeneral)
			{
				if(allCheckbox != null)
				{
					allCheckbox[checkboxOffset].isChecked = true;
				}
				this.dgs.Response = resp.BossDungeonGeneralResponseList[0].DungeonGeneralModelResponse;
			}
			mParntGrid.Reposition();

		}
	}
	
	private void Clearlist()
	{
		if(dungeonList != null && dungeonList.Count > 0)
		{
			foreach(DungeonGeneralCheckBoxScript dfs in dungeonList)
			{
				Destroy(dfs.gameObject);
			}
			dungeonList.Clear();
		}
	}
	
	/// <summary>
	/// Updates only the first entry whose GeneralId matches.
	/// </summary>
	public void UpdateDungeonGeneral(BossDungeonGeneralResponse dm)
	{
			foreach(DungeonGeneralCheckBoxScript dgc in dungeonList)
			{
				if(dgc.GeneralId == dm.General_id)
				{
					dgc.Response = dm.DungeonGeneralModelResponse;
					if(dm.DungeonGeneralModelResponse != null)
					{
						dgc.SetInfo(dm.IsLocked,dm.DungeonGeneralModelResponse.ImageID,dm.DungeonGeneralModelResponse.IsCanFight);
						dgc.SetCanFight(dm.DungeonGeneralModelResponse.IsCanFight);
					}else
					{
						dgc.SetInfo(dm.IsLocked,0,false);
					}
					break;
				}
			}
	}
	
	/// <summary>
	/// Makes one list entry under the grid and links it to the grid's draggable panel so the list
	/// scrolls. It then fills the entry through SetInfo and SetCanFight. UpdateAll passes isGird
	/// false and repositions the grid once at the end.
	/// </summary>
	public DungeonGeneralCheckBoxScript AddGeneralDungeon(BossDungeonGeneralResponse dm,int index,bool isGird)
	{
		GameObject tempObj = getInst(mParntGrid.gameObject,(GameObject)generalPrfabs);
		tempObj.GetComponentInChildren<UIDragPanelContents>().draggablePanel = mParntGrid.transform.parent.GetComponentInChildren<UIDraggablePanel>();
		DungeonGeneralCheckBoxScript dgc = tempObj.GetComponentInChildren<DungeonGeneralCheckBoxScript>();
		dgc.Response = dm.DungeonGeneralModelResponse;
		dgc.GeneralId = dm.General_id;
		dgc.receiver = gameObject;
		if(dm != null && dm.DungeonGeneralModelResponse != null)
		{
			dgc.SetInfo(dm.IsLocked,dm.DungeonGeneralModelResponse.ImageID,dm.DungeonGeneralModelResponse.IsCanFight);
			dgc.SetCanFight(dm.DungeonGeneralModelResponse.IsCanFight);
		}else
		{
			dgc.SetInfo(dm.IsLocked,0,false);
		}
		UICheckbox uCheckBox = tempObj.GetComponentInChildren<UICheckbox>();
		// Using the grid as radio root makes every entry checkbox one group, so checking one
		// clears the others.
		uCheckBox.radioButtonRoot = mParntGrid.transform;
		uCheckBox.isChecked = dm == null || dm.DungeonGeneralModelResponse == null ? false : dm.DungeonGeneralModelResponse.IsCurrentDungeonGeneral;
		
		if(isGird)
		{
			mParntGrid.Reposition();
		}
		
		// The bubble is shown only on the task's target general.
		NGUITools.SetActive(dgc.qipao,dm == null ? false : dm.General_id == dungeonTargerId);
		return dgc;
	}
	
	private void OnSimpleMode()
	{
		// The choice is saved in GameCache so OnSetSimpleModeObject can bring it back.
		SimpleMode = !SimpleMode;
		GameCache.saveSimpleMode = SimpleMode;
		Utils.SetActive(SimpleModeObj,SimpleMode);
	}
	
	/// <summary>
	/// The current dungeon general hides the simple-mode toggle and turns SimpleMode off. Other
	/// generals go back to the saved choice.
	/// </summary>
	private void OnSetSimpleModeObject(bool isCurrentDungeonGeneral)
	{
		NGUITools.SetActive(SimpleModeParentObj,!isCurrentDungeonGeneral);
		SimpleMode = GameCache.saveSimpleMode && !isCurrentDungeonGeneral;
		Utils.SetActive(SimpleModeObj,SimpleMode);
	}
	
	public static GameObject getInst( GameObject parentObj ,  GameObject prefab)
    {
	GameObject sInst = (GameObject) GameObject.Instantiate(prefab);
        // Setting parent keeps world scale, so local scale is reset to 1 to match the grid.
        sInst.transform.parent = parentObj.transform;
	sInst.transform.localScale = new Vector3(1 ,1 ,1);
	return  sInst;
    }
	
	public override void OnBack ()
	{
		// Clearing the task info makes the next start use the defaults.
		GameCache.cachedSceneInfoFromTask = null;
		base.OnBack ();
	}
	public GameObject SimpleModeParentObj;
	public UILabel labelUpdateHeroGoldData;
	
	

	private void OnHeroDungeonList(int dungeonMapId)
	{
		SendDungeon(1,0,0,dungeonMapId,false);
	}
	
	private void OnUpdateDungeonList()
	{
		SendDungeon(3,response.DungeonId,0,response.CurrentDungeonMapId,false);
	}
}
