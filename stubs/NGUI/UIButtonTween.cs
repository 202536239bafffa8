// Stand-in for NGUI's UIButtonTween: on a click, plays the tweens of tweenTarget (its own object
// when none is set) and, when they are done, sends callWhenFinished to eventReceiver.
using UnityEngine;

public class UIButtonTween : MonoBehaviour
{
	public GameObject tweenTarget;
	/// <summary>
	/// An AnimationOrTween.Direction (that enum lives in the game's scripts, which this library
	/// cannot see): its sign picks the direction, 0 toggles each tween.
	/// </summary>
	public System.Enum playDirection;
	public GameObject eventReceiver;
	public string callWhenFinished;

	int mRunning;

	void OnClick()
	{
		if (enabled) Play(true);
	}

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		int dir = playDirection == null ? 1 : System.Math.Sign(System.Convert.ToInt32(playDirection));
		UITweener[] tweens = go.GetComponents<UITweener>();
		mRunning = tweens.Length;
		foreach (UITweener tw in tweens)
		{
			tw.onFinished = OnTweenFinished;
			if (dir == 0) tw.Toggle();
			else tw.Play(forward == (dir > 0));
		}
	}

	void OnTweenFinished(UITweener tw)
	{
		tw.onFinished = null;
		if (--mRunning == 0) NGUITools.Send(eventReceiver, callWhenFinished, tw);
	}
}
