/*
 * Shows a strategy card. SetStrategyAttribute writes a signed, colored line per attribute, and
 * StartFrame reveals the card sized to the attribute count. The animation callbacks close the card
 * through the parent fight script once every shown label has finished or, when there are no
 * attributes, once the card has moved.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightStrategyAttributeScript : MonoBehaviour
{
	public UILabel labelTitle;
	public UILabel labelName;
	public UILabel []labelAttribute;
	public UISlicedSprite spriteBack;
	//计策
	public UISprite spriteStrategyIcon;
	public TweenPosition tween;

	public FightQueueScript mParntFight;
	
	/// <summary>
	/// Counts every attribute passed in, including those beyond the four that get text. It is never
	/// reset here, so repeated calls keep adding.
	/// </summary>
	public int value;
	private int labelValue;

	public void SetStrategyAttribute(Dictionary<byte, int> attributes, bool IsFoundationAttribute)
	{
		foreach(byte key in attributes.Keys){
			// Only the first four attributes get text. A value of 0 gets no plus sign and takes
			// the negative color. IsFoundationAttribute selects the lighter tones over plain green
			// or red.
			if (value < 4) {
				string str = string.Empty;
				int val = attributes [key];
				if (val > 0) {
					str = "+";
				}

				str += (val + GameCache.PropertiesNameMapping [key]);
				labelAttribute [value].text = str;
				if(val > 0)
				{
					labelAttribute[value].color = IsFoundationAttribute?Color_.GetColor(167, 255, 129):Color_.GetColor(0,255,0);
				}
				else
				{
					labelAttribute[value].color = IsFoundationAttribute?Color_.GetColor(255, 102, 0):Color_.GetColor(255, 49, 49);
				}
			}

			value++;
		}
	}

	public void StartFrame(int icon, string strategy, string name)
	{
		if (icon > 0 || value > 0) {
			labelTitle.text = strategy;
			labelName.text = name;
			Utils.SetActive(gameObject, true);
			// The background grows 35 units per attribute, e.g. three attributes give a height of
			// 145 + 105 = 250.
			spriteBack.transform.localScale = new Vector3(160, 145 + value * 35, 1);
			
			if (icon != 0) {
				Utils.SetActive (spriteStrategyIcon.gameObject, true);
				spriteStrategyIcon.spriteName = System.Convert.ToString ((int)icon);
			}
			
			// Only as many rows as there are labels are shown; extra attributes have no label.
			for(int i = 0 ; i < value && i < labelAttribute.Length ; i++){
				Utils.SetActive(labelAttribute[i].gameObject.transform.parent.gameObject, true);
			}
		}
	}
	
	void OnEndLabel()
	{
		labelValue++;
		// Closes when every shown row has reported, e.g. six attributes with four labels close
		// after the fourth OnEndLabel call.
		if (labelValue >= Mathf.Min(value, labelAttribute.Length)) {
			mParntFight.CloseStrategyCar();
		}
	}
	
	void OnEndStrategyMove()
	{
		if (value == 0) {
			mParntFight.CloseStrategyCar();
		}
	}
}
