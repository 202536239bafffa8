/*
 * One officer seat in the country view. Assigning Response writes the names. On later assignments
 * it hides the portrait and labels, then half a second later shows them again and fades each one
 * in with a TweenAlpha that MoveEnd removes when it finishes. Tapping a seat branches on whether
 * it is empty, the local player's own seat or someone else's, and on MParnt.IsBigBoss. Presses
 * compare the panel's x before and after to tell CountryInfo which way a drag ended.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CountryPlayer : MonoBehaviour {
	public CountryInfo MParnt{get;set;}
	public int ClanId{get;set;}
	private ClanOfficerResponse response;
	public UILabel labelName1;
	public UILabel labelName2;
	public UILabel labelName3;
	public UISprite spritePlayer;
	public GameObject objEffect;
	public float delayMove = 0.3f;
	public float durationMove = 0.3f;
	public float delayAlpha = 0.3f;
	public float durationAlpha = 0.3f;
	private string functionName = "MoveEnd";
	public ClanOfficerResponse Response{
		get{
			return response;
		}
		set{
			// Only the first assignment skips the hide-and-fade sequence.
			bool isInit = (response == null);
			response = value;
			labelName1.text = response.User_name;
			labelName2.text = response.Officer_name;
			if(labelName3 != null){
				labelName3.text = response.Officer_name2;
			}
			if(!isInit){
				Utils.SetActive(spritePlayer.gameObject,false);
				Utils.SetActive(labelName1.gameObject,false);
				Utils.SetActive(labelName2.gameObject,false);
				if(labelName3 != null){
					Utils.SetActive(labelName3.gameObject,false);
				}
				Invoke("UpdatePlayer",0.5f);
			}
			if(objEffect != null){
				// The effect shows only for request type 0 on an occupied seat.
				Utils.SetActive(objEffect,response.ReqType == 0 && response.User_id != 0);
			}
		}
	}
	
	private void UpdatePlayer(){
		Utils.SetActive(spritePlayer.gameObject,true);
		Utils.SetActive(labelName1.gameObject,true);
		Utils.SetActive(labelName2.gameObject,true);
		if(labelName3 != null){
			Utils.SetActive(labelName3.gameObject,true);
		}
		AddAlpha(spritePlayer.gameObject,0,1);
		AddAlpha(labelName1.gameObject,0,1);
		AddAlpha(labelName2.gameObject,0,1);
		if(labelName3 != null){
			AddAlpha(labelName3.gameObject,0,1);
		}
	}
	
	private void AddAlpha(GameObject o,float fromA,float toA){
		TweenAlpha ta = o.gameObject.AddComponent<TweenAlpha>();
		ta.from = fromA;
		ta.to = toA;
		ta.delay = delayAlpha;
		ta.duration = durationAlpha;
		ta.eventReceiver = this.gameObject;
		// MoveEnd is overloaded on the tween type. Its finish callback destroys the tween
		// component, so repeated updates don't pile tween components onto the same object.
		ta.callWhenFinished = functionName;
	}
	private void AddMove(GameObject o){
		TweenPosition tw = o.AddComponent<TweenPosition>();
		Vector3 fromV = o.transform.localPosition;
		// Starts 1500 units to the left and slides to x = 0, keeping y and z.
		fromV.x = -1500;
		o.transform.localPosition = fromV;
		tw.from = fromV;
		Vector3 toV = fromV;
		toV.x = 0;
		tw.to = toV;
		tw.delay = delayMove;
		tw.duration = durationMove;
		tw.eventReceiver = this.gameObject;
		tw.callWhenFinished = functionName;
	}
	
	private void MoveEnd(TweenAlpha ta){
		Destroy(ta);
	}
	private void MoveEnd(TweenPosition tw){
		Destroy(tw);
	}
	
	private void OnSelection(){
		if(response != null){
			// On an empty seat (User_id 0), only the top official can open the appointment input,
			// and only for request types 1 and 2. These become operation codes 4 and 5.
			if(response.User_id == 0){
				if(MParnt.IsBigBoss){
					if(response.ReqType == 1 || response.ReqType == 2){
						UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_INPUT);
						if(info != null){
							CountryInput input = Utils.getInst(MParnt.MParnt.gameObject,info).GetComponent<CountryInput>();
							input.MParnt = this.gameObject;
							input.OperationType = (byte)(response.ReqType + 3);
						}
					}
				}
			}else{
				int playerid = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
				// Tapping your own seat does nothing. For another occupant, the top official gets
				// the action menu on types 1 and 2. Everyone else, and all other types, go
				// straight to that player's profile.
				if(response.User_id != playerid){
					if(MParnt.IsBigBoss){
						if(response.ReqType == 1 || response.ReqType == 2){
							UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_MENU);
							if(info != null){
								CountryMenu menu = Utils.getInst(this.gameObject,info).GetComponent<CountryMenu>();
								menu.OfficeType = response.ReqType;
								menu.UserId = response.User_id;
								menu.ClanId = ClanId;
								menu.MParnt = MParnt.MParnt.gameObject;
							}
							return;
						}
					}
					PlayerViewer p = SceneManager.Instance.loadScene<PlayerViewer>(60085);
					p.UserID = response.User_id;
				}
			}
		}
	}
	
	private float cachedPanelX;
	private void OnPress(bool isPress){
		if(isPress){
			cachedPanelX = MParnt.MParnt.panelCountry.transform.localPosition.x;
		}else if(!isPress){
			float newPanelX = MParnt.MParnt.panelCountry.transform.localPosition.x;
			// A panel that moved left (smaller x) reports true and one that moved right reports
			// false; no movement reports nothing.
			if(cachedPanelX > newPanelX){
				MParnt.endDrag(true);
			}else if(cachedPanelX < newPanelX){
				MParnt.endDrag(false);
			}
		}
	}
}
