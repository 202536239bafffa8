/*
 * Plays an unlock effect. PlayerEffect activates the object, keeps the BagResponse, and restarts
 * the position tween and every alpha tween on part01 and part02. HideEffect hands that response to
 * productionView's AffterXiLianAffterEffect and then deactivates the object.
 */
using UnityEngine;
using com.think.messages;

public class UpgradeXiLianUnlockEffect : MonoBehaviour {
	public GameObject part01;
	public GameObject part02;
	public ProductionViewScript productionView;

	private BagResponse unlockBagResponse;

	public void PlayerEffect (BagResponse m_bagResponse) {
		Utils.SetActive(gameObject, true);
		unlockBagResponse = m_bagResponse;
		if(part01 != null){
			TweenPosition tween = part01.GetComponent<TweenPosition>();
			if(tween != null){
				// Reset before Play restarts tweens that already ran, so the effect repeats on
				// each call.
				tween.Reset();
				tween.Play(true);
			}
			TweenAlpha[] alphaTweens = part01.GetComponents<TweenAlpha>();
			if(alphaTweens != null){
				for(int i = 0; i < alphaTweens.Length; i++){
					alphaTweens[i].Reset();
					alphaTweens[i].Play(true);
				}
			}
		}
		if(part02 != null){
			TweenPosition tween = part02.GetComponent<TweenPosition>();
			if(tween != null){
				tween.Reset();
				tween.Play(true);
			}
			TweenAlpha[] alphaTweens = part02.GetComponents<TweenAlpha>();
			if(alphaTweens != null){
				for(int i = 0; i < alphaTweens.Length; i++){
					alphaTweens[i].Reset();
					alphaTweens[i].Play(true);
				}
			}
		}

	}

	private void HideEffect(){
		if(productionView != null){
			productionView.AffterXiLianAffterEffect(unlockBagResponse);
		}
		Utils.SetActive(gameObject, false);
	}
}
