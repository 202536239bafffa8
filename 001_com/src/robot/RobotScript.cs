/*
 * Singleton that turns scene changes and server responses into robot actions. Setting
 * CurrentSceneId stores the id and, for two scenes, sends a login request or a server request
 * carrying a generated name. OperationByResponseWrapper maps certain responses to a general id and
 * a RobotOperationType, throttles them by IntervalTime, and passes them to AddEvent. AddEvent
 * loads the talk table on first use and calls UpdateGeneral on each registered updater whose robot
 * general matches and whose percent roll succeeds. GeneralTalkByEvent picks a random line from
 * that table.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using LitJson;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.cache;
using System;
using System.Text;

namespace robot
{
	/// <summary>
	/// Names of the JSON file and of the keys read from each entry of its "talk" array.
	/// </summary>
	class Tag
	{
		public const string JSON_FILE_NAME_GENERAL = "talk";

		public const string PREFAB = "talk";

		public const string EVENT_EVENT = "event";
		public const string GENERAL_ID = "generalId";
		public const string GENERAL_INFO = "generalInfo";
		public const string EVENT_RATE = "rate";
	}

	public class RobotScript
	{
		private int currentScendId;

		public static readonly RobotScript instance = new RobotScript();

		private float lastTime;

		private int Scene_Load = 50001;
		private int Scene_Player = 50113;

		private bool isLoad;

		private List<IRobotUpdater> updaters = new List<IRobotUpdater>();

		private List<int> generalIds = new List<int>();

		private Dictionary<int, List<RobotOperationType>> generalEvents = new Dictionary<int, List<RobotOperationType>>();
		//key=旗下武将事件类型
		private Dictionary<RobotOperationType, List<GeneralEventItem>> generalEventDetail = new Dictionary<RobotOperationType, List<GeneralEventItem>>();

		private string ROBOT_NAME_KEY = "ROBOT";

		public void regist(IRobotUpdater _updater, bool getValueNow)
		{
			// A repeated registration is ignored.
			if (!updaters.Contains(_updater))
			{
				updaters.Add(_updater);
				if (getValueNow)
				{
				}
			}
		}

		public RobotOperationType GetGeneralAttributeType(byte type)
		{
			// Returns the enum member whose byte value equals type, or NULL when no member has
			// that value.
			foreach (byte t in Enum.GetValues(typeof(RobotOperationType)))
			{
				if (t == type)
				{
					return (RobotOperationType)(byte)Enum.Parse(typeof(RobotOperationType), Enum.GetName(typeof(RobotOperationType), type), true);
				}
			}
			return RobotOperationType.NULL;
		}

		public void unregist(IRobotUpdater _updater)
		{
			if (updaters.Contains(_updater))
			{
				updaters.Remove(_updater);
			}
		}

		public int CurrentSceneId
		{
			get
			{
				return currentScendId;
			}
			set
			{
				// Assigning the scene id both stores it and triggers scene-specific requests.
				OperationBySceneId(value);
			}
		}

		private void OperationBySceneId(int value)
		{
			currentScendId = value;
			// The literal ids match Scene_Load and Scene_Player.
			switch (currentScendId)
			{
				case 50001:
					PlayerPrefs.SetString(GameCache.USER_NAME_KEY, GameCache.userName);
					RequestFactory.GetLoginRequest(3, "0", "0", "0");
					break;
				case 50113:
					// Robot names are consecutive numbers kept in PlayerPrefs: the first run uses
					// 171091, and each later run uses the stored value plus one.
					int name = 171091;
					if (PlayerPrefs.HasKey(ROBOT_NAME_KEY))
					{
						name = PlayerPrefs.GetInt(ROBOT_NAME_KEY) + 1;
					}
					PlayerPrefs.SetInt(ROBOT_NAME_KEY, name);

					// One random value supplies two arguments, halved with integer division and as
					// is; 3 gives 1 and 3.
					byte sex = (byte)Utils.GetRand(0, 3);
					RequestFactory.GetServerRequest(2, GameCache.server_id, Convert.ToString(name), (byte)(sex / 2), sex);
					break;
			}
		}

		/**
		 * 消息处理类
		 * 当接收到服务端消息后，会调用此方法进行判断
		 * 
		 */
		public void OperationByResponseWrapper(com.think.io.ResponseWrapper rw)
		{
			RobotOperationType eventType = RobotOperationType.NULL;
			int generalId = -1;
			switch (rw.responseType)
			{
				case (int)MessageTypes.HI:
					break;

				case (int)MessageTypes.EQUIPMENT_INTENSIFY_RESPONSE:
					/*增加强装*/
					EquipmentIntensifyResponse upPropResponse = (EquipmentIntensifyResponse)rw.response;
					generalId = upPropResponse.BagResponse.GeneralID;
					eventType = RobotOperationType.General_Bag_Equipment;
					break;
					
				case (int)MessageTypes.CREATE_BAG_ITEM:
					BagResponse createBagItem = (BagResponse)rw.response;
					// Only items tied to a general in container type 1 count. A count of 0 means
					// removal, and anything else means addition.
					if (createBagItem.GeneralID != 0 && createBagItem.ContainerType == 1)
					{
						generalId = createBagItem.GeneralID;
						if (createBagItem.Nums == 0)
							eventType = RobotOperationType.General_Remove_Bag;
						else
							eventType = RobotOperationType.General_Add_Bag;
					}
					
					break;

				case (int)MessageTypes.GENERAL_ATTRIBUTE_UPDATE_RESPONSE:
					/*根据类型*/
					UpdateGeneralAttributeResponse upgres = (UpdateGeneralAttributeResponse)rw.response;
					generalId = upgres.General_id;
					if (upgres.Attribute_id == (byte)GeneralAttributeType.state)
					{
						GeneralResponse response = GeneralManager.instance.GetGeneralById(upgres.General_id);

						// A state value from 0 to 8 counts as placing the general into a cell.
						// Otherwise, if the cached general still has a cell in that range, the
						// general is leaving one.
						if (upgres.Attribute_value >= 0 && upgres.Attribute_value < 9)
						{
							eventType = RobotOperationType.General_To_Cell;
						}
						else if(response.Cell >= 0 && response.Cell < 9)
						{
							eventType = RobotOperationType.General_Un_Cell;
						}
					}
					else
					{
						GeneralAttributeType type = GeneralManager.instance.GetGeneralAttributeType(upgres.Attribute_id);
						// A change to any of the three potential attributes counts as using a
						// MiJi.
						if (type == GeneralAttributeType.powerPotential ||
						    type == GeneralAttributeType.magicPotential ||
						    type == GeneralAttributeType.skillPotential)
						{
							generalId = upgres.General_id;
							eventType = RobotOperationType.General_Use_MiJi;
						}
					}

					break;

				case (int)MessageTypes.ADD_EQUIPMENT_RESPONSE:
					OrdnanceBagResponse ordnanceBagResponse = (OrdnanceBagResponse)rw.response;
					// Only container type 2 produces an event; the delete case below sets nothing.
					if (ordnanceBagResponse.ContainerType == 2)
					{
						eventType = RobotOperationType.General_Add_Ordnance;
						generalId = ordnanceBagResponse.GeneralId;
					}
					break;
				
				case (int)MessageTypes.DELETE_BAG_ORDNANCE_RESPONSE:
					DeletePlayerOrdnanceResponse deleteOrdResponse = (DeletePlayerOrdnanceResponse)rw.response;
					if (deleteOrdResponse.ContainerType == 2)
					{
						
					}
					break;

				case (int)MessageTypes.GENERAL_PROPERTIES_SET:
					/*增加属性*/
					UpdateGeneralPropertyResponse upGeneralProperty = (UpdateGeneralPropertyResponse)rw.response;
					if (upGeneralProperty.AttributeMap != null)
					{
						foreach (byte key in upGeneralProperty.AttributeMap.Keys)
						{
							GeneralAttributeType type = GeneralManager.instance.GetGeneralAttributeType(key);
							if (type == GeneralAttributeType.powerPotential ||
								type == GeneralAttributeType.magicPotential ||
								type == GeneralAttributeType.skillPotential)
							{
								generalId = upGeneralProperty.General_id;
								eventType = RobotOperationType.General_Use_MiJi;
								// Stops at the first potential attribute found in the map.
								break;
							}
						}
					}
					break;
			}

			//判断算法
			if (generalId != -1 && eventType != RobotOperationType.NULL && Time.time > lastTime + IntervalTime)
			{
				lastTime = Time.time;
				AddEvent(eventType, generalId);
			}
		}
		private float IntervalTime = 5;
		/*掉加训练时调用*/
		public void AddGeneralEventToTrain(int generalId)
		{
			// Training events bypass the time throttle but still go through the rate roll.
			AddEvent(RobotOperationType.General_Train_T, generalId);
		}

		public void RemoveGeneralEvent(RobotOperationType type, int generalId)
		{
			List<RobotOperationType> events;
			// Does nothing if the general has no entry.
			if (generalEvents.TryGetValue(generalId, out events))
			{
				events.Remove(type);
			}
		}

		private void AddEvent(RobotOperationType type, int generalId)
		{
			// isLoad is set before loading, so an empty or missing file is not retried on later
			// events.
			if (!isLoad)
			{
				isLoad = true;
				LoadGeneralEvent();
			}

			List<GeneralEventItem> itemList;
			int rate = 0;
			if (generalEventDetail.TryGetValue(type, out itemList))
			{
				// The rate comes from the first entry of the type's group. An unknown type keeps
				// rate 0, so the roll must fall below 0.
				rate = itemList[0].Rate;
			}

			foreach (IRobotUpdater _update in updaters)
			{
				// Each updater whose robot general matches rolls separately, so several may react,
				// or none.
				if (_update.getRobotGeneralId() == generalId &&
					IsChanceByProbability(rate))
				{
					_update.UpdateGeneral(type, generalId);
				}
			}
		}

		/**
		 * 根据概率对象机率计算出武将是否要做某个表情动作
		 *	计算机率.
		 */
		public bool IsChanceByProbability(int probabilityData)
		{
			// For a rate of 30, any roll from 0 to 29 passes.
			return Utils.GetRand(0, 99) < probabilityData;
		}

		private void LoadGeneralEvent()
		{
			string json = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_GENERAL);
			if (!string.IsNullOrEmpty(json))
			{
				loadJson(json);
				isLoad = true;
			}
		}

		private void loadJson(string text)
		{
			JsonData jd = JsonMapper.ToObject(text);
			// Entries must be grouped contiguously by event type. Each run of equal types becomes
			// one list stored under its type, and a type appearing in two separate runs makes
			// Dictionary.Add throw. For example, types 1, 1, 2 give {1:[a,b], 2:[c]}.
			JsonData ja = jd[Tag.PREFAB];
			int num = ja.Count;
			List<GeneralEventItem> generalEventList = new List<GeneralEventItem> ();
			for(int i = 0; i < num; i++)
			{
				byte eventType = byte.Parse(ja [i] [Tag.EVENT_EVENT].ToString ());
				int generalId = int.Parse(ja[i][Tag.GENERAL_ID].ToString());
				string generalInfo  = ja[i][Tag.GENERAL_INFO].ToString();
				byte rate = byte.Parse(ja[i][Tag.EVENT_RATE].ToString());

				
				GeneralEventItem item = new GeneralEventItem();
				item.EventType = eventType;
				item.GeneralId = generalId;
				item.GeneralInfo = generalInfo;
				item.Rate = rate;
				
				if(generalEventList.Count == 0)
				{
					generalEventList.Add(item);

					// The final entry stores the open group, as no later type change will.
					if(i == num - 1)
						generalEventDetail.Add(GetGeneralAttributeType(eventType),generalEventList);
				}
				else if(eventType == generalEventList[generalEventList.Count - 1].EventType)
				{
					generalEventList.Add(item);

					if(i == num - 1)
						generalEventDetail.Add(GetGeneralAttributeType(eventType),generalEventList);
				}else
				{
					// A type change stores the finished group under its type and starts a new one.
					generalEventDetail.Add(GetGeneralAttributeType(generalEventList[generalEventList.Count - 1].EventType),generalEventList);
					generalEventList = new List<GeneralEventItem>();
					generalEventList.Add(item);

					if(i == num - 1)
						generalEventDetail.Add(GetGeneralAttributeType(eventType),generalEventList);
				}
			}
		}

		/// <summary>
		/// One row of the talk table: event type, general (0 matches any), line text and percent
		/// rate.
		/// </summary>
		private class GeneralEventItem
		{
			public byte EventType{ get; set; }
			public int GeneralId{ get; set; }
			public string GeneralInfo{ get; set; }
			public byte Rate{ get; set; }

			public override string ToString ()
			{
				StringBuilder builder = new StringBuilder("GeneralEventItem(");
				builder.Append("EventType: ");
				builder.Append(this.EventType);
				builder.Append(",GeneralId: ");
				builder.Append(this.GeneralId);
				builder.Append(",GeneralInfo: ");
				builder.Append(this.GeneralInfo);
				builder.Append(",Rate: ");
				builder.Append(this.Rate);
				
				return builder.ToString();
			}
		}

		/**
		 * 根据武将和事件类型，获取武将相应的台词
		 * 
		 */
		public string GeneralTalkByEvent(RobotOperationType eventType, int generalId)
		{
			List<GeneralEventItem> itemList;
			// Returns null until AddEvent has loaded the table, for an unknown type, or when no
			// entry matches.
			if (generalEventDetail.TryGetValue(eventType, out itemList))
			{
				List<GeneralEventItem> currentList = new List<GeneralEventItem>();
				foreach (GeneralEventItem item in itemList)
				{
					// Entries with general id 0 apply to every general.
					if(item.GeneralId == 0 || item.GeneralId == generalId)
					{
						currentList.Add(item);
					}
				}
				if(currentList.Count > 0)
				{
					// A random index between 0 and Count - 1 picks the line.
					return currentList[Utils.GetRand(0,(currentList.Count - 1))].GeneralInfo;
				}
			}
			return null;
		}
	}
}
