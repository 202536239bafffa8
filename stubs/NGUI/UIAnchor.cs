// Stand-in for NGUI's UIAnchor: keeps an object at a side of the screen; here it holds the side.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Side side = Side.Center;
}
