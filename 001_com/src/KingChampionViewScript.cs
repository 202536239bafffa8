/*
 * Shows the champion and the runner-up of a kings fight, with the worship count and the award
 * text, and handles the screen's buttons. The player ids kept by SetMbInfo let the portrait
 * buttons open a player view. Kings_fight_type from KingWarTop is passed to the worship request
 * and to the scenes this view opens.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.cache.player;

public class KingChampionViewScript : KingWarTop {

	public UILabel	labelChampionName,labelRunnerUpName,labelMb1Num,labelViewTips,labelButton,labelTitle;
	public UIButtonEventScript	buttonMB;
	private int championId,runnerUpId;
	public UISprite spriteChampionIcon,spriteRunnerUpIcon;
	public UITexture textureChampionIcon,textureRunnerUpIcon;
	private string mbTip = "膜拜人数：&", mbKey = "&";

	public void SetMbInfo(KingsMoBaiResponse response,string title)
	{
		championId = response.User_id;
		runnerUpId = response.Secend_user_id;
		labelTitle.text = title;
		labelChampionName.text = response.User_name;
		labelRunnerUpName.text = response.Secend_user_name;
		// The & in mbTip is replaced by the worship count.
		labelMb1Num.text = Utils.replace(mbTip,mbKey,Convert.ToString(response.Mobai_times));
		labelViewTips.text = response.Award_str;
		
		// 如果UI上有图片资源身份需要变更
		if(spriteChampionIcon != null && spriteRunnerUpIcon != null)
		{
			spriteChampionIcon.spriteName = Convert.ToString(response.Icon);
			spriteRunnerUpIcon.spriteName = Convert.ToString(response.Secend_icon);
		}
		// 如果变更是图标则需要修改3d资源
		if(textureChampionIcon != null && textureRunnerUpIcon != null)
		{
			// Each call builds new materials on the Unlit/Transparent Colored shader, with
			// portraits loaded from Login/Player- followed by the icon id.
			Texture t = Utils.LoadTextureAsResource("Login/Player-"+response.Icon);
			textureChampionIcon.material = new Material(Shader.Find("Unlit/Transparent Colored"));
			textureChampionIcon.material.mainTexture = t;
			
			Texture t2 = Utils.LoadTextureAsResource("Login/Player-"+response.Secend_icon);
			textureRunnerUpIcon.material = new Material(Shader.Find("Unlit/Transparent Colored"));
			textureRunnerUpIcon.material.mainTexture = t2;
			
		}
		
		// The button is only ever disabled here, so a later call with IsCan true leaves it as it
		// was.
		if(!response.IsCan)
		{
			buttonMB.setState(false);
			labelButton.text="已膜拜";
		}
	}

	private void OnOperation(int keyEvent)
	{
		switch(keyEvent)
		{
		case 1:
			//膜拜武将
			RequestFactory.SendKingsFightRequest((byte)8,0,championId,0,Kings_fight_type);
			break;
		case 2:
			break;
		case 3:
			//战神排名菜只或者武林排名菜色
			KingHistoryViewScript khvs = SceneManager.Instance.loadScene<KingHistoryViewScript>(60114);
			if(khvs)
			{
				// Setting Kings_fight_type on the history view also sends its history request.
				khvs.Kings_fight_type = Kings_fight_type;
			}
			break;
		case 4:
			//战神，武林战况
			KingWarInfoViewScript kwivs = SceneManager.Instance.loadScene<KingWarInfoViewScript>(60111);
			if(kwivs)
			{
				kwivs.Kings_fight_type = Kings_fight_type;
				kwivs.ResType = 3;
			}
			break;
		case 5:
		case 6:			
			// Keys 5 and 6 pick the champion or the runner-up. An id of 0 does nothing, and the
			// player's own id shows a tip instead of opening the viewer.
			int id = keyEvent == 5?championId:runnerUpId;
			if(id != 0)
			{
				if(id != Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))
				{
					PlayerViewer viewer = SceneManager.Instance.loadScene<PlayerViewer>(60085);
					viewer.UserID = id;
				}
				else
				{
					SceneManager.Instance.AddTips("不能查看自己");
				}
			}
			break;
		}
	}
}
