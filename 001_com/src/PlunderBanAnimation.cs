/*
 * Plays a one-off banner animation: three timed calls show the figure, then the light, then the
 * banner while hiding the figure. At the same time the banner is moved under targetMap and tweened
 * in position and scale toward targetBanner. When the position tween ends, EndBannerAnimation
 * notifies the given parent and destroys the banner and this object, so each instance runs the
 * sequence once.
 */
using UnityEngine;

public class PlunderBanAnimation : MonoBehaviour {
	/// <summary>
	/// With the defaults, the figure appears at 1.35 s, and the light and banner both appear at
	/// 2.45 s.
	/// </summary>
	public float startManTime = 1.35f;
	public float startLigntTime = 2.45f;
	public float startBannerTime = 2.45f;
	public UILabel labelBannerName;
	public UISprite spriteBanner;
	public GameObject objBanner;
	public GameObject objMan;
	public GameObject objLight;
	private GameObject MParnt;
	public float bannerMoveDelayTime = 0.5f;
	public float bannerMoveDurationTime = 0.8f;
	
	public void SetBannerInfo(string name ,string bannerName, Transform targetMap,Transform targetBanner,GameObject mParnt){
		labelBannerName.text = name;
		spriteBanner.spriteName = bannerName;
		Invoke("StartBannerAnimation",startManTime);
		Invoke("StartBannerAnimation2",startLigntTime);
		Invoke("StartBannerAnimation3",startBannerTime);
		
		UITweener.Method method = UITweener.Method.Linear;
		objBanner.transform.parent = targetMap;
		TweenPosition tp = objBanner.AddComponent<TweenPosition>();
		// The start position is read after reparenting, so it is in targetMap's local space.
		tp.from = objBanner.transform.localPosition;
		tp.to = targetBanner.localPosition;
		tp.delay = bannerMoveDelayTime;
		tp.duration = bannerMoveDurationTime;
		tp.method = method;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndBannerAnimation";
		
		// The scale tween has no receiver; only the position tween ends the sequence.
		TweenScale ts = objBanner.AddComponent<TweenScale>();
		ts.from = objBanner.transform.localScale;
		ts.to = targetBanner.transform.localScale;
		ts.delay = bannerMoveDelayTime;
		ts.duration = bannerMoveDurationTime;
		ts.method = method;
		
		MParnt =mParnt;
	}
	
	void StartBannerAnimation(){
		Utils.SetActive(objMan, true);
	}
	
	void StartBannerAnimation2(){
		Utils.SetActive(objLight, true);
	}
	
	void StartBannerAnimation3(){
		Utils.SetActive(objBanner, true);
		Utils.SetActive(objMan, false);
	}
	
	void EndBannerAnimation(TweenPosition tw){
		// A parent without an EndBannerAnimation handler raises no error.
		MParnt.SendMessage("EndBannerAnimation",SendMessageOptions.DontRequireReceiver);
		Utils.SetActive(objBanner, false);
		GameObject.Destroy(objBanner);
		Utils.SetActive(this.gameObject, false);
		GameObject.Destroy(this.gameObject);
	}

}
