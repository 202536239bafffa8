/*
 * Faction choice screen. Assigning Response sets each banner's sprite by clan id and preselects
 * the recommended clan, or the first banner if none is recommended. Selecting a banner enlarges
 * and whitens it, shrinks and greys the previous one, and restarts a character-by-character reveal
 * of that clan's award text. OnAccept shows the tip, and one second later SendCountry stores the
 * chosen clan id in GameCache and sends the join request.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CountryEntranceView : MonoBehaviour {
	public GameObject objCountryTip;
	
	public UISprite[] spriteBanners;
	public UILabel labelCountryAward;
	private int countFont;
	public float countFontTime = 0.1f;
	private int coutryIndex = -1;
	public TweenScale tweenButton;
	
	private ClanInviteListResponse response;
	public ClanInviteListResponse Response {
		set { 
			response = value;
			int recommend = 1;
			string[] bannerids = new string[]{"3","5","4"};
			for (int i = 0,j = response.ListClan.Count; i < j; i ++) {
				// Clan_id 1 to 3 picks the sprite from bannerids; banners follow the order of
				// ListClan.
				spriteBanners[i].spriteName = bannerids[response.ListClan[i].Clan_id - 1];
				// If several clans are marked as recommended, the last one wins.
				if(response.ListClan[i].Recommend == 1){
					recommend = i + 1;
				}
			}
			OnSelection(recommend);
		}
	}
	
	Vector3 cV = new Vector3(186,186,1);
	Vector3 sV = new Vector3(200,200,1);
	Color sC = Color_.GetColor(177,177,177,123);
	private void OnSelection (int keyEvent) {
		int index = keyEvent - 1;
		if(coutryIndex != index){
			spriteBanners[index].color = Color.white;
			spriteBanners[index].transform.localScale = sV;
			
			if(coutryIndex != -1){
				spriteBanners[coutryIndex].transform.localScale = cV;
				spriteBanners[coutryIndex].color = sC;
			}
			coutryIndex = index;
			
			labelCountryAward.text = string.Empty;
			countFont = 0;
			Invoke("AddCountryAward",countFontTime);
		}
	}
	
	private void AddCountryAward(){
		countFont ++;
		
		// Reveals one character per tick, up to and including the final character.
		if(countFont <= response.ListClan[coutryIndex].Award.Length){
			char charCache = response.ListClan[coutryIndex].Award[countFont - 1];
			// A '[' starts a tag that is revealed whole: countFont jumps past the matching ']'.
			// For "ab[ff0000]c", reaching '[' at count 3 finds ']' at index 9, so "ab[ff0000]" is
			// shown at once.
			if(charCache == '['){
				int indexRight = response.ListClan[coutryIndex].Award.IndexOf("]",countFont + 1,
					response.ListClan[coutryIndex].Award.Length - countFont - 1);
				countFont = indexRight + 1;
				
			}
			labelCountryAward.text = response.ListClan[coutryIndex].Award.Substring(0,countFont);
			Invoke("AddCountryAward",countFontTime);
		}
	}
	
	private void OnAccept(){
		if(coutryIndex != -1){
			tweenButton.enabled = false;
			tweenButton.transform.localScale = Vector3.one;
			Utils.SetActive(objCountryTip,true);
			Invoke("SendCountry",1);
		}
	}
	
	private void SendCountry(){
		// The clan id is kept in GameCache before the request is sent.
		GameCache.tempCountryId = response.ListClan[coutryIndex].Clan_id;
		RequestFactory.SendClanRequest(1,
	        GameCache.tempCountryId,
	        null, null, 0, 0, 0);
	}
}
