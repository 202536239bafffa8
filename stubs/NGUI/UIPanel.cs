// Stand-in for NGUI's UIPanel: the widgets under it, its clip region and alpha.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
	/// <summary>Clip region in the panel's space: x, y centre, z, w size.</summary>
	public Vector4 clipRange = Vector4.zero;
	public Vector2 clipSoftness = new Vector2(40f, 40f);
	public float alpha = 1f;

	readonly List<UIWidget> mWidgets = new List<UIWidget>();

	public Transform cachedTransform { get { return transform; } }

	public void AddWidget(UIWidget w)
	{
		if (w == null) return;
		if (!mWidgets.Contains(w)) mWidgets.Add(w);
		w.panel = this;
	}

	public void RemoveWidget(UIWidget w)
	{
		if (w == null) return;
		mWidgets.Remove(w);
		if (w.panel == this) w.panel = null;
	}
}
