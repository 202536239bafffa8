// Stand-in for NGUI's UITweener: the base of the tweens. Driven by Update, it moves a factor from
// 0 to 1 (or back) over duration seconds after delay, eases it, hands it to OnUpdate, and when a
// Once tween ends it disables itself and calls back (onFinished, then callWhenFinished on
// eventReceiver through SendMessage with the tween as argument).
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public delegate void OnFinished(UITweener tween);

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public bool steeperCurves;
	public bool ignoreTimeScale = true;
	/// <summary>Kept for the scripts that set it; the final value is always applied on finish.</summary>
	public bool mSetOnFinish;
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float mFactor;
	float mDirection = 1f;
	float mDelayLeft;
	bool mStarted;

	void Update()
	{
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= dt;
			if (mDelayLeft > 0f) return;
			dt = -mDelayLeft;
			mDelayLeft = 0f;
		}

		mFactor += (duration > 0f ? dt / duration : 1f) * mDirection;
		bool finished = false;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= (float)Math.Floor(mFactor);
			else if (mFactor < 0f) mFactor -= (float)Math.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -mDirection; }
			else if (mFactor < 0f) { mFactor = -mFactor; mDirection = -mDirection; }
			mFactor = Mathf.Clamp01(mFactor);
		}
		else if (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			finished = true;
		}

		Sample(mFactor, finished);
		if (!finished) return;

		enabled = false;
		if (onFinished != null) onFinished(this);
		NGUITools.Send(eventReceiver, callWhenFinished, this);
	}

	/// <summary>Runs the tween towards 1 (forward) or back towards 0.</summary>
	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	/// <summary>Turns the running direction around.</summary>
	internal void Toggle()
	{
		Play(mDirection < 0f);
	}

	/// <summary>Back to the start of the current direction; the delay runs again.</summary>
	public void Reset()
	{
		mStarted = false;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	void Sample(float factor, bool isFinished)
	{
		OnUpdate(Ease(Mathf.Clamp01(factor)), isFinished);
	}

	float Ease(float f)
	{
		switch (method)
		{
			case Method.EaseIn:
				return steeperCurves ? f * f * f : f * f;
			case Method.EaseOut:
				f = 1f - f;
				return 1f - (steeperCurves ? f * f * f : f * f);
			case Method.EaseInOut:
				f = f * f * (3f - 2f * f);
				return steeperCurves ? f * f * (3f - 2f * f) : f;
			case Method.BounceIn:
				return 1f - Bounce(1f - f);
			case Method.BounceOut:
				return Bounce(f);
		}
		return f;
	}

	/// <summary>Rises to 1 and bounces on it three times, lower each time.</summary>
	static float Bounce(float f)
	{
		if (f < 1f / 2.75f) return 7.5625f * f * f;
		if (f < 2f / 2.75f) { f -= 1.5f / 2.75f; return 7.5625f * f * f + 0.75f; }
		if (f < 2.5f / 2.75f) { f -= 2.25f / 2.75f; return 7.5625f * f * f + 0.9375f; }
		f -= 2.625f / 2.75f;
		return 7.5625f * f * f + 0.984375f;
	}

	/// <summary>Applies the eased factor (0 = from, 1 = to).</summary>
	protected abstract void OnUpdate(float factor, bool isFinished);
}
