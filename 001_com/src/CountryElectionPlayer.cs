/*
 * One candidate card in the election list. Assigning Response fills the vote count, name, reward
 * and weekly contribution labels, the portrait and the manifesto. It enables the manifesto editor
 * only on the local player's own card. When a new response replaces an older one, the vote
 * increase is kept in tipNum, and AddOnVoteTip spawns one vote animation per new vote, addTipTime
 * apart. OnSubmit sends the edited manifesto, and OnVote sends a vote unless IsVote has been set
 * true.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CountryElectionPlayer : MonoBehaviour {
	public LabelTickUpdater labelPlayerVote;
	public UILabel labelPlayerName;
	public UILabel labelAward;
	public UILabel labelWeekResources;
	public UILabel labelDeclaration;//宣言
	public UITexture texturePlayer;
	public UIInput inputEditor;
	public UILabel labelTip;
	public UIButtonEventScript buttonVote;
	
	private string str_award = "选我可获得&贡献";
	private string str_contribute = "本周贡献&";
	private string d_key = "&";
	private int tipNum;
	private int lighgtId;
	
	private ClanOfficerResponse response;
	public ClanOfficerResponse Response{
		get{
			return response;
		}
		set{
			// On the first assignment tipNum stays 0, so no animation plays; a count going from 5
			// to 8 queues 3 animations.
			if(response != null){
				tipNum = value.Vote_num - response.Vote_num;
			}
			response = value;
			Init();
		}
	}
	private void Init(){
		string s = Convert.ToString(response.Vote_num);
		string t = labelPlayerVote.target.text;
		// The tick updater is only given new text when what it shows differs from the new count.
		if(t == null || !t.Equals(s)){
			labelPlayerVote.Text = Convert.ToString(response.Vote_num);
		}
		labelPlayerName.text = response.User_name;
		labelAward.text = Utils.replace(str_award,d_key,Convert.ToString(response.Vote_contribute));
		labelWeekResources.text = Utils.replace(str_contribute,d_key,Convert.ToString(response.Contribute));
		labelDeclaration.text = response.Manifesto;
		Texture texture = Utils.LoadTextureAsResource("Login/Player-" + response.Image);
		// A new material is created on every Init call.
		texturePlayer.material = new Material(Shader.Find("Unlit/Transparent Colored"));
		texturePlayer.material.mainTexture = texture;
		bool isinput = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)) == response.User_id;
		inputEditor.enabled = isinput;
		Utils.SetActive(labelTip.gameObject,isinput);
		if(tipNum > 0){
			Invoke("AddOnVoteTip",addTipTime);
		}
	}
	
	private void OnSubmit(string text){
		RequestFactory.SendClanRequest(10,response.User_id,null,text,0,0,0);
	}
	
	private bool isVote;
	public bool IsVote {
		set { 
			isVote = value;
			// The button state is set to the opposite of isVote, and the caption switches between
			// the voted and vote texts.
			buttonVote.setState(!isVote);
			if (isVote) {
				buttonVote.labelButtonName.text = "已投票";
			} else {
				buttonVote.labelButtonName.text = "投票";
			}
		}
	}
	private void OnVote ()
	{
		if (response != null && !isVote) {
			RequestFactory.SendClanRequest(9,response.User_id,null,null,0,0,0);
		}
	}
	private float addTipTime = 0.2f;
	/// <summary>
	/// Each call spawns one animation, decrements tipNum and reschedules itself until tipNum
	/// reaches 0.
	/// </summary>
	private void AddOnVoteTip(){
		UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_ELECTION_ANI);
		if(info != null){
			Utils.getInst(this.gameObject,info);
		}
		tipNum --;
		if(tipNum > 0){
			Invoke("AddOnVoteTip",addTipTime);
		}
	}
}
