// Stand-in for NGUI's UISpriteAnimation: plays the atlas sprites whose names start with
// namePrefix (in name order) on the UISprite of its object, framesPerSecond, after delay; looping,
// or stopping on the last frame and sending callWhenFinish to eventReceiver. Without such sprites
// (blank placeholder atlas) it plays as one frame.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;
	public float delay;
	public GameObject eventReceiver;
	public string callWhenFinish;

	readonly List<string> mFrames = new List<string>();
	string mBuiltPrefix;
	int mIndex;
	float mTime;
	float mDelayLeft;
	bool mStarted;

	void Update()
	{
		if (framesPerSecond <= 0) return;
		if (mBuiltPrefix != namePrefix) rebuild();
		if (!mStarted) { mStarted = true; mDelayLeft = delay; }
		float dt = Time.deltaTime;
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= dt;
			if (mDelayLeft > 0f) return;
			dt = -mDelayLeft;
			mDelayLeft = 0f;
		}

		mTime += dt;
		float frameTime = 1f / framesPerSecond;
		int count = Mathf.Max(mFrames.Count, 1);
		while (mTime >= frameTime)
		{
			mTime -= frameTime;
			if (mIndex + 1 < count) mIndex++;
			else if (loop) mIndex = 0;
			else
			{
				enabled = false;
				NGUITools.Send(eventReceiver, callWhenFinish, this);
				return;
			}
			ShowFrame();
		}
	}

	/// <summary>Collects the frames for namePrefix again and shows the first.</summary>
	public void rebuild()
	{
		mBuiltPrefix = namePrefix;
		mFrames.Clear();
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && sprite.atlas != null)
		{
			foreach (UIAtlas.Sprite s in sprite.atlas.spriteList)
				if (string.IsNullOrEmpty(namePrefix) || s.name.StartsWith(namePrefix)) mFrames.Add(s.name);
			mFrames.Sort(string.CompareOrdinal);
		}
		mIndex = 0;
		mTime = 0f;
		ShowFrame();
	}

	/// <summary>Starts over from the first frame, the delay included, and runs again.</summary>
	public void Reset()
	{
		mIndex = 0;
		mTime = 0f;
		mStarted = false;
		enabled = true;
		ShowFrame();
	}

	void ShowFrame()
	{
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null && mIndex < mFrames.Count) sprite.spriteName = mFrames[mIndex];
	}
}
