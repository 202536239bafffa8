// Stand-in for NGUI's UIGrid: lays its children out in cells of cellWidth by cellHeight, maxPerLine
// to a line (0: one line), sorted by name when asked; inactive children are skipped when
// hideInactive. Lays out on Start and on the Update after repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted;
	public bool hideInactive = true;
	public bool repositionNow;

	public static int SortByName(Transform a, Transform b)
	{
		return string.Compare(a.name, b.name);
	}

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
		if (sorted) list.Sort(SortByName);

		int x = 0, y = 0;
		foreach (Transform child in list)
		{
			float z = child.localPosition.z;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; y++; }
		}
	}
}
