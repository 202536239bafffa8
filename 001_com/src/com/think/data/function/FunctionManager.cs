/*
 * Singleton registry of the game's function entries, read lazily from the "Function" text on the
 * first lookup and searched by type or event number. Server operation notices are kept one per
 * Opration_id and pick the current last function. Every change to the notices, or a new updater,
 * pushes that choice to the registered ILastFunctionUpdater. OnFunction turns an event number into
 * a scene load or a server request, first through the table's scene id and then through a
 * per-event switch.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using com.think.data.cache.player;
using com.think.messages;

namespace com.think.data.function{
	public class FunctionManager{
		private FunctionManager (){}  
		public static readonly FunctionManager instance = new FunctionManager();
		// Function table types of MainUI's button groups: top, bottom and right as ActivityInfoScript
		// (1) and FunctionViewScript (2, 3) read them, the award button as group 10; left is a group
		// of its own.
		public const byte TYPE_TOP = 1, TYPE_BOTTOM = 2, TYPE_RIGHT = 3, TYPE_LEFT = 6, TYPE_AWARD = 10;
		// Events MainUI treats apart: collect (90005) and recharge (90002) as OnFunction handles them;
		// activity and chat open only their scene, so they take free numbers.
		public const int CUSTOMIZE_FUNC_RECHARGE = 90002, CUSTOMIZE_FUNC_ACTIVITE = 90003, CUSTOMIZE_FUNC_COLLECT = 90005, FUNC_CHAT_OPENSCROLLVIEW = 90008;
	    /// <summary>
	    /// Receives the chosen last function after each change; while it is null, nothing is
	    /// pushed.
	    /// </summary>
	    private ILastFunctionUpdater updater;
        /// <summary>
        /// Null until the first Response or Responses set; getLastFunction sorts this list in
        /// place.
        /// </summary>
        private List<OprationNotifyResponse> oprations;
		private List<FunctionItem> functions;
		/// <summary>
		/// Set only when the text loads; if the text is missing, functions stays null and each
		/// lookup tries to load again.
		/// </summary>
		private bool isLoad = false;
		
		/// <summary>
		/// Pushes the current choice as soon as an updater is assigned, so it doesn't wait for the
		/// next notice.
		/// </summary>
		public ILastFunctionUpdater LastFunctionUpdater{
			set{
				updater = value;
				if(updater!=null){
				updater.UpdateLastFunction(getLastFunction());
			}
			}
		}
		
		/// <summary>
		/// Replaces or appends by Opration_id: with stored ids 5 and 7, a notice for 7 replaces the
		/// old one in place and a notice for 9 is appended.
		/// </summary>
		public OprationNotifyResponse Response{
			set{
				if(oprations==null){
					oprations = new List<OprationNotifyResponse>();
					oprations.Add(value);
				}else{
					bool isUpdateResponse = false;
					for(int i=0, iMax=oprations.Count; i<iMax; i++){
						if(oprations[i].Opration_id==value.Opration_id){
							isUpdateResponse=true;
							oprations[i]=value;
							break;
						}
					}
					if(!isUpdateResponse){
						oprations.Add(value);
					}
				}
				if(updater!=null){
					updater.UpdateLastFunction(getLastFunction());
				}
			}
		}
		
        /// <summary>
        /// Replaces the whole notice set with the response's own list object, which later Response
        /// sets and sorting then modify.
        /// </summary>
        public OprationNotifyListResponse Responses
		{
			set
			{
				if(oprations!=null)
				{
					oprations.Clear();
				}
				oprations = value.OprationNotifyList;
                if (updater != null)
                {
                    updater.UpdateLastFunction(getLastFunction());
				}
			}
		}
		
		/// <summary>
		/// Sorts by ascending Sequence and returns the table entry of the first notice whose State
		/// is above zero. For example, with Sequence 3 at State 0 and Sequence 5 at State 2, it
		/// returns the entry for the Sequence 5 notice. The result is null if that event isn't in
		/// the table.
		/// </summary>
		public FunctionItem getLastFunction(){
            if (oprations!=null)
			{
				//先排序
				oprations.Sort(SortBySequence);
                for (int i = 0, iMax = oprations.Count; i < iMax; i++)
                {
                    if (oprations[i].State > 0)
                    {
                        return getFunction(oprations[i].Opration_id);
                    }
				}
			}
			// With no notices, or none active, it falls back to this fixed event's entry.
			return getFunction(60035);
		}
		
        /// <summary>
        /// Works on the fresh list from getFunctions, so removing an item leaves the table
        /// untouched. The loop stops at the first match, so at most one item goes.
        /// </summary>
        public List<FunctionItem> getLastFunctions()
        {
            List<FunctionItem> items = getFunctions(4);

            // If getLastFunction returns null, only the 0x15f91 entry can match below.
            FunctionItem item = getLastFunction();
            foreach (FunctionItem item2 in items)
            {
                if ((item != null && item2.Event == item.Event) || item2.Event == 0x15f91)
                {
                    items.Remove(item2);
                    break;
                }
            }

            return items;
        }

		/// <summary>
		/// Orders by ascending Sequence; equal Sequences compare as 0, and List.Sort doesn't keep
		/// their order fixed.
		/// </summary>
		int SortBySequence(OprationNotifyResponse a, OprationNotifyResponse b){
            if (a.Sequence == b.Sequence)
            {
				
				return 0;
			}else if(a.Sequence>b.Sequence){
				
				return 1;
			}
			return -1;
		}
		
		/// <summary>
		/// Both stages run: first the table's scene for the event, then the switch's own action, so
		/// an event that has both a scene and a case does both.
		/// </summary>
		public void OnFunction(int keyEvent){
		    int scene = instance.getSceneIdByEvent(keyEvent);
            // A scene id of 0 means no entry or no scene. Event 90101 is kept out here because its
            // case sends a clan request instead.
            if (scene != 0 && keyEvent != 90101)
            {
                if (scene < 60000)
                {
                    SceneManager.Instance.AddLockScene(scene, 0);
                }
                else
                {
                    SceneManager.Instance.loadScene(scene);
                }
            }
			switch(keyEvent){
				case 90001://每日奖励
                    SceneManager.Instance.loadScene<AwardsViewScript>(60060);
					break;
				case 90101://前往攻城
                    int clanId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
				    RequestFactory.SendClanRequest(0, clanId,null, null, 0,0,0 );
					break;
				case 90002:
					//前往VIP商店
                    int questId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vip_quest_id));
                    int gold = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.pay_gold));
				    // A quest id of 40000 or zero paid gold loads 60075; for example, pay_gold 120
				    // with any other quest id loads 60076.
				    if (questId==40000 || gold == 0) {
				            SceneManager.Instance.loadScene(60075);
				    }else{
				           SceneManager.Instance.loadScene(60076);
				    }
					break;
				case 90004:
					SceneManager.Instance.LockFunction();
					break;
				case 90005://掠夺领地
				    RequestFactory.sendWorldCollectRequest(1, 0);
					break;
				case 90006://掠夺玩家
               		
                    RequestFactory.SendNewPlunderRequest(0, 0, 0, null);
					break;
				case 90007://限时商店
					 SceneManager.Instance.loadScene(60069);
					break;
				case 90102:
				    RequestFactory.SendThroughDungeonRequest(1, 20000, 0, 0);
					break;
				case 90103:
				    RequestFactory.sendBloodyBattleRequest(1);
					break;
				case 99901:
				     SceneManager.Instance.UserCenter();
					break;
			}
		}	
	
		/// <summary>
		/// Every entry of the "function" array needs type, event, icon, notify, scene and
		/// description. Reward defaults to null and level to 0 when absent. A non-numeric value
		/// makes Parse throw before isLoad is set.
		/// </summary>
		private void loadJson(){
			string fileSource = SceneManager.Instance.versionController.loadText("Function");
			if(!(fileSource == null)){
				functions = new List<FunctionItem>();
				JsonData fileJson =  JsonMapper.ToObject(fileSource);	
				JsonData functionJson = fileJson["function"];
				for(int i=0,iMax=functionJson.Count; i<iMax; i++){
					byte type = byte.Parse(functionJson[i]["type"].ToString());
					int eventValue = int.Parse(functionJson[i]["event"].ToString());
					short icon = short.Parse(functionJson[i]["icon"].ToString());
					int notify = int.Parse(functionJson[i]["notify"].ToString());
					int sceneId = int.Parse(functionJson[i]["scene"].ToString());
					string description = functionJson[i]["description"].ToString();
					string reward=null;
					if(functionJson[i].Keys.Contains("reward")){
						reward = functionJson[i]["reward"].ToString();
					}
					int limitLevel = 0;
					if(functionJson[i].Keys.Contains("level"))
					{
						limitLevel = int.Parse(functionJson[i]["level"].ToString());
					}
					FunctionItem item = new FunctionItem();
					item.Type = type;
					item.Icon = icon;
					item.Event = eventValue;
					item.SceneId = sceneId;
					item.Notify = notify;
					item.Desc = description;
					item.Reward = reward;
					item.LimitLevel = limitLevel;
					functions.Add(item);
				}
				fileJson.Clear();
				fileJson= null;
				isLoad = true;
			}
		}
		
		/// <summary>
		/// Returns a new list of the entries with this type, in file order; the list is empty when
		/// none match.
		/// </summary>
		public List<FunctionItem> getFunctions(byte type){
			if(!isLoad){
				loadJson();
			}
			List<FunctionItem> list = new List<FunctionItem>();
			for(int i=0,iMax=functions.Count;i<iMax;i++){
				if(functions[i].Type == type){
					list.Add(functions[i]);
				}
			}
			return list;
		}
		
		/// <summary>
		/// Returns the first entry whose Event matches, or null.
		/// </summary>
		public FunctionItem getFunction(int eventValue){
			if(!isLoad){
				loadJson();
			}
			for(int i=0,iMax=functions.Count;i<iMax;i++){
				if(functions[i].Event == eventValue){
					return functions[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns 0 when no entry has the event, which OnFunction reads as no scene to open.
		/// </summary>
		public int getSceneIdByEvent(int eventValue){
			if(!isLoad){
				loadJson();
			}
			for(int i=0,iMax=functions.Count;i<iMax;i++){
				if(functions[i].Event == eventValue){
					return functions[i].SceneId;
				}
			}
			return 0;
		}
	}
}
