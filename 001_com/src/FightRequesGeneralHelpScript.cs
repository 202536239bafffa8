/*
 * Lets the player pick one of the borrowable generals before a dungeon fight, then sends the
 * cached dungeon request with that choice. The BoorowGenerals setter shows one icon per entry, and
 * OnOperation keys 1 to 3 select an entry. Key 4 starts a guide whose callback is OnShowResult,
 * which writes the borrowed general id, queues request type 42 and clears the cached dungeon.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.manager.guide;
using com.think.io;

public class FightRequesGeneralHelpScript : MonoBehaviour {
	public UITexture[] spriteGeneralIcon;

	public UIButtonEventScript buttonFight;
	public UILabel labelGeneralTalk;
	public UILabel labelViewTip;
	public UISprite spriteTalkBackground;

	private List<BorrowGeneralResponse> boorowGenerals;

	/// <summary>
	/// -1 means nothing is selected, and it also tells OnOperation that the hint label is still
	/// showing.
	/// </summary>
	private int selectioGeneralIndex = -1;

	public int GeneralId{
		get;
		set;
	}

	public List<BorrowGeneralResponse> BoorowGenerals {
		set {
			boorowGenerals = value;
			for(int i = 0;i < boorowGenerals.Count;i++){
				Texture tex = Utils.LoadTextureAsResource("Look/" + boorowGenerals[i].General_icon);
				// Each icon gets a new material carrying that entry's texture.
				Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
				material.mainTexture = tex;
				spriteGeneralIcon[i].material = material;
				Utils.SetActive(spriteGeneralIcon[i].gameObject, true);
			}
		}
	}

	void OnOperation(int keyEvent) {
		if (boorowGenerals != null) {
			switch(keyEvent){
			case 1 :
			case 2 :
			case 3 :
				// Keys 1 to 3 map to indices 0 to 2, and pressing the already selected key changes
				// nothing. A key beyond the list's count clears the selection and brings the hint
				// back.
				int tempIndex = keyEvent - 1;
				if(selectioGeneralIndex != tempIndex){
					if(tempIndex < boorowGenerals.Count){
						if(selectioGeneralIndex == -1){
							Utils.SetActive(labelViewTip.gameObject, false);
						}
						selectioGeneralIndex = tempIndex;
						labelGeneralTalk.text = boorowGenerals[selectioGeneralIndex].General_speak;
						Utils.SetActive(buttonFight.gameObject, true);
						Utils.SetActive(labelGeneralTalk.gameObject, true);
					}else{
						Utils.SetActive(labelViewTip.gameObject, true);
						Utils.SetActive(buttonFight.gameObject, false);
						Utils.SetActive(labelGeneralTalk.gameObject, false);
						selectioGeneralIndex = -1;
					}
				}
				break;
			case 4 :
				if(selectioGeneralIndex != -1){
					// The fight is not started here; it waits until the guide calls OnShowResult
					// on this object.
					GuideManager.instance.activeGuideFromOutside(boorowGenerals[selectioGeneralIndex].Opration_id, gameObject, "OnShowResult");
				}
				break;
			}
		}
	}

	void OnShowResult() {
		// Does nothing when no dungeon request is cached. Because the cache is cleared after
		// sending, a second callback finds null and sends nothing. The PlayerPrefs flag records
		// that a general was borrowed.
		if (GameCache.saveDugeon != null) {
			GameCache.saveDugeon.Borrow_general_id = 
				boorowGenerals [selectioGeneralIndex].General_id;
			RequestWrapper wrapper = new RequestWrapper ();
			wrapper.requestType = 42;
			wrapper.request = GameCache.saveDugeon;
			QueueCache.instance.sendRequest (wrapper);
			GameCache.saveDugeon = null;
			SceneManager.Instance.RemoveSceneId (60013);
			SceneManager.Instance.RemoveScene (60013);
			PlayerPrefs.SetInt (GameCache.KEY_GENERAL_BORROW, 1);
		}
	}
}
