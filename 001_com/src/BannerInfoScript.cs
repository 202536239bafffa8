/*
 * Shows the player's banner (icon, flag, name, score toward the next level) and runs a timed
 * level-up sequence when a higher banner arrives. SetBannerInfo compares the incoming banner with
 * the stored one. On a rise it starts the move and scale tweens, sets lockBannerUpgrade and queues
 * one attribute-difference tip per old attribute. Invoke calls chain the rest:
 * AddUpgradeBannerFlash when the move ends, EndBannerUpgrade 1.5 s later, UnLockBannerUpgrade when
 * the reverse move finishes, then one tip every 0.5 s. Init redraws everything from the two stored
 * responses.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.prefab;

public class BannerInfoScript : MonoBehaviour {
	public SceneViewer MParnt;
	public UILabel labelBannerName;
	public UILabel labelBannerPlayer;
	public UILabel labelBannerIntegration;
	public UISprite spriteBannerName;
	public UISlider sliderBanner;
	//级别升级按钮
	public UIButtonEventScript buttonUpgrade;
	public UISprite spriteUpgradeLight;
	//级别升级提示
	public TweenPosition tweenPositionBanner;
	public TweenScale tweenScaleBanner;
	public TweenAlpha tweenAlphaBanner;
	/// <summary>
	/// The transform of trans banner upgrade. upgrade特效节点
	/// </summary>
	public Transform transBannerUpgrade;
	private com.think.messages.BannerResponse currentBannerResponse;
	private com.think.messages.BannerResponse nextBannerResponse;

	/// <summary>
	/// The lock banner upgrade.级别升级锁
	/// </summary>
	private bool lockBannerUpgrade = false;

	public void SetBannerInfo(com.think.messages.BannerResponse currentBanner,com.think.messages.BannerResponse nextBanner){
		// The data is drawn at once unless an upgrade sequence is running; then it is redrawn at
		// the end of the upgrade animation, in OnUpdateBanner.
		bool isFirstLaunched = (currentBannerResponse == null);
		//发送战旗属性，判断属性变化在3D动画结束后发送
		if (!isFirstLaunched) {
			// A rise is a higher icon number, a higher required score, or a required score that
			// drops to zero from non-zero; for example, icon 3 to 4 counts even with the same
			// score.
			if (currentBanner.Banner_icon > currentBannerResponse.Banner_icon || currentBanner.Upgrade_score >currentBannerResponse.Upgrade_score
					|| (currentBanner.Upgrade_score == 0 && currentBannerResponse.Upgrade_score != 0)){

				tweenPositionBanner.Play (true);
				// Clearing the receiver keeps the UnLockBannerUpgrade callback set by an earlier
				// EndBannerUpgrade from firing when this forward play ends.
				tweenPositionBanner.eventReceiver = null;
				tweenScaleBanner.Play(true);
				// The delay equals the move tween's duration, so the flash starts when the banner
				// arrives.
				Invoke("AddUpgradeBannerFlash",tweenPositionBanner.duration);
				// While this is set, the Init call below is skipped and the upgrade button in
				// OnPlunderOneration does nothing.
				lockBannerUpgrade = true;
				// Only keys of the old map are compared, and a key missing from the new map reads
				// as 0. Old 120 and new 150 gives "name+30". Old 120 and new 100 gives "name-20",
				// because the negative number carries its own sign. Equal values give "name0".
				foreach(byte key in currentBannerResponse.AttributeMap.Keys){
					int tempAttribute = 0;
					currentBanner.AttributeMap.TryGetValue(key,out tempAttribute);
					int newAttribute = tempAttribute - currentBannerResponse.AttributeMap[key];
					if (newAttribute > 0) {
						attributeTips.Add(GameCache.PropertiesNameMapping[key] +"+" +newAttribute);
					} else {
						attributeTips.Add(GameCache.PropertiesNameMapping[key] +newAttribute);
					}
				}

			}
		}

		// The responses are stored even while locked, so the later redraw shows the newest data.
		currentBannerResponse = currentBanner;
		nextBannerResponse = nextBanner;
		
		// A first call never sets the lock, so it always draws.
		if (isFirstLaunched || !lockBannerUpgrade) {
			Init ();
		}
	}
	private string bannerTip = "您的战旗已达最大等级";
	private List<string> attributeTips = new List<string>();
	/// <summary>
	/// Takes the finished alpha tween. It redraws under the flash, then plays the flash back with
	/// the receiver cleared so the reverse play calls nothing.
	/// </summary>
	void OnUpdateBanner(TweenAlpha tw){
		Init ();
		tweenAlphaBanner.Play(false);
		tweenAlphaBanner.eventReceiver =null;
	}

	void AddUpgradeBannerFlash(){
		tweenAlphaBanner.Play(true);
		tweenAlphaBanner.eventReceiver = gameObject;
		// EndBannerUpgrade, and with it the unlock, is scheduled only when this prefab is found.
		UnityEngine.Object prefab = PrefabComponentManager.instance.GetPrefabComponent(Param.PLUNDER_BANNER_UPGRADE);
		if(prefab!=null)
		{
			Utils.getInst(transBannerUpgrade.gameObject,prefab);
			Invoke("EndBannerUpgrade",1.5f);
		}


	}

	void EndBannerUpgrade(){
		tweenPositionBanner.Play (false);
		tweenScaleBanner.Play (false);
		//开启特效播完后回归战旗原位
		tweenPositionBanner.eventReceiver = gameObject;
		// When the reverse move finishes, the tween calls UnLockBannerUpgrade on this object.
		tweenPositionBanner.callWhenFinished = "UnLockBannerUpgrade";
	}

	/// <summary>
	/// Needs a non-empty list, which UnLockBannerUpgrade checks. Three queued tips appear at 0, 0.5
	/// and 1.0 s.
	/// </summary>
	void AddBannerAttributeTips(){
		MParnt.AddViewTip2 (Param.OTHER_Tip2, MParnt.gameObject, attributeTips [0]);
		attributeTips.RemoveAt (0);
		if (attributeTips.Count > 0) {
			Invoke("AddBannerAttributeTips",0.5f);
		}
	}

	void UnLockBannerUpgrade(){
		lockBannerUpgrade = false;
		if (attributeTips.Count > 0) {
			AddBannerAttributeTips();
		}
	}

	/// <summary>
	/// Nothing is drawn before the first SetBannerInfo.
	/// </summary>
	void Init(){
		if (currentBannerResponse == null) {
			return;
		}
		spriteBannerName.spriteName = Convert.ToString(currentBannerResponse.Banner_icon);
		labelBannerPlayer.text =
			currentBannerResponse.Banner_flag;
		labelBannerName.text =
			currentBannerResponse.Banner_name;

		labelBannerName.color = Color_.GetTraitColor(currentBannerResponse.Trait);
		
		int score = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.plunder_score));
		labelBannerIntegration.text = score + " / " +
			currentBannerResponse.Upgrade_score;
		// Example: a score of 300 against 200 gives 1.5, which is clamped to 1. With a required
		// score of 0 and a positive score, the float division gives infinity, which the clamp also
		// turns into 1.
		float sliderValue = (float)score /(float)currentBannerResponse.Upgrade_score;
		if (sliderValue > 1) {
			sliderValue = 1f;
		}
		sliderBanner.sliderValue = sliderValue;
		// The button and its glow show only when the score reaches the requirement and a next
		// banner exists.
		bool showUpgrade = score >= currentBannerResponse.Upgrade_score && nextBannerResponse != null;
		Utils.SetActive(buttonUpgrade.gameObject, showUpgrade);
		Utils.SetActive(spriteUpgradeLight.gameObject, showUpgrade);
	}

	/// <summary>
	/// Event 1 opens the banner detail screen with both responses. Event 2 sends request type 9, or
	/// shows the max-level tip when there is no next banner; while locked it is ignored.
	/// </summary>
	void OnPlunderOneration(int keyEvent){
		if (keyEvent == 1) {
			if(currentBannerResponse!=null){
				PlunderBannerVierew banner = SceneManager.Instance.loadScene<PlunderBannerVierew>(60234);
				if (banner != null) {
					banner.SetBannerDetail(currentBannerResponse,nextBannerResponse);
				}
			}
		}else if(keyEvent == 2){
			if (!lockBannerUpgrade && currentBannerResponse != null) {
				if(nextBannerResponse == null){
					SceneManager.Instance.AddTips(bannerTip);
				}else{
					RequestFactory.SendNewPlunderRequest(9, 0, 0, null);
				}
			}
		}
	}


}
