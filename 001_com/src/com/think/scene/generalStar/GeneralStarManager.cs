/*
 * Loads star synthesis settings from the StarSynthesis text and serves them through one
 * process-wide instance. Every public accessor except ProtectionCharmBuyTip calls LoadSynthesis
 * first while nothing has loaded, so the first caller pays for parsing. Tag holds the JSON keys,
 * and CharmItem holds one parsed charm entry.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

namespace com.think.scene.generalStar
{
	/// <summary>
	/// JSON key names read by LoadSynthesis; a change here needs the same change in the data text.
	/// </summary>
	class Tag
	{
		public const string JSON_FILE_NAME_SYNTHESIS = "StarSynthesis";
		public const string Charm = "Charm";
		public const string charmType = "charmType";
		public const string charmInstanceID = "charmInstanceID";
		public const string charmIcon = "charmIcon";
		public const string charmName = "charmName";
		public const string charmInfo = "charmInfo";
		public const string getWay1 = "getWay1";
		public const string getWay2 = "getWay2";
		public const string charmBuyNum = "charmBuyNum";
		public const string charmPrice = "charmPrice";
		public const string charmBuyDiscount = "charmBuyDiscount";
		public const string charmPriceType = "charmPriceType";
		public const string starIcon = "starIcon";
		public const string starIcon2 = "starIcon2";
		public const string starSynthesisInfo = "starSynthesisInfo";
		public const string starBuyLv = "starBuyLv";
		
		public const string protectionCharmBuy = "protectionCharmBuy";
		public const string protectionCharmAutoBuy = "protectionCharmAutoBuy";
		public const string luckyCharmBuy = "luckyCharmBuy";
		public const string luckyCharmAutoBuy = "luckyCharmAutoBuy";
		public const string protectionCharmBuyTip = "protectionCharmBuyTip";
	}
	
	
	
	/// <summary>
	/// One entry of the Charm array. CharmInstanceID, CharmBuyNum and CharmBuyDiscount are parallel
	/// lists indexed by purchase option, and the discount is a percentage applied to count times
	/// CharmPrice.
	/// </summary>
	public class CharmItem
	{
		public byte CharmType{ get; set; }

		public int[] CharmInstanceID{ get; set; }

		public int CharmIcon{ get; set; }

		public string CharmName{ get; set; }

		public string CharmInfo{ get; set; }
		
		public string GetWay1{get;set;}
		
		public string GetWay2{get;set;}

		public int[] CharmBuyNum{ get; set; }

		public int CharmPrice{ get; set; }

		public int[] CharmBuyDiscount{ get; set; }

		public byte CharmPriceType{ get; set; }
	}
	
	
	
	public class GeneralStarManager
	{
		private GeneralStarManager(){}
		public static readonly GeneralStarManager instance = new GeneralStarManager();
		/// <summary>
		/// The two charms a star synthesis can carry, numbered as keyEvent 10 and 11 less 10.
		/// </summary>
		public enum CharmType : byte
		{
			ProtectionCharm = 0,
			LuckyCharm = 1,
		}
		/// <summary>
		/// Filled only by LoadSynthesis and returned directly by GetCharms, so callers see the same
		/// list object.
		/// </summary>
		private List<CharmItem> charms = new List<CharmItem>();
		private string synthesisInfo;
		private int buyLv;
		/// <summary>
		/// Set only after a non-empty text has parsed; while false, each accessor retries loading
		/// and returns the defaults, such as null arrays and strings, zero numbers and an empty
		/// charm list.
		/// </summary>
		private bool isLoad;
		private string[] starIcons;
		private string[] starIcons2;
		private int protectionCharmAutoBuy;
		private int protectionCharmBuy;
		private int luckyCharmAutoBuy;
		private int luckyCharmBuy;
		
		
		public string ProtectionCharmBuyTip{ get; set; }
		
		public string StarSynthesisInfo{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return synthesisInfo;
			}
		}
		
		public int StarBuyLv{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return buyLv;
			}
		}
		
		public List<CharmItem> GetCharms(){
			if(!isLoad){
				LoadSynthesis();
			}
			return charms;
		}
		
		public string[] StarIcons(){
			if(!isLoad){
				LoadSynthesis();
			}
			return starIcons;
		}
		
		public string[] StarIcons2(){
			if(!isLoad){
				LoadSynthesis();
			}
			return starIcons2;
		}
		
		public int ProtectionCharmAutoBuy{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return protectionCharmAutoBuy;
			}
		}
		public int ProtectionCharmBuy{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return protectionCharmBuy;
			}
		}
		public int LuckyCharmAutoBuy{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return luckyCharmAutoBuy;
			}
		}
		public int LuckyCharmBuy{
			get{
				if(!isLoad){
					LoadSynthesis();
				}
				return luckyCharmBuy;
			}
		}
		
		private void LoadSynthesis(){
			// An empty or missing text leaves every field untouched and isLoad false.
			var json = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_SYNTHESIS);
		    if (!string.IsNullOrEmpty(json))
		    {
		        JsonData charmDataJ = JsonMapper.ToObject(json);
				
				JsonData charmJson = charmDataJ[Tag.Charm];
		        for (int i = 0, len = charmJson.Count; i<len; i++)
		        {
		            JsonData charm = charmJson[i];
					CharmItem charmItem = new CharmItem();
		            // Values are read through ToString and then parsed, so a field stored as a
		            // JSON number or as a string both work; a bad number throws from Parse and
		            // isLoad stays false.
		            charmItem.CharmType = byte.Parse(charm[Tag.charmType].ToString());
					
					// A comma-separated list like "101,102,103" becomes {101,102,103}; Trim only
					// cuts the ends of the whole string.
					string[] instances = charm[Tag.charmInstanceID].ToString().Trim().Split(',');
					
		            charmItem.CharmInstanceID = stringToInt(instances);
					
					
		            charmItem.CharmIcon = int.Parse(charm[Tag.charmIcon].ToString());
		            charmItem.CharmName = charm[Tag.charmName].ToString();
		            charmItem.CharmInfo = charm[Tag.charmInfo].ToString();
					
					charmItem.GetWay1 = charm[Tag.getWay1].ToString();
					charmItem.GetWay2 = charm[Tag.getWay2].ToString();
					
					string[] buyNum = charm[Tag.charmBuyNum].ToString().Trim().Split(',');
		            charmItem.CharmBuyNum = stringToInt(buyNum);
					
					string[] discount = charm[Tag.charmBuyDiscount].ToString().Trim().Split(',');
		            charmItem.CharmBuyDiscount = stringToInt(discount);
					
		            charmItem.CharmPrice = int.Parse(charm[Tag.charmPrice].ToString());
		            charmItem.CharmPriceType = byte.Parse(charm[Tag.charmPriceType].ToString());
					
					charms.Add(charmItem);
		        }
		        // Icon lists stay strings, and readers use IconID n as index n-1.
		        starIcons = charmDataJ[Tag.starIcon].ToString().Trim().Split(',');
		        starIcons2 = charmDataJ[Tag.starIcon2].ToString().Trim().Split(',');
		        synthesisInfo = charmDataJ[Tag.starSynthesisInfo].ToString();
		        buyLv = int.Parse(charmDataJ[Tag.starBuyLv].ToString());
		        protectionCharmBuy = int.Parse(charmDataJ[Tag.protectionCharmBuy].ToString());
		        protectionCharmAutoBuy = int.Parse(charmDataJ[Tag.protectionCharmAutoBuy].ToString());
		        luckyCharmBuy = int.Parse(charmDataJ[Tag.luckyCharmBuy].ToString());
		        luckyCharmAutoBuy = int.Parse(charmDataJ[Tag.luckyCharmAutoBuy].ToString());
		        ProtectionCharmBuyTip = charmDataJ[Tag.protectionCharmBuyTip].ToString();
		        // Clears the parsed tree once every value is copied out.
		        charmDataJ.Clear();
		        charmDataJ = null;
		        isLoad = true;
		    }
		}
		
		/// <summary>
		/// int.Parse accepts spaces around a number, so "1, 2" parses, but an empty piece such as
		/// the middle one in "1,,2" throws FormatException.
		/// </summary>
		private int[] stringToInt(string[] tos)
		{
		    int len = tos.Length;
		    int[] tis = new int[len];
		    for (int i = 0; i < len; i++)
		    {
		        tis[i] = int.Parse(tos[i]);
		    }
		    return tis;
		}
	}
}
