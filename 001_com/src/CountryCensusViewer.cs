/*
 * Shows the end-of-fight result from a ClanFightEndAwardResponse by filling the winner tip, the
 * top killer, the player's own kill labels, the banner and flag texture, and the census rows from
 * the resource list. The first result panel appears at once and OpenJieguo2 swaps it for the
 * second three seconds later. OnOperacion removes five scenes and opens the reward viewer. If the
 * map viewer is found, OnOperacion passes the viewer its CountryFight pair, then goes back.
 */
using System;
using UnityEngine;
using com.think.messages;

/// <summary>
/// Country census viewer.
/// </summary>
public class CountryCensusViewer : SceneViewer {
	public UILabel labelFightTip;
	public UILabel labelKillName;
	public UILabel labelKillNum;
	public UILabel labelSelfLianSha;
	public UILabel labelSelfKillNum;
	public UISprite spriteIcon;
	public UIGrid gridItems;
	public UISprite spriteBanner;
	public CountryCensusItem[] censusItems;
	public GameObject jieGuo1;
	public GameObject jieGuo2;
	public GameObject[] jieGuo1s;
	public UITexture textureFlag;

	public ClanFightEndAwardResponse Response{
		set {
			// Indexed directly by Clan_id, so Clan_id must be 0 to 3; 0 is the draw entry, which
			// also takes the no-banner branch below.
			string[] sWinTip = {"双方战平","魏国战胜","蜀国战胜","吴国战胜"};
			ClanFightEndAwardResponse SrcData=value;

			this.labelFightTip.text=sWinTip[SrcData.Clan_id];
			this.labelKillName.text=SrcData.Max_killer_name;
			this.labelKillNum.text=Convert.ToString(SrcData.Max_killer_num);
			this.spriteIcon.spriteName=Convert.ToString(SrcData.Max_killer_icon);
			this.labelSelfLianSha.text=Convert.ToString(SrcData.Self_max_killer);
			this.labelSelfKillNum.text=Convert.ToString(SrcData.Self_killer_num);

			if(SrcData.Clan_id>0){
				Utils.SetActive(this.spriteBanner.gameObject,true);
				// bannerName is zero-based while winning clan ids start at 1, so clan 2 uses
				// bannerName[1].
				this.spriteBanner.spriteName=GameCache.bannerName[SrcData.Clan_id-1];
				Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
				CountryFightMapViewer viewer = SceneManager.Instance.getSceneViewer<CountryFightMapViewer>(50130);
				// The flag texture and which jieGuo1s entry is shown depend on the map viewer's
				// GetCuntryWin for the winning clan; with no map viewer found the second choice is
				// taken.
				if(viewer!=null&&viewer.GetCuntryWin(SrcData.Clan_id)){
					mat.mainTexture=Utils.LoadTextureAsResource("fight/10117");
					Utils.SetActive(jieGuo1s[0], true);
				}else{
					mat.mainTexture=Utils.LoadTextureAsResource("fight/10122");
					Utils.SetActive(jieGuo1s[1], true);
				}
				this.textureFlag.material=mat;

			}else{
				Utils.SetActive(this.spriteBanner.gameObject,false);
				Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
				mat.mainTexture=Utils.LoadTextureAsResource("fight/10119");
				this.textureFlag.material=mat;
			}


			Utils.SetActive(this.jieGuo1,true);
			Invoke("OpenJieguo2",3);
			if(SrcData.__isset.resourceList){
				// Stops at the shorter of the resource list and censusItems, so extra resources
				// are dropped and unused rows keep whatever state they had.
				for (int i = 0, iMax = SrcData.ResourceList.Count, j = 0, jMax = censusItems.Length; i < iMax && j < jMax; i++, j++) {
					censusItems[i].Response=SrcData.ResourceList[i];
					Utils.SetActive(this.censusItems[i].gameObject,true);
				}
			}
		}
	}

	/**
	 * 战斗图结束后开出结算的显示
	 */
	private void OpenJieguo2()
	{
		Utils.SetActive(this.jieGuo1,false);
		Utils.SetActive(this.jieGuo2,true);
	}

	private void OnOperacion()
	{
		SceneManager.Instance.RemoveScene (60901);
		SceneManager.Instance.RemoveScene (60904);
		SceneManager.Instance.RemoveScene (60905);
		SceneManager.Instance.RemoveScene (60906);
		SceneManager.Instance.RemoveScene (60907);

		int PlayerCampType = Convert.ToInt32 (com.think.data.cache.player.PlayerManager.instance.GetProperty (com.think.data.cache.player.Property.clan));

		CountryFightRewardViewer viewer = SceneManager.Instance.loadScene<CountryFightRewardViewer> (60903);
		CountryFightMapViewer viewer2 = SceneManager.Instance.getSceneViewer<CountryFightMapViewer> (50130);
		if (viewer2 != null)
			viewer.CountryFight = viewer2.CountryFight;

		OnBack ();
	}
}
