/*
 * Shows a buff's icon and name. When the effect ends, it subtracts the elapsed time and hands the
 * buff back to FightMain if time remains, or if RemainingTime is -1 and IsDel is false. In every
 * case it then asks FightMain to remove this object.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class CountryBuffAddEffect : MonoBehaviour {

	/**ICON**/
	public UILabel labelBuffName;
	public UISprite spriteIcon;

	public CountryFightMain FightMain { get; set; }
	/**删除起效应游戏对象**/
	public bool IsDel {get;set;}
	private ClanFightPlayerBuffResponse response;
	private float currentTime;
	public ClanFightPlayerBuffResponse Response{
		get{return this.response;}
		set{ 
			this.currentTime = Time.time;
			this.response = value;
			this.spriteIcon.spriteName = System.Convert.ToString(this.response.Icon);
			this.labelBuffName.text = this.response.BuffName;
		}
	}
	private void OnEffect(){
		bool isEffect = this.response.RemainingTime == -1;
		// Seconds elapsed since Response was set are truncated, so 10 remaining after 3.7 s
		// becomes 7; a value of -1 is never decremented.
		if(this.response.RemainingTime > 0)
			this.response.RemainingTime -= (int)(Time.time - this.currentTime);
		if(this.response.RemainingTime >0 || (isEffect && !this.IsDel) ){
			this.FightMain.BuffResponse2 = this.response;
		}
		this.FightMain.DelBuffEffect(this);
	}
}
