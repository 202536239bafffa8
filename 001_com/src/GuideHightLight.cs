/*
 * Lays out four markers that run around the edge of a target's box. The box size comes from the
 * target's collider or its bounds. Each TweenLoop gets the same corner cycle starting at a
 * different corner, and all of them use the inherited duration.
 */
using UnityEngine;

public class GuideHightLight : AbstractHightLight
{
	public TweenLoop[] loops;

	public override void create(Transform t, byte type)
	{
		// A type of 0 measures the collider; any other value uses the bounds.
		Vector3 size = ((type != 0) ? getBoundSize(t) : getColliderSize(t));
		float halfWidth = size.x / 2f;
		float halfHeight = size.y / 2f;
		float markerZ = -1f;
		// For a 200 by 100 target the corners are (±100, ±50), all at z -1. This first cycle goes
		// top-right, bottom-right, bottom-left, top-left.
		Vector3[] positions = new Vector3[4]
		{
			new Vector3(halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, halfHeight, markerZ)
		};
		// Each following array is the previous cycle shifted by one corner, so the four markers
		// stay one corner apart as they move.
		Vector3[] positions2 = new Vector3[4]
		{
			new Vector3(halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, halfHeight, markerZ)
		};
		Vector3[] positions3 = new Vector3[4]
		{
			new Vector3(0f - halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, 0f - halfHeight, markerZ)
		};
		Vector3[] positions4 = new Vector3[4]
		{
			new Vector3(0f - halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, halfHeight, markerZ),
			new Vector3(halfWidth, 0f - halfHeight, markerZ),
			new Vector3(0f - halfWidth, 0f - halfHeight, markerZ)
		};
		// loops needs at least four entries.
		loops[0].positions = positions;
		loops[1].positions = positions2;
		loops[2].positions = positions3;
		loops[3].positions = positions4;
		loops[0].duration = duration;
		loops[1].duration = duration;
		loops[2].duration = duration;
		loops[3].duration = duration;
	}
}
