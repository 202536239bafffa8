/*
 * Fills a strategy detail panel from a PlayerStrategyResponse with name, level, upgrade cost,
 * per-level attribute gains and bonus text.
 */
using UnityEngine;
using com.think.messages;

public class StrategyDetailScript : SceneViewer {
	
	public UILabel labelName;
	public UILabel labelLv;
	public UILabel labelAttribute;
	public UILabel labelInfo;
	public UILabel labelXiaoHao;
	public UILabel labelLvInfo;
	
	public PlayerStrategyResponse Response
	{
		set
		{
			labelName.text = value.Strategy_name;
			labelLv.text = value.Strategy_level + "级";
			labelXiaoHao.text = "升级需要消耗知识：" + value.Consume;
			
			// Each gain is one line, value then property name; positives get a plus sign, so 5
			// reads +5 and -3 reads -3. With no gains, only the max-level text is set.
			if(value.UpgradeAttributeMap != null && value.UpgradeAttributeMap.Count > 0)
			{
				
				string strAttr = string.Empty;
				foreach(byte key in value.UpgradeAttributeMap.Keys)
				{
					strAttr += (value.UpgradeAttributeMap[key] > 0 ? "+" : string.Empty) + value.UpgradeAttributeMap[key] + GameCache.PropertiesNameMapping[key] + "\n";
					
				}
				labelAttribute.text = strAttr;
			}
			else
			{
				labelLvInfo.text = "已达最大等级";
			}
			
			if(value.UpgradeSubjoinAttributeMap != null && value.UpgradeSubjoinAttributeMap.Count > 0)
			{	
				string strInfo = "克制达成，";
				int index = 0;
				// Keys come from SubjoinAttributeMap, while values and the comma count come from
				// UpgradeSubjoinAttributeMap; two entries give "A+5,B+3".
				foreach(byte key in value.SubjoinAttributeMap.Keys)
				{
					strInfo += GameCache.PropertiesNameMapping[key] + (value.UpgradeSubjoinAttributeMap[key] > 0 ? "+" : string.Empty) + value.UpgradeSubjoinAttributeMap[key];
					if(index < value.UpgradeSubjoinAttributeMap.Count - 1)
					{
						strInfo += ",";	
					}
					index++;
				}
				labelInfo.text = strInfo;
			}
		}
	}
	
	
}
