/*
 * Places two markers on opposite sides of a target's width. It then spins this object without end
 * through a chain of half-turn rotation tweens, each of which calls OnNext again when it finishes.
 */
using System;
using UnityEngine;

public class GuideHightLightCircle : AbstractHightLight
{
	public Transform[] trans;

	private int index;

	/// <summary>
	/// Z angles in degrees. OnNext walks 0 to 180, then 180 to 360, then wraps back to 0.
	/// </summary>
	private int[] circles = new int[3]
	{
		0,
		180,
		360
	};

	public override void create(Transform t, byte type)
	{
		Vector3 size = ((type != 0) ? getBoundSize(t) : getColliderSize(t));
		float halfWidth = size.x / 2f;
		float markerZ = -1f;
		trans[0].localPosition = new Vector3(halfWidth, 0f, markerZ);
		trans[1].localPosition = new Vector3(0f - halfWidth, 0f, markerZ);
		index = 0;
		OnNext();
	}

	private void OnNext()
	{
		// The old tween is destroyed at once before a fresh one is added, so only one tween drives
		// the rotation.
		TweenRotation tweenRotation = GetComponent<TweenRotation>();
		if ((bool)tweenRotation)
		{
			UnityEngine.Object.DestroyImmediate(tweenRotation);
		}
		tweenRotation = base.gameObject.AddComponent<TweenRotation>();
		tweenRotation.from = new Vector3(0f, 0f, circles[index]);
		tweenRotation.to = new Vector3(0f, 0f, circles[(index + 1 < circles.Length) ? (index + 1) : 0]);
		tweenRotation.duration = duration;
		tweenRotation.eventReceiver = base.gameObject;
		tweenRotation.callWhenFinished = "OnNext";
		// Trace: index 0 gives 0→180 and becomes 1. Index 1 gives 180→360 and becomes 2, which
		// reaches Length - 1 and resets to 0.
		index++;
		if (index >= circles.Length - 1)
		{
			index = 0;
		}
	}
}
