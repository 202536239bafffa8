// Stand-in for NGUI's UIRoot: the top of a UI tree and its virtual screen height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int activeHeight = 800;

	/// <summary>Pixels per UI unit; the UI is not rescaled here.</summary>
	public float pixelSizeAdjustment { get { return 1f; } }
}
