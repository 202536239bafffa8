// Stand-in for NGUI's UISprite: a widget showing one sprite of an atlas by name.
using UnityEngine;

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }

	public UIAtlas atlas;
	public string spriteName = "";
	public Type type = Type.Simple;
	public float fillAmount = 1f;
}
