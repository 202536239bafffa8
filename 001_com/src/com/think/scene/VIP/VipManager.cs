/*
 * Loads VIP configuration from two JSON texts, vip_0 and vip_list, fetched through the version
 * controller into one dictionary of Vip entries keyed by level. VipManager is a lazily loading
 * singleton: GetSceneVipItem(0) needs only the first file, while other lookups and Configs pull in
 * the list as well. A load flag is set only when the text is non-empty, so an empty result is
 * fetched again on the next access. Each entry carries level, next-level gold, id, description,
 * name, function texts and reward items.
 */
using System.Collections.Generic;
using LitJson;

namespace com.think.scene.VIP {
	
	/// <summary>
	/// JSON key names read by loadJson.
	/// </summary>
	class Tag {
		
		public const string JSON_FILE_NAME_VIP = "vip_list";
		public const string JSON_FILE_NAME_VIP_FIRST = "vip_0";
		public const string PREFAB = "VIP";
			public const string VIP_LV = "vipLevel";                                      //等级
			public const string VIP_NEXT_NEED_GOLD = "vipNextVipNeedGold";                //元宝
			public const string VIP_DESC = "vipDesc";                                     //Vip描述
			public const string VIP_ID = "vipId";                                         // 任务ID
			public const string VIP_NAME = "vipName";                                     //  名称
			
			public const string VIP_FUNCTION_DETAIL = "vipFunctionDetail";                  //功能
		public const string VIP_FUNCTION_DETAIL_ = "fun";
				public const string VIP_FUNCTION_DETAIL_NAME = "functionName";//具体功能
			
			public const string VIP_ITEM = "vipItem";                                     //物品
		public const string VIP_ITEM_ = "item";
				public const string VIP_ITEM_ICON = "icon";                                  //图片ID
				public const string VIP_ITEM_NUM = "num";                                     //个数
				public const string VIP_ITEM_NAME = "name";                                 //物品名字
	}
	
	public class Vip {
		
		public Vip() {}
		//Vip等级
		public byte VipLevel {get;set;}
		//升级需要元宝
		public int VipNextVipNeedGold {get;set;}
		//Vip描述
		public string VipDesc { get; set; }
		//VipId
		public int VipId { get; set; }
		//Vip名称
		public string VipName { get; set; }
		
		//Vip共有几个功能
		public List<string> VipFunctions {get;set;}
		
		
		//Vip有几个物品
		public List<VipItem> VipItems {get;set;}
	}
	
	public class VipItem {
		
		
		public VipItem() {
		}
		
		public int itemIcon {get;set;}
		
		public string itemNum {get;set;}
		
		public string itemName {get;set;}
		
	}

	
	
	
	
	
	
	public class VipManager{
		
		public readonly static VipManager instance = new VipManager();
		
		private VipManager() {}
		
		private bool isLoadVip;
		private bool isLoadVipFirst;
		
		private Dictionary<byte,Vip> VipItems = new Dictionary<byte, Vip>();
		
		/// <summary>
		/// Forces both files to load before returning the shared dictionary.
		/// </summary>
		public Dictionary<byte,Vip> Configs {
			get {
				if(!isLoadVipFirst)
					LoadJson_Vip_First();
				
				if(!isLoadVip)
					LoadJson_Vip();
				
				return VipItems;
			}
		}
		
		public Vip GetSceneVipItem(byte id) {
			// Id 0 loads only vip_0 on first use. Once vip_0 is loaded, a request for 0 falls to
			// the else branch and loads vip_list too. A missing key throws KeyNotFoundException
			// from the dictionary indexer.
			if(id == 0 && !isLoadVipFirst)
				LoadJson_Vip_First();
			else
			{
				if(!isLoadVip)
					LoadJson_Vip();
			}
			
			return VipItems[id];
		}
		
		
		private void LoadJson_Vip() {
			string text = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_VIP);
			if(!string.IsNullOrEmpty(text)) {
				loadJson(text);
				isLoadVip = true;
			}
		}
		
		private void LoadJson_Vip_First() {
			
			string text = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_VIP_FIRST);
			if(!string.IsNullOrEmpty(text)) {
				loadJson(text);
				isLoadVipFirst = true;
			}
		}
			
		private void loadJson(string text) {
			JsonData jd = JsonMapper.ToObject(text);
			
			// Each entry is parsed with byte.Parse and int.Parse, so a level outside 0 to 255 or
			// non-numeric text throws.
			JsonData vips = jd[Tag.PREFAB];
			int size = vips.Count;
			for(int i =0;i < size;i++) {		
				byte vipLevel = byte.Parse(vips[i][Tag.VIP_LV].ToString());
				int vipNextVipNeedGold = int.Parse(vips[i][Tag.VIP_NEXT_NEED_GOLD].ToString());
				int vipId = int.Parse(vips[i][Tag.VIP_ID].ToString());
				string vipDesc = vips[i][Tag.VIP_DESC].ToString();
				string vipName = vips[i][Tag.VIP_NAME].ToString();
				
				
				Vip vip = new Vip();
				vip.VipLevel = vipLevel;
				vip.VipNextVipNeedGold = vipNextVipNeedGold;
				vip.VipId = vipId;
				vip.VipDesc = vipDesc;
				vip.VipName = vipName;
				
				JsonData vipFunction = vips[i][Tag.VIP_FUNCTION_DETAIL][Tag.VIP_FUNCTION_DETAIL_];
				
				int size2 = vipFunction.Count;
				
				// An empty function or item array leaves that list null, which is why callers
				// check for null.
				if(size2 > 0)
				{
					List<string> functions = new List<string>();
					for(int j = 0; j < size2; j++)
					{
						string functionName = vipFunction[j][Tag.VIP_FUNCTION_DETAIL_NAME].ToString();
						functions.Add(functionName);
					}
					vip.VipFunctions = functions;
				}
				
				JsonData vipItem = vips[i][Tag.VIP_ITEM][Tag.VIP_ITEM_];

				size2 = vipItem.Count;
				
				if(size2 > 0)
				{
					List<VipItem> viplist = new List<VipItem>();
					for(int j = 0 ; j < size2 ; j ++)
					{
						int itemIcon = int.Parse(vipItem[j][Tag.VIP_ITEM_ICON].ToString());
						string itemNum = vipItem[j][Tag.VIP_ITEM_NUM].ToString();
						string itemName = vipItem[j][Tag.VIP_ITEM_NAME].ToString();
						VipItem item = new VipItem();
						item.itemIcon = itemIcon;
						// Counts are stored as text with a leading +; for example, 5 becomes "+5".
						item.itemNum = "+"+itemNum;
						item.itemName = itemName;
						
						viplist.Add(item);
					}
					vip.VipItems = viplist;
				}
				// Dictionary.Add throws when a level appears twice, including across the two
				// files.
				VipItems.Add(vipLevel,vip);
			}
		}
	}
}
