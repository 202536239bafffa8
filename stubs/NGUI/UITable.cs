// Stand-in for NGUI's UITable: lays its children out in rows of `columns` (0: one row), each cell
// as big as the widgets of its child, with padding around them; sorted by name when asked.
// Lays out on Start and on the Update after repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 padding = Vector2.zero;
	public bool sorted;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (!hideInactive || NGUITools.GetActive(child.gameObject)) list.Add(child);
		}
		if (sorted) list.Sort(UIGrid.SortByName);

		int count = list.Count;
		int cols = columns > 0 ? columns : Mathf.Max(count, 1);
		Bounds[] bounds = new Bounds[count];
		float[] widths = new float[cols];
		float[] heights = new float[(count + cols - 1) / cols];
		for (int i = 0; i < count; i++)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			Vector3 s = list[i].localScale;
			b = new Bounds(Vector3.Scale(b.center, s), Vector3.Scale(b.size, s));
			bounds[i] = b;
			widths[i % cols] = Mathf.Max(widths[i % cols], b.size.x);
			heights[i / cols] = Mathf.Max(heights[i / cols], b.size.y);
		}

		float y = 0f;
		for (int row = 0, i = 0; i < count; row++)
		{
			float x = 0f;
			for (int col = 0; col < cols && i < count; col++, i++)
			{
				Bounds b = bounds[i];
				Vector3 p = list[i].localPosition;
				list[i].localPosition = new Vector3(x + padding.x - b.min.x, y - padding.y - b.max.y, p.z);
				x += widths[col] + padding.x * 2f;
			}
			y -= heights[row] + padding.y * 2f;
		}
	}
}
