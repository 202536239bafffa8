// Stand-in for NGUI's UIWidget: the base of everything drawn (colour, alpha, depth, pivot, size).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public int depth;
	public Pivot pivot = Pivot.Center;

	UIPanel mPanel;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public Transform cachedTransform { get { return transform; } }

	/// <summary>The panel drawing this widget: the one it was added to, else the nearest above it.</summary>
	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
			return mPanel;
		}
		internal set { mPanel = value; }
	}

	/// <summary>Size in the widget's own units; the transform's scale turns it into pixels.</summary>
	public virtual Vector2 relativeSize { get { return new Vector2(1f, 1f); } }

	/// <summary>Looks for the panel again; true when it is another one than before.</summary>
	public bool ParentHasChanged()
	{
		UIPanel old = mPanel;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		return old != mPanel;
	}

	/// <summary>Puts the widget on whole pixels.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
	}

	/// <summary>Pivot as fractions: x 0 left .. 1 right, y 0 top .. 1 bottom.</summary>
	internal Vector2 pivotOffset
	{
		get
		{
			int i = (int)pivot;
			return new Vector2((i % 3) * 0.5f, (i / 3) * 0.5f);
		}
	}
}
