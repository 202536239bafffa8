/*
 * Handles one general entry in the boss-dungeon list. It shows the portrait or a lock, the attack
 * marker and a checkbox. Presses go to receiver by SendMessage: an info press sends
 * OnActivateGeneral, and a fight press sends OnPressFight. An info press sets a flag, and the next
 * fight press is then used up without sending anything.
 */
using UnityEngine;
using System;
using com.think.messages;
public class DungeonGeneralCheckBoxScript : MonoBehaviour
{
	public GameObject receiver;
	
	public UISprite spriteIcon,spriteLock,spriteAttack;
	
	public GameObject qipao;
	
	public GameObject buttonFight;
	
	public UICheckbox checkBox;
	
	private DungeonGeneralModelResponse response;
	
	/// <summary>
	/// Also sets the child FunctionNotify id to 82000000 plus the general id, so id 15 gives
	/// 82000015.
	/// </summary>
	public int GeneralId
	{
		get{return generalId;}
		set{generalId = value;
			FunctionNotify fn = gameObject.GetComponentInChildren<FunctionNotify>();
			fn.FunctionId =82000000+ value;
			}
	}
	
	private int generalId;
	
	public DungeonGeneralModelResponse Response {
		get {
				return response;
			}
		set {
				response = value;
		}
	}
	
	private bool isCheckGeneralInfo;
	
	/// <summary>
	/// A locked entry shows the lock sprite, disables the checkbox and hides the fight button. The
	/// attack sprite is shown and the checkbox checked according to IsCurrentDungeonGeneral, but
	/// only when a response is set.
	/// </summary>
	public void SetInfo(bool isLock,int imageId,bool isCanFight)
	{
		Utils.SetActive(spriteIcon.gameObject,!isLock);
		Utils.SetActive(spriteLock.gameObject,isLock);
		checkBox.enabled = !isLock;
		
		if(!isLock)
		{
			Utils.ChangeGeneralSpriteIcon(spriteIcon,Convert.ToString(imageId));
		}
		
		if(response != null && spriteAttack != null)
		{
			if(spriteAttack != null)
			{
				Utils.SetActive(spriteAttack.gameObject,!response.IsCurrentDungeonGeneral);
			}
			checkBox.isChecked = response.IsCurrentDungeonGeneral;
		}
		
		Utils.SetActive(buttonFight,!isLock);
	}
	
	/// <summary>
	/// Shows the attack sprite when the general cannot fight. DungeonHeroScript calls this right
	/// after SetInfo, so this setting is the one that stays.
	/// </summary>
	public void SetCanFight(bool isCanFight)
	{
		Utils.SetActive(spriteAttack.gameObject,!isCanFight);
	}
	
	private void OnPressGeneralInfo()
	{

		if(response != null)
		{
			receiver.SendMessage("OnActivateGeneral",response,SendMessageOptions.DontRequireReceiver);
			// Marks that the next fight press belongs to this info press.
			isCheckGeneralInfo = true;
			gameObject.GetComponentInChildren<UICheckbox>().isChecked = true;
		}else
		{
			receiver.SendMessage("OnActivateGeneralNull",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnPressGeneralFight()
	{
		// A fight press sends OnPressFight only when no info press came before it, and it always
		// clears the flag afterwards.
		if(!isCheckGeneralInfo)
		{
			if(response != null)
			{
				Utils.SetActive(qipao,false);
				receiver.SendMessage("OnPressFight",response,SendMessageOptions.DontRequireReceiver);
			}
		}
		
		if(isCheckGeneralInfo)
		{
			isCheckGeneralInfo = false;
		}
	}
}
