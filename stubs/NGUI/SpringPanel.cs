// Stand-in for NGUI's SpringPanel: glides a panel's object to a target position (its clip region
// moving the other way, as UIDraggablePanel scrolls), then calls onFinished.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		Vector3 before = transform.localPosition;
		float k = 1f - Mathf.Exp(-strength * Time.deltaTime);
		Vector3 after = before + (target - before) * k;
		bool done = (target - after).sqrMagnitude < 0.0001f;
		if (done) after = target;

		transform.localPosition = after;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null)
		{
			Vector4 clip = p.clipRange;
			clip.x -= after.x - before.x;
			clip.y -= after.y - before.y;
			p.clipRange = clip;
		}
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	/// <summary>Starts (or retargets) the spring on go.</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
