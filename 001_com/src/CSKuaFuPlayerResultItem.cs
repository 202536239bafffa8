/*
 * Builds a multi-line round report from one player fight-log entry when Response is set.
 */
using System;
using System.Text;
using UnityEngine;
using com.think.messages;

public class CSKuaFuPlayerResultItem : MonoBehaviour {
	
	public UILabel mLbl;
	
	private NewCrossPlayerFightLogResponse response;
	
	public NewCrossPlayerFightLogResponse Response
	{
		get { return response; }
		set 
		{
			response = value;
			Init();
		}
	}
	
	void Init()
	{
		int totalBonus = 0;
		// Fight_msg holds '|'-separated entries of the form "target,bonus". For example, "A,3|B,0"
		// totals 3 and gives one success line and one failure line. Each entry needs a comma and
		// an integer after it, or the index or the Parse throws.
		String[] mesgs = response.Fight_msg.Split('|');
		StringBuilder builder = new StringBuilder();
		for(int i = 0; i < mesgs.Length; i++)
		{
			String[] subMesg = mesgs[i].Split(',');
			builder.AppendFormat("      偷袭守军  {0}  大营",subMesg[0]);
			Int32 bonus = Int32.Parse(subMesg[1]);
			totalBonus += bonus;
			if(bonus <= 0)
			{
				builder.Append("失败");
			}
			else
			{
				builder.AppendFormat("成功，获得了{0}军需。",subMesg[1]);
			}
			
			builder.Append("\n");	
			
		}
		// The round header with the summed bonus is built last but placed above the per-entry
		// lines.
		StringBuilder tempBuilder = new StringBuilder();
		tempBuilder.AppendFormat("第{0}轮，军需+{1}",response.WheelNum,totalBonus);
		tempBuilder.Append("\n");
		tempBuilder.Append(builder.ToString());
		
		mLbl.text = tempBuilder.ToString();
	}
}
