/*
 * Shows one dungeon general's details: name, level, exploit and, when there is a drop, a coloured
 * item line. Setting Response hides the panel for null, or shows it and runs Init. Init also tells
 * parent by SendMessage whether this is the current dungeon general.
 */
using UnityEngine;
using System;
using com.think.messages;

public class DungeonGeneralAttributeScrite : MonoBehaviour
{
	public UILabel[] attributes;
	
	private com.think.messages.DungeonGeneralModelResponse response;
	
	public GameObject parent;
	public DungeonGeneralModelResponse Response {
		get {
			return response;
		}
		set {
				// A null response hides the whole panel, and Init is skipped.
				response = value;
				Utils.SetActive(gameObject,response != null);
				if(response != null)
				{
					Init();
				}
		}
	}
	
	/// <summary>
	/// These are NGUI colour tags, and [-] closes each one. Init replaces # with the trait colour,
	/// % with the item name and * with the drop rate. For example, colour ff0000, name Sword and
	/// rate 5% give "[ff0000]Sword[-] [00ff1e](5%)[-]" after the label.
	/// </summary>
	private string TEXT_TEMPLET_ITEM = "[d2c2b2]掉落:[-]  [#]%[-] [00ff1e](*)[-]";
	private string TEXT_TEMPLET_EXPLOIT = "[d2c2b2]军功:  #";
	
	public void Init()
	{
		bool hasItem = response.ItemID != 0;
		NGUITools.SetActive(attributes[3].gameObject,hasItem);
		if(attributes[0] != null)
		{
			attributes[0].text = response.GeneralDesc;
		}
		// This write replaces the description set just above, so the label ends up showing the
		// name.
		attributes[0].text = response.GeneralName;
		attributes[1].text = response.Level +"级";
		attributes[2].text = TEXT_TEMPLET_EXPLOIT.Replace("#",Convert.ToString(response.Exploit));
		if(hasItem)
		{
			string temStr = TEXT_TEMPLET_ITEM;
			temStr = temStr.Replace("#",Color_.GetTraitColorStringValue(response.Trait));
			temStr = temStr.Replace("%",response.ItemName);
			temStr = temStr.Replace("*",response.ItemRate);
			attributes[3].text = temStr;

		}
		
		if(parent != null)
		{
			// DungeonHeroScript.OnSetSimpleModeObject takes this flag and hides the simple-mode
			// toggle for the current general.
			parent.SendMessage("OnSetSimpleModeObject",response.IsCurrentDungeonGeneral,SendMessageOptions.DontRequireReceiver);
		}
	}
}
