// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget on this object, else of the
// panel on it, else of every widget under it.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		float a = from * (1f - factor) + to * factor;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) { w.alpha = a; return; }
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) { p.alpha = a; return; }
		foreach (UIWidget child in GetComponentsInChildren<UIWidget>()) child.alpha = a;
	}
}
