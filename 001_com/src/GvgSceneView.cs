/*
 * Renders a two-sided battle on a grid fifty cells wide, where cell (x, y) is cells[x + 50 * y].
 * Server messages arrive through FightResponse, ObjectResponse and ActionResponse. When the local
 * player is the defender, x is mirrored to 49 - x and the side flags and scores are swapped before
 * drawing. Objects become GvgPlayer instances held in players and found by ObjectID, and actions
 * move, animate or damage them. Clicks highlight cells and then send a fight request with x
 * mirrored back to server coordinates.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;
using System;

public class GvgSceneView : SceneViewer {

	public GvgSkillItem[] skills;

	public GvgSoilder currentSolider;
	
	public UISprite spriteSoliderIcon;
	
	public GameObject parentSoliderList;
	
	public GvgCellItem[] cells;
	
	public UILabel labelAttackGroupName;
	
	public UILabel labelDefendGroupName;
	
	public UISlider sliderAttackerScore;
	
	public UISlider sliderDefenderScore;
	
	public UILabel labelAttackerScore;
	
	public UILabel labelDefenderScore;
	
	public GameObject[] prefabAttacker;
	
	public GameObject[] prefabDefender;
	
	private GVGFightResponse mFightResponse;
	
	private int defaultsoliderIconId;
	
	private byte defaultSoliderType;
	
	private byte cellSelectType;
	
	private int useSkillId;
	
	private int attackerScore;
	
	private int defenderScore;
	
	private bool isDefender;
	
	/// <summary>
	/// Holds the cells that are currently shining, so stopShine turns off exactly the set that was
	/// last highlighted.
	/// </summary>
	private int[] cacheCellIndexes;
	
	private List<GvgPlayer> players = new List<GvgPlayer>();
	
	private bool mIsAutoClearSkillCd;
	
	public GVGObjectResponse ObjectResponse{
		set{
			GVGObjectResponse resp = value;
			if(isDefender){
				revert(resp);
			}
			UpdateObject(resp);
		}
	}
	
	public GVGActionResponse ActionResponse{
		set{
			GVGActionResponse resp = value;
			if(isDefender){
				revert(resp);
			}
			UpdateAction(resp);
		}
	}
	
	/// <summary>
	/// isDefender is updated before mirroring. The whole message, including nested objects and
	/// actions, is mirrored once here, so the lists below go straight to UpdateObject and
	/// UpdateAction without a second revert.
	/// </summary>
	public GVGFightResponse FightResponse{
		set{
			mFightResponse = value;
			if(mFightResponse.__isset.isEnemy){
				isDefender = mFightResponse.IsEnemy;
			}
			if(isDefender){
				revert(mFightResponse);
			}
			// RespType 0 only empties the players list, so later objects are then treated as new.
			if(mFightResponse.RespType == 0){
				Init();
			}
			if(mFightResponse.__isset.objectList){
				UpdateObjectList(mFightResponse.ObjectList);
			}
			if(mFightResponse.__isset.actionList){
				UpdateActionList(mFightResponse.ActionList);
			}
			bool isUpdateScore = false;
			if(mFightResponse.__isset.ownerPoint){
				attackerScore = mFightResponse.OwnerPoint;
				isUpdateScore = true;
			}
			if(mFightResponse.__isset.enemyPoint){
				defenderScore = mFightResponse.EnemyPoint;
				isUpdateScore = true;
			}
			if(isUpdateScore){
				UpdateScore();
			}
		}
	}
	
	public bool IsAutoClearSkillCd{
		get{return mIsAutoClearSkillCd;}
	}
	
	#region MONO METHODS
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		RequestFactory.sendGVGFightRequest(0,0,0, 0, 0);
	}
	
	public override void OnBack ()
	{
		base.OnBack ();
		SceneManager.BackScene();
	}
	
	#endregion
	
	private void Init(){
		players.Clear();
	}
	
	private void OnChangeSolider(){
		Utils.SetActive(parentSoliderList, true);
	}
	
	/// <summary>
	/// Soldiers may only be placed in column 7, rows 0 to 2 (indexes 7, 57 and 107).
	/// </summary>
	private void OnSelectSoliderToFight(){
		stopShine();
		cellSelectType = 1;
		hightLightCells(new int[]{7,57,107});
	}
	
	/// <summary>
	/// Skills may target columns 7, 12, ..., 42 on rows 0 to 2; for example, index 62 is x 12, y 1.
	/// </summary>
	public void OnSelecSkill(int skillId){
		stopShine();
		cellSelectType = 2;
		useSkillId = skillId;
		hightLightCells(new int[]{7,57,107,
								12,62,112,
								17,67,117,
								22,72,122,
								27,77,127,
								32,82,132,
								37,87,137,
								42,92,142});
	}
	
	public void OnSelectSolider(int id, byte soliderType){
		defaultsoliderIconId = id;
		defaultSoliderType = soliderType;
		Utils.ChangeGeneralSpriteIcon(spriteSoliderIcon, string.Empty + id);
		Utils.SetActive(parentSoliderList, false);
	}
	
	/// <summary>
	/// A pending skill takes the click first. Otherwise a click in column 7 spawns a soldier only
	/// after the soldier cooldown has finished.
	/// </summary>
	public void OnSelectCell(int cellX, int cellY){
		if(cellSelectType == 2){
			stopShine();
			createSkill(cellX, cellY);
			cellSelectType = 0;
		}else if(cellX == 7 && currentSolider.IsFree()){
			createSolider(cellX, cellY);
		}
	}
	
	/// <summary>
	/// Converts x back to server coordinates, so a defender clicking x 7 sends x 42.
	/// </summary>
	private void createSolider(int cellX, int cellY){
		if(isDefender){
			cellX = 49 - cellX;
		}
		RequestFactory.sendGVGFightRequest(1, 0, defaultSoliderType, cellX, cellY);
		currentSolider.StartCd();
	}
	
	private void createSkill(int cellX, int cellY){
		if(isDefender){
			cellX = 49 - cellX;
		}
		RequestFactory.sendGVGFightRequest(2,useSkillId,0,cellX,cellY);
		foreach(GvgSkillItem skill in skills){
			if(skill.skillId == useSkillId){
				skill.StartCd();
				break;
			}
		}
	}
	
	private void hightLightCells(int[] cellIndexes){
		cacheCellIndexes = cellIndexes;
		for(int i = 0, len = cellIndexes.Length; i < len; i++){
			cells[cellIndexes[i]].StartShine();
		}
	}
	
	private void stopShine(){
		if(cacheCellIndexes != null){
			for(int i = 0, len = cacheCellIndexes.Length;i < len; i++){
				cells[cacheCellIndexes[i]].StopShine();
			}
		}
	}
	
	private void UpdateObjectList(List<GVGObjectResponse> objects){
		if(objects != null){
			for(int i = 0, len = objects.Count; i < len; i++){
				UpdateObject(objects[i]);
			}
		}
	}
	
	private void UpdateActionList(List<GVGActionResponse> actions){
		if(actions != null){
			for(int i = 0, len = actions.Count; i < len; i++){
				UpdateAction(actions[i]);
			}
		}
	}
	
	/// <summary>
	/// RespType 0 updates an existing object or spawns a new one, and RespType 1 removes it. New
	/// units use the defender prefabs when IsEnemy is true and slot 0 or 1 by SoldierType. They are
	/// parented under the cell's parent so that localPosition matches the cells.
	/// </summary>
	private void UpdateObject(GVGObjectResponse mObject){
		if(mObject.RespType == 0){
			if(isInScene(mObject)){
				GvgPlayer player = getPlayer(mObject.ObjectID);
				player.Response = mObject;
				moveTo(player, mObject.Cell_x, mObject.Cell_y);
			}else{
				int index = mObject.SoldierType == 0 ? 0 : 1;
				GameObject go = Utils.getInst(cells[mObject.Cell_x + 50 * mObject.Cell_y].gameObject.transform.parent.gameObject, mObject.IsEnemy ? prefabDefender[index] : prefabAttacker[index]);
				GvgPlayer p = go.GetComponent<GvgPlayer>();
				p.Response = mObject;
				p.Action = GvgPlayer.GPAction.Run;
				moveTo(p, mObject.Cell_x, mObject.Cell_y);
				players.Add(p);
			}
		}else if(mObject.RespType == 1){
			GvgPlayer p = getPlayer(mObject.ObjectID);
			if(p != null){
				Utils.SetActive(p.gameObject,false);
				Destroy(p.gameObject);
				players.Remove(p);
			}
		}
	}
	
	/// <summary>
	/// Type 2 moves a unit, type 5 plays its attack animation and type 6 places a skill effect;
	/// types 3 and 4 do nothing here. A harm list is applied whatever the type.
	/// </summary>
	private void UpdateAction(GVGActionResponse mAction){
		switch(mAction.ActionType){
		case 2:
			GvgPlayer playerMove = getPlayer(mAction.ObjectID);
			if(playerMove != null){
				moveTo(playerMove, mAction.Move_cell_x, mAction.Move_cell_y);
			}
			break;
		case 3:
		case 4:
			
			break;
		case 5:
			GvgPlayer attacker = getPlayer(mAction.ObjectID);
			if(attacker != null){
				attacker.Action = GvgPlayer.GPAction.Attack;
			}
			break;
		case 6:
			createSkill(mAction.Skill_id, mAction.Cell_x, mAction.Cell_y);
			break;
		}
		if(mAction.__isset.gvgHarmTargetList){
			UpdateHarmList(mAction.GvgHarmTargetList);
		}
	}
	
	private void UpdateHarmList(List<GVGHarmTargetResponse> harms){
		for(int i = 0, len = harms.Count; i < len; i++){
			UpdateHarm(harms[i]);
		}
	}
	
	private void UpdateHarm(GVGHarmTargetResponse harm){
		GvgPlayer player = getPlayer(harm.TargetObjectID);
		if(player != null){
			player.Harm = harm;
		}
	}
	
	/// <summary>
	/// Both bars share one total, so scores of 30 and 10 fill 0.75 and 0.25; each label shows its
	/// score minus 1.
	/// </summary>
	private void UpdateScore(){
		int sum = attackerScore + defenderScore;
		float attackerValue = (float)attackerScore / (float)sum;
		float defendValue = 1 - attackerValue;
		sliderAttackerScore.sliderValue = attackerValue;
		sliderDefenderScore.sliderValue = defendValue;
		labelAttackerScore.text = Convert.ToString(attackerScore - 1);
		labelDefenderScore.text = Convert.ToString(defenderScore - 1);
	}

	
	/// <summary>
	/// -1 marks a point value that is absent. A point present on only one side moves to the other
	/// side and the emptied side is marked unset, so OwnerPoint 12 alone becomes EnemyPoint 12. The
	/// player maps are swapped only when both exist.
	/// </summary>
	private void revert(GVGFightResponse mFight){
		int attackerScore = -1;
		int defenderScore = -1;
		if(mFight.__isset.ownerPoint){
			attackerScore = mFight.OwnerPoint;
		}
		if(mFight.__isset.enemyPoint){
			defenderScore = mFight.EnemyPoint;
		}
		if(attackerScore != -1){
			mFight.EnemyPoint = attackerScore;
		}else{
			mFight.__isset.enemyPoint = false;
		}
		if(defenderScore != -1){
			mFight.OwnerPoint = defenderScore;
		}else{
			mFight.__isset.ownerPoint = false;
		}
		
		if(mFight.__isset.ownerPlayerMap && mFight.__isset.enemyPlayerMap){
			Dictionary<string, int> enemyMap = mFight.OwnerPlayerMap;
			mFight.OwnerPlayerMap = mFight.EnemyPlayerMap;
			mFight.EnemyPlayerMap = enemyMap;
		}
		if(mFight.__isset.objectList){
			foreach(GVGObjectResponse resp in mFight.ObjectList){
				revert(resp);
			}
		}
		if(mFight.__isset.actionList){
			foreach(GVGActionResponse action in mFight.ActionList){
				revert(action);
			}
		}
	}
	
	/// <summary>
	/// Only fields flagged as set are mirrored, so absent coordinates stay absent.
	/// </summary>
	private void revert(GVGObjectResponse mObject){
		if(mObject.__isset.cell_x){
			mObject.Cell_x = 49 - mObject.Cell_x;
		}
		if(mObject.__isset.isEnemy){
			mObject.IsEnemy = !mObject.IsEnemy;
		}
	}
	
	private void revert(GVGActionResponse mAction){
		if(mAction.__isset.cell_x){
			mAction.Cell_x = 49 - mAction.Cell_x;
		}
		if(mAction.__isset.move_cell_x){
			mAction.Move_cell_x = 49 - mAction.Move_cell_x;
		}
	}
	
	/// <summary>
	/// An index past the end of cells falls back to cell 0.
	/// </summary>
	private void moveTo(GvgPlayer p, int cellX, int cellY){
		int idx = cellX + cellY*50;
		if(idx >= cells.Length){
			idx = 0;
		}
		p.transform.localPosition = cells[idx].transform.localPosition;
	}
	
	/// <summary>
	/// The two-argument overload sends a request, whereas this one places the effect prefab from
	/// the skill's config at the cell.
	/// </summary>
	private void createSkill(int skillId,int cellX, int cellY){
		int idx = cellX + cellY*50;
		if(idx >= cells.Length){
			idx = 0;
		}
		PrefabComponentManager.ComponentConfigItem config = PrefabComponentManager.instance.GetPrefabComponentConfig(skillId);
		GameObject go = Instantiate(Resources.Load(config.Path)) as GameObject;
		go.transform.parent = cells[idx].transform.parent;
		go.transform.localPosition = cells[idx].transform.localPosition;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
	}
	
		
	/// <summary>
	/// Linear scan by ObjectID; getPlayer does the same scan but returns the match, or null when
	/// none exists.
	/// </summary>
	private bool isInScene(GVGObjectResponse mObject){
		foreach(GvgPlayer p in players){
			if(p.Response.ObjectID == mObject.ObjectID){
				return true;
			}
		}
		return false;
	}
	
	private GvgPlayer getPlayer(int objectId){
		foreach(GvgPlayer p in players){
			if(p.Response.ObjectID == objectId){
				return p;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Stores the toggle state that GvgSkillItem reads to skip its cooldown.
	/// </summary>
	private void OnSetAutoClearSkillCD(bool isChecked){
		mIsAutoClearSkillCd = isChecked;
	}
}
