/*
 * Shows a tactic's area shape by switching on a pattern of sprites chosen by kind. Setting Kind
 * activates the object, maps the byte to TacticsKind and turns each sprite on or off by its index.
 */
using UnityEngine;

public class TacticsItemViewer : MonoBehaviour {
	
	public UISprite[] sprites;
	
	public byte Kind
	{
		set{
			Utils.SetActive(gameObject, true);
			TacticsKind tk = getTacticsKind(value);
			setKind(tk);
		}
	}
	
	/// <summary>
	/// Bytes 0–9 map in declaration order, e.g. 4 gives RM; any other value falls back to CC.
	/// </summary>
	private TacticsKind getTacticsKind(byte type)
	{
		foreach(byte val in System.Enum.GetValues(typeof(TacticsKind)))
		{
			if(val == type)
			{
				return (TacticsKind)System.Enum.Parse(typeof(TacticsKind),System.Enum.GetName(typeof(TacticsKind),type), true);
			}
		}
		
		return TacticsKind.CC;
	}
	
	private void setKind(TacticsKind kind)
	{
		// Every kind has a case. With nine sprites, V shows 1, 4 and 7, FL shows 6, 7 and 8, FM
		// shows 7, and CC, CC2 and F2 show only 4.
		switch(kind)
		{
		case TacticsKind.FM:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, i == 7);
			}
			break;
		case TacticsKind.ALL:
		case TacticsKind.ALL2:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, true);
			}
			break;
		case TacticsKind.FL:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, i >= 6);
			}
			break;
		case TacticsKind.V:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, i % 3 == 1);
			}
			break;
		case TacticsKind.RM:
		case TacticsKind.RM2:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, i == 1);
			}
			break;
		case TacticsKind.F2:
		case TacticsKind.CC2:
		case TacticsKind.CC:
			for(int i = 0, limit = sprites.Length; i < limit; ++ i)
			{
				Utils.SetActive(sprites[i].gameObject, i == 4);
			}
			break;
		}
	}
	
	public enum TacticsKind : byte
	{
		FM, V, FL, ALL, RM, RM2, F2, CC, CC2, ALL2
	}
}
