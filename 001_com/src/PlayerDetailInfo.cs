/*
 * Fills the panel with another player's profile and drives the follow button. It registers with
 * FriendManager in Start and unregisters in OnDestroy. While registered, a FOLLOW update for the
 * shown user switches the button to its followed state.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.friend;

/*玩家信息/关注/粉丝*/
public class PlayerDetailInfo : MonoBehaviour, IFriendUpdater {
	public UILabel labelPlayerName;
	
	public UILabel labelPlayerOfficer;
	
	public UILabel labelPlayerLevel;
	
	public UILabel labelPlayerRank;
	
	public UILabel labelPlayerZhanLi;
	
	public UILabel labelPlayerFenSi;
	
	public UISprite spritePlayerIcon;

	public UILabel mConuntryLbl;

	public UIButtonEventScript	buttonGuanzhu;
	
	public UILabel labelGuanZhu;
	
	private bool isGuanZhu;
	
	private QueryPlayerDetailResponse response;
	/// <summary>
	/// A one-shot static flag. When it is set, the next Response assignment hides the follow
	/// button; the setter then clears the flag, so it affects only that single fill.
	/// </summary>
	public static bool isHideGuanZhu=false;
	public QueryPlayerDetailResponse Response {
		set {
			response = value;
			if (isHideGuanZhu) {
				buttonGuanzhu.gameObject.SetActive(false);
			}
			
			labelPlayerName.text		= response.Name;
			labelPlayerOfficer.text		= response.Guanzhi;
			labelPlayerLevel.text		= "Lv."+response.Level;
			labelPlayerRank.text		= System.Convert.ToString(response.Ranking);
			labelPlayerZhanLi.text		= System.Convert.ToString(response.Fighting);
			labelPlayerFenSi.text		= System.Convert.ToString(response.Friend_size);
			// If Clan_name is empty, the label keeps its previous text. A ranking name is still
			// appended to that text, so clan "A" with ranking "B" shows "A(B)".
			if (!string.IsNullOrEmpty(response.Clan_name)) {
				mConuntryLbl.text = response.Clan_name;
			}
			if (!string.IsNullOrEmpty(response.Clan_ranking_name)) {
				mConuntryLbl.text = mConuntryLbl.text + "(" + response.Clan_ranking_name + ")";
			}
	        Utils.ChangeGeneralSpriteIcon(spritePlayerIcon,System.Convert.ToString(response.Icon));
			
			// The followed state comes from the local friend cache: a player already in it is
			// treated as followed.
			isGuanZhu					= (FriendManager.instance.GetFriendByUserId(response.User_id) != null);
			
			if (isGuanZhu) {
				buttonGuanzhu.setState(false);
				labelGuanZhu.text = "已关注";
			}
			
			isHideGuanZhu = false;
		}
	}
	
	void Start()
    {
		FriendManager.instance.regist(this,false);
    }
	
	void OnDestroy()
    {
		FriendManager.instance.unregist(this);
    }
	
	private void Arrangement()
	{
		// Sends the follow request (type 1) only while the player isn't marked as followed.
		if (!isGuanZhu) {
			/** 关注 */
			RequestFactory.SendFriendsRequest(
			1,
			response.User_id,
			response.Name,
			string.Empty);
		}
	}

    /// <summary>
    /// This updater reports friend type 0 to the manager.
    /// </summary>
    public byte getFriendType()
    {
        return 0;
    }

    public void UpdateFriend(FriendResponse friendResponse, UpdateType type)
    {
        // Only FOLLOW updates about the user shown in this panel change the button.
        if (type == UpdateType.FOLLOW && friendResponse.User_id == response.User_id)
        {
			isGuanZhu = false;
			buttonGuanzhu.setState(false);
			labelGuanZhu.text = "已关注";
        }
	}
		
	public void UpdateFriendList (System.Collections.Generic.List<FriendResponse> lists)
	{
	}
}
