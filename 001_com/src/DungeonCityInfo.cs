/*
 * Unity component that shows a city by assigning a sprite name to its UISprite.
 */
using UnityEngine;
using com.think.game.map;
using LitJson;

public class DungeonCityInfo : MonoBehaviour {
	public UISprite spriteCity;
	public string citySpriteName{
		set{spriteCity.spriteName = value;}
	}
}
