/*
 * Shows one exchange offer. OnDuiHuan checks the player's fragments (type 0) or money (type 1)
 * against Exchange_num before opening a confirm dialog. That dialog calls SendRequest, which sends
 * code 8 with the OrdnanceId.
 */
using UnityEngine;
using System;
using com.think.manager.dialog;
using com.think.data.cache.player;
using com.think.messages;

public class WeiPaiDuiHuanScript : MonoBehaviour {
	string ordn_tip = "&,需要@级,%*";
	string[] keys = new string[]{"&", "@", "%", "*"};	
	public UILabel labelName;
	public UILabel labelInfo;
	private ExchangeOrdnanceResponse response;
	
	public ExchangeOrdnanceResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			Init();
		}		
	}
	void Init ()
	{
		labelName.text = response.Name;
		labelName.color = Color_.GetTraitColor(response.Trait);
		// The four keys take the description, the required level, the formatted cost and a
		// currency name chosen by Exchange_type.
		labelInfo.text = Utils.replace(ordn_tip, keys, new string[]{
				response.Description,
				Convert.ToString(response.Exchange_lvl),
				Utils.convertData( response.Exchange_num),
				response.Exchange_type==0?"卦象残卷":"铜钱"});
	}
	/// <summary>
	/// Any Exchange_type other than 0 or 1 does nothing.
	/// </summary>
	void OnDuiHuan()
	{		
		if(response.Exchange_type == 0)
		{
			
			int fragment = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.ordnance_fragments));
			if(fragment >= response.Exchange_num)
			{
				// SendRequest is passed by name as the dialog's callback on this object.
				DialogManager.instance.OpenDialog("你确定要兑换" + response.Name +"?",
                        this.gameObject, "SendRequest", null);				
											
			}else{
				SceneManager.Instance.AddTips("卦象残卷不足，无法兑换！！");
			}
			
		}else if(response.Exchange_type == 1){
			
			float tongqian = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.money));
			if(tongqian >= response.Exchange_num)
			{
				DialogManager.instance.OpenDialog("你确定要兑换" + response.Name+"?",
                        this.gameObject, "SendRequest", null);				
			}else{
				SceneManager.Instance.AddTips("铜钱不足，无法兑换！！");
			}
		}
	}
	void SendRequest()
	{
		RequestFactory.SendPlayerOrdnanceRequest(8,0,0, 0, response.OrdnanceId, false, 0, 0);
	}
}
