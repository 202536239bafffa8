// Stand-in for NGUI's UIFont: the font a label draws with (a dynamic engine font here).
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public Font dynamicFont;
	public int dynamicFontSize = 16;
	public FontStyle dynamicFontStyle = FontStyle.Normal;

	public bool isDynamic { get { return dynamicFont != null; } }
}
