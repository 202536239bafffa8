/*
 * Shows one ranking entry from a ClanFightRankingResponse, filling rank and icon only when those
 * widgets are assigned; the icon texture is loaded from a resource named after Icon. OnSelection
 * opens the player viewer for the entry's user id, so the setter must run before any selection.
 */
using System;
using UnityEngine;
using com.think.messages;

/// <summary>
/// Country fight player.
/// </summary>
public class CountryFightPlayer : MonoBehaviour {
	public UITexture spritePlayerIcon;		// 玩家图标
	public UILabel labelName;				// 玩家名称
	public UILabel labelContribution;		// 玩家积分
	public UILabel labelKill;				// 击杀值
	public UILabel labelRank;				// 排名	

	private ClanFightRankingResponse response;
	public ClanFightRankingResponse Response {
		set {
			this.response=value;
			this.labelName.text=response.Name;
			this.labelContribution.text=Convert.ToString(response.Contribute);
			this.labelKill.text=Convert.ToString(response.Kill_num);
			if(this.labelRank){
			this.labelRank.text=Convert.ToString(response.Ranking_id);
			}
			if(this.spritePlayerIcon){
				Texture tex = Utils.LoadTextureAsResource("Login/Player-" + response.Icon);
				this.spritePlayerIcon.material=new Material(Shader.Find("Unlit/Transparent Colored"));;
				this.spritePlayerIcon.material.mainTexture = tex;
			}
		}
	}

	private void OnSelection()
	{
		PlayerViewer playerView=SceneManager.Instance.loadScene<PlayerViewer> (60085);
		playerView.UserID = response.User_id;
	}
}
