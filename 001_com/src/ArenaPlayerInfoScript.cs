/*
 * Shows one opponent slot in the arena row. SetPlayerInfo or Init(color) fills the labels, icon
 * and background tint, while setting Response alone only stores the data. Pressing fight sends a
 * ranking request of type 1 after checking remaining challenges and self. Pressing the portrait
 * opens another player's profile scene.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

public class ArenaPlayerInfoScript : MonoBehaviour {
	public UILabel labelLevel;
	public UILabel labelName;
	public UILabel labelRank;
	public UISprite spriteHeadIcon;
	public UISlicedSprite spriteBackground;
	public UILabel labelOfficel;

	public Color officialColor { 
		set;
		get;
	}

	private PlayerInfoResponse response;
	public PlayerInfoResponse Response
	{
		get{
			return response;
		}
		set{
			response = value;
		}
	}
	public void SetPlayerInfo(PlayerInfoResponse resp, Color color)
	{
		this.response = resp;
		Init (color);
	}
	public void Init(Color color){
		labelName.text = response.Name;
		labelLevel.text = "Lv" + response.Lvl;
		labelRank.text = System.Convert.ToString(response.Ranking_id);
		Utils.ChangeGeneralSpriteIcon(spriteHeadIcon, "" + response.Icon);
		labelOfficel.text = response.Official;
		spriteBackground.color = color;
		this.officialColor = color;
	}

	private void OnPressFight(){
		if(response == null)
			return;
		int challengeNum = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.challenge_num));
		if(challengeNum == 0)
		{
			SceneManager.Instance.AddTips("提高VIP等级可以增加挑战次数");
			return;
		}
		if(response.User_id ==  System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))
		{
			SceneManager.Instance.AddTips("不能挑战自己");
			return;
		}
		
		// Type 1 carries the target's user id and current rank; ArenaViewScript sends 0, 2 and 3
		// for its own requests.
		RequestFactory.SendRankingRequest(1, response.User_id, response.Ranking_id);
	}
	
	private void OnPressGeneralInfo()
	{
		// Clicking your own row opens nothing.
		if(response.User_id == PlayerManager.instance.Player_UserId)
		{
			return;
		}
		
		PlayerViewer script = SceneManager.Instance.loadScene<PlayerViewer>(60085);
		script.UserID = response.User_id;
	}
}
