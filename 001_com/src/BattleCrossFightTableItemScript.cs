/*
 * Shows one bracket match in the cross-server table. The Response setter paints names, icons and
 * result colours. OnFight requests the battle replay and hides the table, and OnSelectionPlayer
 * opens another player's profile. Assigning null turns the row into a "......" placeholder with
 * the button off.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using System;

public class BattleCrossFightTableItemScript : MonoBehaviour {
	//挑战者
	public UILabel labelPlayerName;
	//被挑战者
	public UILabel labelTargetName;
	//按钮名称
	public UILabel labelButtonName;
	public UISprite spritePlayerIcon;
	public UISprite spriteTargetIcon;
	public UISprite[] spriteBackground;
	public UIButtonEventScript buttonBet;
    public static int userId;
    //成功颜色
    private Color successColorS = Color_.GetColor(0, 255, 223);
    /// <summary>
    /// Grey for the loser's name; successColorS highlights the winner's background.
    /// </summary>
    private Color successColorL = Color_.GetColor(158, 158, 158);
	private NewCrossServerKingsFightTableResponse response;

    public BattleCrossFightTableViewScript MParent { get; set; }

	public NewCrossServerKingsFightTableResponse Response {
		set {
			response=value;
			if(response!=null)
			{
				if(spritePlayerIcon!=null&&response.User_icon!=0)
				{
					spritePlayerIcon.spriteName=Convert.ToString(response.User_icon);
				}
				if(spriteTargetIcon!=null&&response.Target_user_icon!=0)
				{
					spriteTargetIcon.spriteName=Convert.ToString(response.Target_user_icon);
				}
				labelPlayerName.text=response.User_name;
				labelTargetName.text=response.Target_name;
                // Both backgrounds start with the highlight colour, and finished matches overwrite
                // them below.
                if (spriteBackground != null && spriteBackground.Length == 2)
                {
                    Color backGroud = this.successColorS;
                    spriteBackground[0].color = spriteBackground[1].color = backGroud;
                }
                // Only finished matches change colours. State 1 marks the challenger as winner:
                // green name, first background highlighted, second white. State 2 mirrors this for
                // the target. State 0 turns the button off and disables its component. Unfinished
                // matches keep the default colours.
                if (response.IsFinish)
                {
                    labelButtonName.text = "查看战斗";
                    if (response.State == 1)
                    {
                        labelPlayerName.color = Color.green;
                        labelTargetName.color = successColorL;
                        if (spriteBackground != null && spriteBackground.Length == 2)
                        {
                            spriteBackground[0].color = successColorS;
                            spriteBackground[1].color = Color.white;
                        }
                        buttonBet.setState(true);
                    }
                    else if (response.State == 2)
                    {
                        labelPlayerName.color = successColorL;
                        labelTargetName.color = Color.green;
                        if (spriteBackground != null && spriteBackground.Length == 2)
                        {
                            spriteBackground[1].color = successColorS;
                            spriteBackground[0].color = Color.white;
                        }
                        buttonBet.setState(true);
                    }
                    else if (response.State == 0)
                    {
                        buttonBet.setState(false);
                        buttonBet.enabled = false;
                    }
                }
            }
			else 
			{
                if (spriteBackground != null && spriteBackground.Length == 2)
                {
                    Color backGroud = this.successColorS;
                    spriteBackground[0].color = spriteBackground[1].color = backGroud;
                }
                buttonBet.setState(false);
				labelPlayerName.text=labelButtonName.text="......";
				// The challenger placeholder takes the button label's colour so both placeholders
				// match.
				labelPlayerName.color=labelButtonName.color;
			}
		}
	}

	//查看战斗
	private void OnFight()
	{
		if(response!=null)
		{
			// Request type 5 carries the match's zone and pairing id. The table viewer is hidden,
			// not removed.
			RequestFactory.SendNewCrossServerKingsFightRequest16 (5,response.War_zone,response.Against_id);
			SceneViewer sv = SceneManager.Instance.getSceneViewer (UISystem.BATTLECROSSFIGHTTABLE);
			Utils.SetActive(sv.gameObject,false);
		}
	}

	//私信或查看基本信息
	private void OnSelectionPlayer(int keyEvent)
	{
		if(response!=null)
		{
			// keyEvent 1 picks the challenger and any other value picks the target; the player's
			// own id opens nothing.
			long userId = keyEvent==1?response.User_id:response.Target_user_id;
			if(userId!=Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))
			{
                PlayerDetailInfo.isHideGuanZhu = true;
                PlayerViewer pv = SceneManager.Instance.loadScene<PlayerViewer>(UISystem.PLAYERVIEWERINFORMATION);
				pv.UserIDLong=userId;
			}
		}
	}
}
