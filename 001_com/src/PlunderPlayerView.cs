/*
 * One card for a plunder target. Assigning Response draws the icon, name, level, resource type and
 * amount, and fighting power, and OnPlunder sends the attack request. startScrollAnim dims the
 * card, clones it one Distance below, and loops both upward by Distance. faster then shortens both
 * tween durations step by step, and StopAnim removes the card's tween and the clone and restores
 * the card. All timing comes from ParentViewer, which must be set first.
 */
using UnityEngine;
using System;

public class PlunderPlayerView : MonoBehaviour {
	public PlunderViewer ParentViewer{ set; get; }

	public com.think.messages.PlunderPlayerResponse Response {
		set {
			response = value;
			Init ();
		}
	}

	public UISprite spriteIcon;
	public UISprite spriteResouceType;
	public UISprite spriteFightCapacity;
	public UISprite spriteJiangHun;
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelFightCapacity;
	public UILabel labelResourceSum;

	private Vector3 cachedPosition;
	private TweenPosition tp1;
	private TweenPosition tp2;

	private com.think.messages.PlunderPlayerResponse response;

	public float duration = 0.1f;

	void Start() {
		// The resting position that each scroll starts from.
		cachedPosition = transform.localPosition;
	}

	//初始化元素
	void Init() {
		Utils.ChangeGeneralSpriteIcon(spriteIcon, Convert.ToString(response.Icon));
		labelName.text = response.Name;
		labelLevel.text = response.Level + "级";
		labelResourceSum.text = Convert.ToString(response.Resource_num);
		labelFightCapacity.text = Convert.ToString(response.Fighting_capacity);
		// R is indexed by Resource_type - 1, so type 1 reads row 0; column 1 holds the sprite
		// name.
		spriteResouceType.spriteName = GuoKuItemView.R[response.Resource_type - 1][1];

		// The marker shows only when the message set the field and its value is positive.
		Utils.SetActive(spriteJiangHun.gameObject, response.__isset.general_soul && response.General_soul > 0);
	}

	void OnPlunder(){
		// While this static flag is set, PlunderViewer.Init stores new list data instead of
		// drawing it.
		PlunderViewer.isFight = true;
		RequestFactory.sendPlayerTreasuryRequest (3, response.Resource_type, response.User_id);
	}

	public void startScrollAnim() {
		// Scrolling starts at the slowest duration.
		duration = ParentViewer.duration_max;
		setActive(false);
		clone ();
		Vector3 position = cachedPosition;
		position.y += ParentViewer.Distance;
		// With rest y 0 and Distance 270, the card loops from 0 to 270 while the clone loops from
		// -270 to 0.
		tp1 = addTweenPosition(gameObject, cachedPosition, position, string.Empty); 
		Invoke ("faster", ParentViewer.duration_delay);
	}

	public void StopAnim() {
		// Acts only while both tweens exist. DestroyImmediate makes tp1 compare equal to null
		// afterwards, so a second call does nothing.
		if (tp1 != null && tp2 != null) {
			tp1.enabled = false;
			DestroyImmediate(tp1);
			setActive(true);
			Vector3 pos = transform.localPosition;
			// Only y is reset, to 0, not to the cached value; x and z keep the tween's last
			// values.
			pos.y = 0;
			transform.localPosition = pos;
			Utils.SetActive(tp2.gameObject, false);
			Destroy (tp2.gameObject);
		}
	}

	/// <summary>
	/// Each step lowers the duration by duration_minus and repeats after duration_delay. With the
	/// defaults, 0.5 falls by 0.1 every 0.05 s until it is no longer above 0.1, and is then set to
	/// exactly duration_min.
	/// </summary>
	void faster() {
		if (duration > ParentViewer.duration_min) {
			duration -= ParentViewer.duration_minus;
			tp1.duration = duration;
			tp2.duration = duration;
			Invoke ("faster", ParentViewer.duration_delay);
		} else {
			duration = ParentViewer.duration_min;
			tp1.duration = duration;
			tp2.duration = duration;
		}
	}

	void setActive(bool isActive) {
		// The icon and the soul marker keep full alpha.
		float alpha = isActive ? 1f : 0.2f;
		spriteResouceType.alpha = alpha;
		spriteFightCapacity.alpha = alpha;
		labelName.alpha = alpha;
		labelLevel.alpha = alpha;
		labelResourceSum.alpha = alpha;
		labelFightCapacity.alpha = alpha;
	}

	void clone() {
		GameObject child = Instantiate(gameObject) as GameObject;
		child.name += "- clone";
		child.transform.parent = transform.parent;
		child.transform.localScale = Vector3.one;
		child.transform.localRotation = Quaternion.identity;
		PlunderPlayerView view = child.GetComponent<PlunderPlayerView>();
		// The clone shows a random general icon from Utils.GetRand over 11502 and 11505.
		Utils.ChangeGeneralSpriteIcon(view.spriteIcon, Convert.ToString(Utils.GetRand(11502, 11505)));
		view.setActive(false);
		Vector3 from = transform.localPosition;
		// The clone starts one Distance below the card and loops back up to the card's position.
		from.y -= ParentViewer.Distance;
		child.transform.localPosition =  from;
		Vector3 to = from;
		to.y += ParentViewer.Distance;
		tp2 = addTweenPosition(child, from, to, string.Empty);
	}

	TweenPosition addTweenPosition(GameObject o, Vector3 from, Vector3 to, string callback) {
		// Any existing TweenPosition is removed first, so only one drives the object.
		TweenPosition tp = o.GetComponent<TweenPosition>();
		if (tp != null) {
			DestroyImmediate(tp);
		}
		tp = o.AddComponent<TweenPosition>();
		tp.from = from;
		tp.to = to;
		tp.duration = duration;
		tp.callWhenFinished = callback;
		tp.style = UITweener.Style.Loop;
		tp.eventReceiver = o;
		return tp;
	}
}
