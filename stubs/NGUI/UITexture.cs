// Stand-in for NGUI's UITexture: a widget showing the main texture of its material.
using UnityEngine;

public class UITexture : UIWidget
{
	Material mMaterial;

	/// <summary>Never null: the scripts set mainTexture on it directly.</summary>
	public Material material
	{
		get { if (mMaterial == null) mMaterial = new Material(Shader.Find("Unlit/Transparent Colored")); return mMaterial; }
		set { mMaterial = value; }
	}

	/// <summary>Scales the widget to the texture's pixel size.</summary>
	public override void MakePixelPerfect()
	{
		Texture tex = material.mainTexture;
		if (tex != null && tex.width > 0 && tex.height > 0)
			transform.localScale = new Vector3(tex.width, tex.height, 1f);
		base.MakePixelPerfect();
	}
}
