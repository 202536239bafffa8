// Stand-in for NGUI's UIDraggablePanel: scrolls the content of a clipped panel. Moving the panel's
// object by v and its clip region by -v keeps the region on screen and slides the content.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	/// <summary>Which axes may scroll (0 = fixed).</summary>
	public Vector3 scale = Vector3.one;
	public float momentumAmount = 35f;
	public Vector3 currentMomentum = Vector3.zero;

	bool mBoundsSet;
	Bounds mBounds;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	/// <summary>The content's bounds in the panel's space; once set, the set value is used.</summary>
	public Bounds bounds
	{
		get { return mBoundsSet ? mBounds : NGUIMath.CalculateRelativeWidgetBounds(transform); }
		set { mBounds = value; mBoundsSet = true; }
	}

	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p == null) return;
		Vector4 clip = p.clipRange;
		clip.x -= relative.x;
		clip.y -= relative.y;
		p.clipRange = clip;
	}

	/// <summary>Moves by an offset given in the parent's space (no scaling in between here).</summary>
	public void MoveAbsolute(Vector3 absolute)
	{
		MoveRelative(absolute);
	}

	/// <summary>Scrolls back so the content's top-left corner is at the clip region's top-left.</summary>
	public void ResetPosition()
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = bounds;
		Vector4 clip = p.clipRange;
		Vector3 v = Vector3.zero;
		if (scale.x != 0f) v.x = (clip.x - clip.z * 0.5f) - b.min.x;
		if (scale.y != 0f) v.y = (clip.y + clip.w * 0.5f) - b.max.y;
		currentMomentum = Vector3.zero;
		MoveRelative(v);
	}

	/// <summary>
	/// Scrolls the content back inside the clip region when it was scrolled past an edge (content
	/// smaller than the region goes to its top-left). True when it moved.
	/// </summary>
	public bool RestrictWithinBounds(bool instant)
	{
		UIPanel p = panel;
		if (p == null) return false;
		Bounds b = bounds;
		Vector4 clip = p.clipRange;
		Vector3 v = Vector3.zero;
		if (scale.x != 0f) v.x = Constrain(clip.x - clip.z * 0.5f, clip.x + clip.z * 0.5f, b.min.x, b.max.x);
		if (scale.y != 0f) v.y = -Constrain(-(clip.y + clip.w * 0.5f), -(clip.y - clip.w * 0.5f), -b.max.y, -b.min.y);
		if (v == Vector3.zero) return false;
		currentMomentum = Vector3.zero;
		MoveRelative(v);
		return true;
	}

	/// <summary>Move (of the content's frame) that brings region lo..hi within content min..max.</summary>
	static float Constrain(float lo, float hi, float min, float max)
	{
		if (hi - lo >= max - min || lo < min) return lo - min;
		if (hi > max) return hi - max;
		return 0f;
	}
}
