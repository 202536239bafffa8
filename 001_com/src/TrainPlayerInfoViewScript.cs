/*
 * Shows the player's gold, exploit, and tokens as "token/max", kept current through PlayerManager
 * property registrations made in Start and removed in OnDestroy.
 */
using UnityEngine;
using com.think.data;
using com.think.data.cache.player;

public class TrainPlayerInfoViewScript : MonoBehaviour,PlayerPropertyUpdater {
	public UILabel labelGold;
	public UILabel labelExploit;
	public UILabel labelToken;
	
	private int token;
	private int maxToken;
	
	
	// Use this for initialization
	void Start () {
		PlayerManager.instance.Regist(Property.gold,this,true);
		PlayerManager.instance.Regist(Property.exploit, this,true);
		PlayerManager.instance.Regist(Property.token, this,true);
		PlayerManager.instance.Regist(Property.maxTokenNum,this,true);
	
	}
	void OnDestroy () {
		PlayerManager.instance.Unregist(Property.gold,this);
		PlayerManager.instance.Unregist(Property.exploit,this);
		PlayerManager.instance.Unregist(Property.token,this);
		PlayerManager.instance.Unregist(Property.maxTokenNum,this);
	}
	
	public void UpdatePlayerProperty(Property p, object value) {
		if(p == Property.gold){
			if(labelGold){
				labelGold.text = System.Convert.ToString(value);
			}
		}else if(p == Property.exploit){
			this.labelExploit.text = System.Convert.ToString(value);
		}else if(p == Property.token){
			this.token = System.Convert.ToInt32(value);
			// Token and maximum can arrive in either order, so each branch rewrites the label, but
			// only once a maximum above 0 is known: token 5 followed by maximum 20 shows 5/20.
			if(maxToken > 0){
				this.labelToken.text = token + "/" + maxToken;
			}
		}else if(p == Property.maxTokenNum){
			this.maxToken = System.Convert.ToInt32(value);
			if(maxToken > 0 && this.labelToken != null){
				this.labelToken.text = token + "/" + maxToken;
			}
		}
	}
}
