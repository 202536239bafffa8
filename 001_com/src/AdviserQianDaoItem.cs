/*
 * One reward slot in the sign-in adviser list. Setting Response reads the player's sign-in count,
 * builds a new material for the icon texture, fills the labels and shows the claimed flag once
 * State is above 0. OnActive opens this slot and closes every sibling whose Id differs. OnGet
 * sends the claim, marks the slot claimed and asks the parent view to open the next claimable
 * slot.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data;
using com.think.data.cache.player;

public class AdviserQianDaoItem : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelDesc;
	public UISprite spriteNameBackground;
	public UITexture texture;
	public GameObject parentButton;
	public UISprite spriteGetFlag;	
	public AdviserQianDaoView ParentView{get;set;}
	
	private int total;
	private ArmyAdviserResponse response;
	
	/// <summary>
	/// The "$" is replaced with the required count. For example, QiaoDaoNum 5 gives the text with 5
	/// in place of "$".
	/// </summary>
	private string templete = "签到$次可领取";
	
	
	public ArmyAdviserResponse Response{
		get{
			return response;
		}
		set{
			response = value;
			Init();
		}
	}
	
	
	private void Init()
	{
		// The count is captured here, and activeContent compares against this value, not a fresh
		// read.
		total = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.qiao_dao_num));
		
		Material meterial = new Material(Shader.Find("Unlit/Transparent Colored"));
		Texture2D textureR = Utils.LoadTextureAsResource("guide/" + response.IconID) as Texture2D;
		meterial.mainTexture = textureR;
		texture.material = meterial;
		
		labelName.text = response.Name;
		
		labelDesc.text = templete.Replace("$", Convert.ToString(response.QiaoDaoNum));
		
		if(response.State > 0)
		{
			Utils.SetActive(spriteGetFlag.gameObject, true);
		}
	}
	
	public void activeContent()
	{
		Utils.SetActive(labelName.transform.parent.gameObject, true);
		Utils.SetActive(labelDesc.transform.parent.gameObject, true);
		// The claim button needs both enough sign-ins and an unclaimed slot. For example, total 7
		// with QiaoDaoNum 5 and State 0 shows it.
		if(total >= response.QiaoDaoNum && response.State == 0){
			Utils.SetActive(parentButton, true);
		}
	}
	
	public void deactivateContent()
	{
		Utils.SetActive(labelName.transform.parent.gameObject, false);
		Utils.SetActive(labelDesc.transform.parent.gameObject, false);
		Utils.SetActive(parentButton, false);
	}
	
	private void OnActive()
	{
		activeContent();
		for(int i = 0, length = ParentView.items.Length; i < length; i++){
			if(ParentView.items[i].Response.Id != response.Id){
				ParentView.items[i].deactivateContent();
			}
		}
	}
	
	private void OnGet()
	{
		RequestFactory.sendQianDaoArmyAdviserRequest(1, response.Id);
		// The slot is marked claimed locally before checkActive runs, so it is skipped there.
		response.State = 1;
		Utils.SetActive(spriteGetFlag.gameObject, true);
		Utils.SetActive(parentButton, false);
		Utils.SetActive(labelDesc.transform.parent.gameObject, false);
		
		ParentView.checkActive();
	}
}
