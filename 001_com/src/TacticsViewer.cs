/*
 * Shows the selected general's tactics. The Response setter feeds Init, where null hides every
 * part and clears the soldier viewer. Otherwise the attacker and defender shapes come from
 * Attack_type2 and Attack_type, and the name, description and icon fill from the response, each
 * optional part only when assigned.
 */
using UnityEngine;
using com.think.messages;

public class TacticsViewer : MonoBehaviour {
	
	public TacticsItemViewer attacker, defender;
	
	public UISprite spriteArrow;
	
	public GeneralSoliderViewScript soliderViewer;
	
	public UILabel tacticsName, tacticsInfo;
	
	public UISprite spriteTacticsIcon;
	
	public GeneralResponse Response//列表点击武将头像，
	{
		set{
			Init(value);
		}
	}
	
	private void Init(GeneralResponse response)
	{
		if(response == null)
		{
			Utils.SetActive(spriteArrow.gameObject, false);
			Utils.SetActive(attacker.gameObject, false);
			Utils.SetActive(defender.gameObject, false);
			Utils.SetActive(tacticsName.gameObject, false);
			Utils.SetActive(tacticsInfo.gameObject, false);
			Utils.SetActive(spriteTacticsIcon.gameObject, false);
			if(soliderViewer)
			{
				soliderViewer.Response = null;
			}
		}else
		{
			if(soliderViewer)//将士
			{
				soliderViewer.Response = response;
			}
			// Type fields count from 1 with 0 meaning none: an Attack_type2 of 4 passes 3, shown
			// as ALL.
			if(response.Attack_type2 > 0)//攻击范围
			{
				Utils.SetActive(attacker.gameObject, true);
				attacker.Kind = (byte)(response.Attack_type2 - 1);
			}else
			{
				Utils.SetActive(attacker.gameObject, false);
			}
			if(response.Attack_type > 0)//攻击范围
			{
				// The arrow is switched on together with the defender shape.
				Utils.SetActive(spriteArrow.gameObject, true);
				Utils.SetActive(defender.gameObject, true);
				defender.Kind = (byte)(response.Attack_type - 1);
			}else
			{
				Utils.SetActive(defender.gameObject, false);
			}
			if(tacticsName)//战法名字
			{
				Utils.SetActive(tacticsName.gameObject, true);
				tacticsName.text = response.TacticsName;
			}
			if(tacticsInfo)//战法详情
			{
				Utils.SetActive(tacticsInfo.gameObject, true);
				tacticsInfo.text = response.Short_desc;
			}
			if(spriteTacticsIcon)
			{
				Utils.SetActive(spriteTacticsIcon.gameObject, true);
				// The sprite name is the icon number as text, e.g. 12 gives "12".
				spriteTacticsIcon.spriteName = System.Convert.ToString(response.Tactics_icon);
			}
		}
	}
}
