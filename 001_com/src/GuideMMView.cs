/*
 * Holds references to a name label, a talk label and a sprite, with no behaviour of its own.
 */
using UnityEngine;

public class GuideMMView : MonoBehaviour
{
	public UILabel labelMMName;
	public UILabel labelMMTalk;
	public UISprite textureMM;
}
