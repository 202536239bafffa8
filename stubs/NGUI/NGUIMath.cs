// Stand-in for NGUI's NGUIMath: the bounds of the widgets under a transform.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>
	/// Bounds of every active widget under root (root included), in root's own space. Each widget
	/// spans relativeSize around its pivot; parents' scale and position carry it up to root
	/// (rotation is not applied).
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root)
	{
		UIWidget[] widgets = root.GetComponentsInChildren<UIWidget>();
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in widgets)
		{
			Vector2 size = w.relativeSize;
			Vector2 po = w.pivotOffset;
			float left = -po.x * size.x, top = po.y * size.y;
			Vector3 a = new Vector3(left, top - size.y, 0f), b = new Vector3(left + size.x, top, 0f);
			for (Transform t = w.transform; t != null && t != root; t = t.parent)
			{
				a = Vector3.Scale(a, t.localScale) + t.localPosition;
				b = Vector3.Scale(b, t.localScale) + t.localPosition;
			}
			Vector3 lo = Vector3.Min(a, b), hi = Vector3.Max(a, b);
			if (!any) { min = lo; max = hi; any = true; }
			else { min = Vector3.Min(min, lo); max = Vector3.Max(max, hi); }
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
