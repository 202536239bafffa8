/*
 * Fills one hero-ranking row whenever Response is assigned. Pressing the row opens the profile
 * scene for any player other than the local one.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class HeroesInfoScript : MonoBehaviour
{
	public UILabel labelLv;
	public UILabel labelName;
	public UILabel labelMoney;
	public UILabel labelShengW;
	public UILabel labelRank;
	public UISprite[] spriteBackground;
	public UISprite spriteLv;
	
	private PlayerInfoResponse response;
	public PlayerInfoResponse Response
	{
		set{
			this.response = value;
			Init();
		}
	}
	
	private void Init()
	{
		labelName.text = response.Name;
		// The money and prestige labels show the row's Award_money and Award_prestige values.
		labelMoney.text = System.Convert.ToString(response.Award_money);
		labelShengW.text = System.Convert.ToString(response.Award_prestige);
		// Ranks below 4 show a sprite instead of the number, named 10170 plus rank minus 1; rank 3
		// uses "10172".
		if(response.Ranking_id < 4)
		{
			Utils.SetActive(spriteLv.gameObject,true);
			Utils.SetActive(labelRank.gameObject, false);
			spriteLv.spriteName = System.Convert.ToString(10170 + (response.Ranking_id - 1));
		}else{
			Utils.SetActive(spriteLv.gameObject,false);
			Utils.SetActive(labelRank.gameObject, true);
			labelRank.text = System.Convert.ToString(response.Ranking_id);
		}
		
		// Ranks 1 to 3 each tint every background sprite with their own colour. Other ranks
		// alternate by parity, with even ranks white.
		if(response.Ranking_id == 1)
		{
			foreach(UISprite sprite in spriteBackground)
			{
				sprite.color = Color_.GetColor(255, 205, 188);
			}
		}else if(response.Ranking_id == 2)
		{
			foreach(UISprite sprite in spriteBackground)
			{
				sprite.color = Color_.GetColor(217, 217, 217);
			}
		}else if(response.Ranking_id == 3)
		{
			foreach(UISprite sprite in spriteBackground)
			{
				sprite.color = Color_.GetColor(255, 207, 188);
			}
		}else if(response.Ranking_id % 2 == 0)
		{
			foreach(UISprite sprite in spriteBackground)
			{
				sprite.color = Color_.GetColor(255, 255, 255);
			}
		}else if(response.Ranking_id % 2 == 1)
		{
			foreach(UISprite sprite in spriteBackground)
			{
				sprite.color = Color_.GetColor(209, 209, 209);
			}
		}
		labelLv.text = System.Convert.ToString(response.Lvl);
	}
	private void OnOperation(){
		// A null response or the local player's own row does nothing.
		if(response != null && response.User_id != PlayerManager.instance.Player_UserId){
			PlayerViewer script = SceneManager.Instance.loadScene<PlayerViewer>(60085);
			script.UserID = response.User_id;
		}
	}
}
