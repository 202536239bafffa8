/*
 * Lays out the active children in name order along a diagonal grid. The first child is the anchor
 * and does not move. Each later child is offset from the current anchor on both axes by its
 * position in the line. Each new line starts one switch-line step from the previous anchor and
 * becomes the new anchor.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossSlash45EmbattleScript : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }
    public Arrangement arrangement = Arrangement.Horizontal;
	public bool repositionNow = false;
	public int maxPerLine = 0;

	public float cellWidth  = 200f;
	public float cellHeight = 200f;
    public float switchLineWidth = 200f;
    public float switchLineHeight = 200f;
	public bool hideInactive = true;
    public static int SortByName(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }

    /// <summary>
    /// repositionNow is a one-shot trigger: it is cleared before the layout runs.
    /// </summary>
    void Update ()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }
    public void Reposition()
    {
        Transform myTrans = transform;

		List<Transform> ts = new List<Transform>();

		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t)
			{
                if (!hideInactive || (NGUITools.GetActive(t.gameObject)))
				{
					ts.Add(t);
				}
			}
		}
		ts.Sort(SortByName);
        // Needs at least one child in the list, because ts[0] is the starting anchor.
        float posX = ts[0].localPosition.x;
        float posY = ts[0].localPosition.y;
		for (int i = 1,count = ts.Count; i < count ; ++i )
        {
            Transform t = ts[i];
			float z = t.localPosition.z;
            // With maxPerLine 3 and cells of 200, child 1 goes to (200,200) and child 2 to
            // (400,400). Child 3 has pos 0, so it moves one switch-line step to (200,200) and
            // becomes the new anchor; child 4 then goes to (400,400).
            int pos=(maxPerLine < 2) ? i : i % maxPerLine;
            if (!NGUITools.GetActive(t.gameObject) && hideInactive) continue;
                if (pos == 0)
                {
                    // For Vertical, the width and height values swap axes.
                    t.localPosition = (int)arrangement==0 ? new Vector3(posX + switchLineWidth * (pos + 1), posY + (pos + 1) * switchLineHeight, z) : new Vector3(posX + switchLineHeight * (pos + 1), posY + (pos + 1) * switchLineWidth, z);
                    posX = t.localPosition.x;
                    posY = t.localPosition.y;
                }
                else
                    t.localPosition = (int)arrangement == 0 ? new Vector3(posX + cellWidth * pos, posY + pos * cellHeight, z) : new Vector3(posX + cellHeight * pos, posY + pos * cellWidth, z);
		}
    }
}
