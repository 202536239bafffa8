/*
 * Drives a scrolling row of tollgate items along which the player's fight figure advances, over a
 * background strip of textures that is recycled as it scrolls. Setting Response resets the view
 * and lays items out one every 0.3 s. Setting TollgateResponse either queues an update for an
 * existing item or appends a new one. Setting TollgateFightList replays a list of fight results
 * one entry at a time. Each step flows through OnStartTollFight, OnCeshi, the tween callbacks and
 * EndAction, and IsCanFight is true only when no such sequence is pending.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.messages;
public class TollgateViewScript : SceneViewer
{
	/// <summary>
	/// Leftward scroll applied by OnCeshi; also the x of the first item when the current checkpoint
	/// is the first one.
	/// </summary>
	public int PlayerValue =90;
	/// <summary>
	/// Spacing between neighbouring items; EndAction scrolls by TollGateValue - PlayerValue, which
	/// is 105 with these defaults.
	/// </summary>
	public int TollGateValue = 195;
	
	public TollgateFightScript fight;
	public UILabel tollGateName;
	public UILabel tollGateInfo;
	public UILabel tollGateProgressRate;
	public GameObject prefabTollgateItem;
	public GameObject prefabsTollgateFight;
	public UIButtonEventScript buttonAutoTollgate;
	private Vector3 transTollgateStart;
	private Vector3 gridInit;
	public UIGrid grid;
	/// <summary>
	/// Set when TollgateResponse matched an existing item; OnStartTollFight consumes it once.
	/// </summary>
	private bool UpdateTollgate = false;
	/// <summary>
	/// Local position where AddTollgateByResponse places the next item.
	/// </summary>
	private Vector3 lastTollgate = Vector3.zero;
	private List<TollgateItemScript> tollList;
	public StrategyListScript strategyList{get;set;}
	
	public UITexture[] tollgateBackgrounds;
	public GameObject objectTollgateBackground;
	private Vector3 backgroundStartV3;
	private bool InitToll = true;
	
	/// <summary>
	/// List position of the item that becomes current once the post-fight scroll ends; -1 when none
	/// is pending.
	/// </summary>
	private int nextTollgateIndex = -1;
	private int tollGateIndex = 0;
	/// <summary>
	/// Leftward scroll accumulated since the last background rotation in EndToMoveByBackground.
	/// </summary>
	private int gollgateBackgroundMove = 0;
	private ThroughDungeonGeneralListResponse response = null;
	private ThroughDungeonGeneralResponse tollgateResponse = null;
	/// <summary>
	/// Position in tollgateFightList.ThroughFightResponseList of the fight being replayed.
	/// </summary>
	private byte autoTollgateIndex =0;
	private ThroughFightListResponse tollgateFightList = null;
	/// <summary>
	/// -1 after ResetView; OnCeshi and EndAction read it to choose between starting the first
	/// fight, scrolling the grid, or moving the figure directly.
	/// </summary>
	private int tollGateLevel = -1;
	private TollgateItemScript currentTollgate = null;
	/// <summary>
	/// 3 when the current checkpoint is the first entry, otherwise 4; AddTollgate uses it to offset
	/// the figure's first move.
	/// </summary>
	private int maxTOllGateNum =3;
	private bool isCanFight = true;
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		// Start positions captured here are what ResetView restores.
		gridInit = grid.transform.localPosition;
		transTollgateStart = fight.gameObject.transform.localPosition;
		backgroundStartV3 = tollgateBackgrounds[0].gameObject.transform.localPosition;
		fight.MparntView =this.gameObject;
		// EndAction only reacts to a figure whose PlayerType is 0.
		fight.PlayerType =0;
		tollList = new List<TollgateItemScript>();
		strategyList= this.gameObject.GetComponentInChildren<StrategyListScript>();
		if(strategyList!=null)
			strategyList.SendStrategyList();
		
	}
	private void OnBarrierOperating (int operatingType)
	{
		switch(operatingType){
		// Requests are sent only when no replay list is active, so a running replay is not
		// restarted.
		case (int)TurnBaseOperatingType.AUTOMATIC:
			
			if(response.CanAatomatic&&this.tollgateFightList == null)
				RequestFactory.SendThroughDungeonRequest((byte)4,response.CurrentDungeonMapId,response.CurrentDungeonMapId,0);
			break;
		case (int)TurnBaseOperatingType.START_FIGHT:
			if(this.tollgateFightList == null)
				RequestFactory.SendThroughDungeonRequest((byte)3,response.CurrentDungeonMapId,response.CurrentDungeonMapId,0);
			break;
		case (int)TurnBaseOperatingType.RESET:
			SceneManager.Instance.loadScene(SceneID.DUNGEON_TOLLGATE);
			GameCache.Save_Function_Id=(int)ViewID.BarrierDungeonMapView;
			break;		
		}
	}
	
	private void ResetView ()
	{
		grid.transform.localPosition = this.gridInit;
		this.fight.gameObject.transform.localPosition = this.transTollgateStart;
		this.lastTollgate = Vector3.zero;
		// Items start one spacing in; Init lowers this to PlayerValue when the current checkpoint
		// is the first entry.
		this.lastTollgate.x = this.TollGateValue;
		this.maxTOllGateNum = 3;
		this.tollGateLevel = -1;
		this.tollGateIndex = 0;
		gollgateBackgroundMove =0;
		objectTollgateBackground.gameObject.transform.localPosition = Vector3.zero;
		Vector3 posBackground = backgroundStartV3;
		// Backgrounds are laid side by side 1176 apart, e.g. three textures at x0, x0 + 1176 and
		// x0 + 2352.
		foreach(UITexture background in tollgateBackgrounds){
			background.gameObject.transform.localPosition = posBackground;
			posBackground.x +=1176;
		}
		if(tollList != null)
		{
			foreach(TollgateItemScript item in tollList)
			{
				Utils.SetActive(item.gameObject, false);
				UnityEngine.GameObject.Destroy(item.gameObject);
			}
			tollList.Clear();
		}
		InitToll = true;
	}
	public ThroughDungeonGeneralListResponse Response {
		set{
			this.response = value;
			this.Init();
		}
	}
	public ThroughDungeonGeneralResponse TollgateResponse {
		set{
			bool isAdd = false;
			ThroughDungeonGeneralResponse response = value;
			// Items are matched by General_id; a match only records the pending update, which is
			// applied later in OnStartTollFight.
			for(int i =0 ;i<tollList.Count;i++){
				if(tollList[i].Response.General_id == response.General_id ){
					tollgateResponse= response;
					currentTollgate = tollList[i];
					isAdd = true;
					UpdateTollgate =true;
					this.nextTollgateIndex= i+1;
					break;
				}
			}
			// An unknown general is appended to the data list and the grid; it is marked current
			// when its checkpoint is the current one.
			if(!isAdd){
				this.response.ThroughDungeonGeneralResponseList.Add(response);
				TollgateItemScript item = AddTollgateByResponse(response,response.CheckPointsNum ==  this.response.CurrentCheckPointsNum);
				item.DungeonMapID = this.response.CurrentDungeonMapId;
				tollList.Add(item);
			}
		}
	}
	public ThroughFightListResponse TollgateFightList {
		set{
			
			this.tollgateFightList = value;
			autoTollgateIndex =0;
			AutoTollgate();
		}
	}
	
	/// <summary>
	/// Feeds the replay entry at autoTollgateIndex into TollgateResponse, then looks ahead for the
	/// general whose id is one past the last shown item and adds it too. Once the index runs past
	/// the list, the replay state is cleared.
	/// </summary>
	private void AutoTollgate ()
	{
		bool isAdd = false;
		if(autoTollgateIndex < tollgateFightList.ThroughFightResponseList.Count )
		{
				TollgateResponse = tollgateFightList.ThroughFightResponseList[autoTollgateIndex].ThroughDungeonGeneralResponse;
			for(int i=autoTollgateIndex+1;i<tollgateFightList.ThroughFightResponseList.Count;i++){
				ThroughDungeonGeneralResponse respon = tollgateFightList.ThroughFightResponseList[i].ThroughDungeonGeneralResponse;
				
				if(respon.General_id == (tollList[tollList.Count-1].Response.General_id + 1))
				{
					TollgateResponse =respon;
					isAdd = true;
					break;
				}
			}
		}else
		{
			autoTollgateIndex =0;
			tollgateFightList =null;
			return;
		}
		// When no follow-on general was found, one leftover general is appended from the list's
		// front, but only while fewer than 6 items are shown.
		if(this.tollgateFightList.ThroughDungeonGeneralResponseList.Count >0  )
		 if(!isAdd){
			if(this.tollList.Count <6){
					TollgateItemScript item =  AddTollgateByResponse(this.tollgateFightList.ThroughDungeonGeneralResponseList[0],false);
					item.DungeonMapID = this.response.CurrentDungeonMapId;
					this.tollList.Add(item);
				this.tollgateFightList.ThroughDungeonGeneralResponseList.RemoveAt(0);
			}
		}
		this.OnStartTollFight();
	}
	public override void _OnReset ()
	{
		base._OnReset ();
		this.OnStartTollFight();
	}
	/// <summary>
	/// Applies the pending response to the current item and starts its fight step; does nothing
	/// unless TollgateResponse matched an item.
	/// </summary>
	private void OnStartTollFight ()
	{
		if(UpdateTollgate){
			UpdateTollgate = false;
			if(tollgateResponse != null)
				currentTollgate.Response = tollgateResponse;
			OnCeshi();
		}
	}
	
	private void Init ()
	{
		ResetView();
		tollGateName.text = this.response.CurrentDungeonMapName;
		tollGateInfo.text = this.response.DropItem;
		this.buttonAutoTollgate.setState(response.CanAatomatic);
		Texture texture  = Utils.LoadTextureAsResource("Ui/"+this.response.Cg_image_id);
		foreach( UITexture  item in tollgateBackgrounds){
			item.material.mainTexture = texture;
		}
		foreach(ThroughDungeonGeneralResponse item in this.response.ThroughDungeonGeneralResponseList)
		{
			// If several entries match the not-passed checkpoint, the last one sets the label.
			if(item.CheckPointsNum == this.response.NotPassCheckPointsNum){
				this.tollGateProgressRate.text = "本关进度:"+item.GeneralName;
			}
		}
		// Example: when the current checkpoint is the first entry, items sit at x 90, 285, 480, …;
		// otherwise at 195, 390, 585, ….
		if(this.response.ThroughDungeonGeneralResponseList.Count>0)
			if(this.response.CurrentCheckPointsNum ==this.response.ThroughDungeonGeneralResponseList[0].CheckPointsNum){
				lastTollgate.x = PlayerValue;
				this.maxTOllGateNum =3;
			}
			else
				this.maxTOllGateNum =4;
		// Items are added one at a time with a 0.3 s delay through AddTollgate.
		Invoke("AddTollgate",0.3f);
	}
	
	/// <summary>
	/// The first call starts the fight in place; later calls scroll grid and background left by
	/// PlayerValue, and the grid tween's finish callback starts the fight.
	/// </summary>
	public void OnCeshi(){
		if(tollGateLevel <1){
			this.PlayerToFight();
			tollGateLevel =1;
		}else{
		
			fight.State = 1;
			float duration = 0.5f;
			MoveTollgateBackground(grid.gameObject,"EndToMoveByGrid", PlayerValue,duration);
			MoveTollgateBackground(objectTollgateBackground,"EndToMoveByBackground", PlayerValue,duration);
			gollgateBackgroundMove+=PlayerValue;
		}
	}
	
	/// <summary>
	/// Adds a fresh TweenPosition that slides target left by move from its current position; the
	/// named callback on this view receives the tween and destroys it.
	/// </summary>
	private void MoveTollgateBackground (GameObject target, string callWhenFinished, int move ,float duration)
	{
		TweenPosition tw = target.AddComponent<TweenPosition>();
		Vector3 pos = tw.transform.localPosition;
		tw.from = pos;
		tw.duration =duration;
		pos.x -= move;
		tw.to = pos;
		tw.eventReceiver = this.gameObject;
		tw.callWhenFinished = callWhenFinished;
		tw.enabled = true;
	}
	/// <summary>
	/// Adds the next general from the response list and schedules itself again until 4 items or the
	/// whole list are shown. After that, on the first run since a reset, it sends the figure to its
	/// start. The return value is always null.
	/// </summary>
	private TollgateItemScript AddTollgate (){
		if(tollGateIndex < this.response.ThroughDungeonGeneralResponseList.Count){
			// The entry is taken at tollList.Count, so each call adds the one after those already
			// shown.
			ThroughDungeonGeneralResponse response = this.response.ThroughDungeonGeneralResponseList[tollList.Count];
			TollgateItemScript item = AddTollgateByResponse(response,response.CheckPointsNum ==  this.response.CurrentCheckPointsNum);
			item.DungeonMapID = this.response.CurrentDungeonMapId;
			tollList.Add(item);
			if(tollList.Count< 4 && tollList.Count <this.response.ThroughDungeonGeneralResponseList.Count){
				Invoke("AddTollgate",0.3f);
			}
			else
			if(InitToll){
				InitToll = false;
				Vector3 action = Vector3.zero;
				
				// With maxTOllGateNum 4, the figure's target x is the grid's x plus PlayerValue.
				action.x = grid.gameObject.transform.localPosition.x + (this.maxTOllGateNum ==3?0: PlayerValue);
				fight.State =1;
				fight.Move(action);
			}
		}
		return null;
	}
	/// <summary>
	/// Instantiates an item under the grid at lastTollgate and advances lastTollgate by
	/// TollGateValue, so consecutive calls space items evenly.
	/// </summary>
	private TollgateItemScript AddTollgateByResponse (ThroughDungeonGeneralResponse TollgateResponse,bool isCurrentTollgate){
		TollgateItemScript script = Utils.getInst(grid.gameObject,prefabTollgateItem).GetComponent<TollgateItemScript>();
		script.View = this;
		script.gameObject.transform.localPosition = this.lastTollgate;
		script.Response = TollgateResponse;
		script.IsCurrentTollgate = isCurrentTollgate;
		this.lastTollgate.x += this.TollGateValue;
		script.name = "Tollgale"+TollgateResponse.General_id;
		return script;
	}
	private void EndToMoveByGrid (TweenPosition tw)
	{
		UnityEngine.Object.DestroyImmediate(tw);
		PlayerToFight();
	}
	/// <summary>
	/// Once more than 1176 has scrolled, the leftmost texture is moved just right of the rightmost
	/// (its x plus its scale width) and the array rotates, so index 0 stays leftmost. Example: with
	/// 1200 accumulated, one rotation leaves 24.
	/// </summary>
	private void EndToMoveByBackground (TweenPosition twBack)
	{
		UnityEngine.Object.DestroyImmediate(twBack);
		if(gollgateBackgroundMove >1176){
			Vector3 pos = this.tollgateBackgrounds[2].gameObject.transform.localPosition;
			pos.x +=  tollgateBackgrounds[2].gameObject.transform.localScale.x;
			
			this.tollgateBackgrounds[0].gameObject.transform.localPosition = pos;
			UITexture temp =this.tollgateBackgrounds[0];
			tollgateBackgrounds[0]=tollgateBackgrounds[1];
			tollgateBackgrounds[1]=tollgateBackgrounds[2];
			tollgateBackgrounds[2]=temp;
			gollgateBackgroundMove -=1176;
		}
	}
	
	
	/// <summary>
	/// Finish callback of the post-fight scroll: idles the figure, promotes the next item to
	/// current and syncs the checkpoint and label with it, trims old items, then advances any
	/// replay.
	/// </summary>
	private void EndToMoveByGridPlayerAction (TweenPosition tw)
	{
		this.fight.State =0;
		if(nextTollgateIndex!=-1&&nextTollgateIndex<tollList.Count){
			tollList[nextTollgateIndex].IsCurrentTollgate = true;
			response.CurrentCheckPointsNum = tollList[nextTollgateIndex].Response.CheckPointsNum;
			tollGateProgressRate.text = "本关进度:"+tollList[nextTollgateIndex].Response.GeneralName;
			nextTollgateIndex = -1;
		}
		// Keeps at most 5 items by destroying the oldest, which has scrolled off to the left.
		if(tollList.Count>5){
			UnityEngine.GameObject.Destroy(tollList[0].gameObject);
			tollList.RemoveAt(0);
		}
		if(this.tollgateFightList!=null){
			autoTollgateIndex++;
			AutoTollgate();
		}
		// Clearing this lets IsCanFight report true again once no replay remains.
		tollgateResponse =null;
	}
	
	/// <summary>
	/// Puts the figure and the current item into their fight states. During a replay it attaches
	/// reward tips built from the positive amounts of the matching fight result.
	/// </summary>
	private void PlayerToFight ()
	{
		fight.State = 2;
		currentTollgate.fight.State = 1;
		if(tollgateFightList != null){
			if(autoTollgateIndex < tollgateFightList.ThroughFightResponseList.Count )
			{
				List<String> Tips= new List<string>();
				ThroughFightResponse response = tollgateFightList.ThroughFightResponseList[autoTollgateIndex];
				if(response.Exploit >0){
					Tips.Add("获得军功+"+response.Exploit);
				}
				if(response.ItemID >0){
					Tips.Add("获得："+response.ItemName);
				}
				if(response.Money >0){
					Tips.Add("获得铜钱+"+response.Money);
				}
				if(response.Fragment >0){
					Tips.Add("获得秘籍残页+"+response.Fragment);
				}
				if(currentTollgate != null && Tips.Count>0)
				currentTollgate.Tips = Tips;
			}else
			{
				// Past the end of the replay list, the replay state is cleared.
				autoTollgateIndex =0;
				tollgateFightList =null;
			}
			
		}
	}
	
	/// <summary>
	/// Reacts only to the view's own figure. Below state 2 it advances tollGateLevel and starts a
	/// fight once the level is positive. Otherwise it scrolls grid and background by TollGateValue
	/// - PlayerValue, or moves the figure directly once tollGateLevel exceeds 2.
	/// </summary>
	internal void EndAction(TollgateFightScript player)
	{
		if(player.PlayerType == 0)
		{
			if(player.State <2){
				tollGateLevel ++;
				if(tollGateLevel>0){
					this.PlayerToFight();
				}
				
			}
			else
			{
				fight.State =1;
				if(tollGateLevel >2){//若为第三关则直接移动人物
					Vector3 pos = fight.gameObject.transform.localPosition;
					pos.x += (TollGateValue - PlayerValue); 
					fight.Move(pos);
				}else{
					float duration = 0.5f;
					int move = (TollGateValue - PlayerValue);
					this.MoveTollgateBackground(grid.gameObject,"EndToMoveByGridPlayerAction", move,duration);
					MoveTollgateBackground(objectTollgateBackground,"EndToMoveByBackground", move,duration);
					gollgateBackgroundMove+=move;
				}
			}
		}
	}

	public bool IsCanFight
	{
		get 
		{
			return fight.State == 0 && 
				(this.tollgateFightList == null) &&
				(this.tollgateResponse == null) ;
		}
	}
}
