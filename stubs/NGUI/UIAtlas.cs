// Stand-in for NGUI's UIAtlas: a material holding many sprites, and the list of their names.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[System.Serializable]
	public class Sprite
	{
		public string name;
	}

	public List<Sprite> spriteList = new List<Sprite>();

	Material mMaterial;

	/// <summary>Never null: the scripts set mainTexture on it directly.</summary>
	public Material spriteMaterial
	{
		get { if (mMaterial == null) mMaterial = new Material(Shader.Find("Unlit/Transparent Colored")); return mMaterial; }
		set { mMaterial = value; }
	}
}
