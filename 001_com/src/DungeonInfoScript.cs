/*
 * Sets up one dungeon marker on the map from a DungeonModelResponse. It fits the name background
 * to the text width and sets the map image and notify id. Type 3 markers list their rewards. Other
 * markers show a fight button, a direction arrow, a state tip and a captured flag. Presses go to
 * Receiver as OnPressDungeon, or as NoCanFightTips when the dungeon cannot be fought.
 */
using UnityEngine;
using System;
using com.think.messages;

public class DungeonInfoScript : MonoBehaviour
{
	public UISprite back;
	public UISprite arrow;
	public UILabel labelName;
	public FunctionNotify notify;
	
	private GameObject receiver;
	
	public GameObject objFgith;
	public UILabel labelTips;
	
	private DungeonModelResponse dm;
	
	/// <summary>
	/// Setting DM redraws the marker at once through SetDungeonInfo.
	/// </summary>
	public DungeonModelResponse DM {
		get {
				return dm;
			}
		set {
				this.dm = value;
				SetDungeonInfo(dm);
		}
	}
	
	public UISprite spriteFlag;
	
	public GameObject mPrfabsResward;
	
	public Transform tranReward;
	
	public GameObject objName;
	
	public ActiveTweenGroup activeFrame;
	
	public UISprite spriteDungeonNameBack;
	
	public void SetDungeonInfo(DungeonModelResponse dm)
	{
		labelName.text = dm.DungeonMapName;
		// The collider is added only to measure the label text, and it is removed again right
		// after.
		BoxCollider boxCollider = NGUITools.AddWidgetCollider(labelName.gameObject);
		
		Vector3 temp = spriteDungeonNameBack.transform.localScale;
		// The background width is the text width in pixels plus 10. For example, a size of 3.5
		// with a label scale of 20 gives 80.
		temp.x =  boxCollider.size.x * labelName.cachedTransform.localScale.x + 10;
		
		spriteDungeonNameBack.transform.localScale = temp;
		
		DestroyImmediate(boxCollider);
		
		back.spriteName = Convert.ToString(dm.ImageID);
		back.MakePixelPerfect();
		// The notify id is 50104000 plus the map id.
		notify.FunctionId = 50104000 + dm.DungeonMapID;
		if(dm.DungeonType == 3)
		{
			if(dm.Resource != null && tranReward != null)
			{
				Vector3 temp1 = Vector3.zero;
				
				// Each reward after the first is drawn one depth lower, so the order stays fixed.
				int depth = 1000000;
				foreach(ResourceResponse res in dm.Resource.ListResponse)
				{
					GameObject tempObj = Utils.getInst(tranReward.gameObject,mPrfabsResward);
					tempObj.transform.localPosition = temp1;
					DungeonRewardItem dri = tempObj.GetComponent<DungeonRewardItem>();
					if(res.Type == 0)//物品
					{
						dri.SetItemInfo(null,res.Resource,depth--);
					}else
					{
						// Types from 1 up index the resource tables from 0, so type 2 uses
						// SOURCE_ICON[1]. Its text is the name followed by the converted amount.
						int index = res.Type -1;
						dri.SetItemInfo(Param.SOURCE_ICON[index],Param.SOURCE_NAME[index] +Utils.dataConversion(res.Num),depth--);
					}
					// Rewards stack 45 units apart going up.
					temp1.y += 45;
				}
			}
			// A reward that can be claimed starts the frame tween.
			if(dm.IsCanReceiveAward)
			{
				activeFrame.enabled = true;	
			}
			
		}else
		{
			Utils.SetActive(objName,true);
			// The fight button is shown only for a dungeon that is not captured and can be fought.
			Utils.SetActive(objFgith,!dm.IsCapture && dm.IsCanFight);
			Utils.SetActive(arrow.gameObject,true);
			arrow.transform.localPosition = new Vector3((float)dm.Arrowhead_x,(float)dm.Arrowhead_y,0);
			// Rotate is relative, so it runs only on the first call. Otherwise each redraw would
			// turn the arrow further.
			if(!arrowInit)
			{
				arrowInit = true;
				arrow.transform.Rotate(new Vector3((float)dm.Arrowhead_rx,(float)dm.Arrowhead_ry,(float)dm.Arrowhead_rz));
			}
			
			
			// Green means no state text and no fight. Red means a fightable dungeon that is not
			// captured. In any other case the colour is left as it was.
			if((dm.StateDesc == null || dm.StateDesc.Length == 0) && !dm.IsCanFight)
			{
				arrow.color = Color_.GetColor(0,255,0);
			}else if(!dm.IsCapture && dm.IsCanFight)
			{
				arrow.color = Color_.GetColor(255,0,0);
			}
		
			if(dm.StateDesc != null && dm.StateDesc.Length > 0)
			{
				Utils.SetActive(labelTips.gameObject.transform.parent.gameObject,true);
				labelTips.text = dm.StateDesc;
			}else
			{
				Utils.SetActive(labelTips.gameObject.transform.parent.gameObject,false);
			}
		
			// The flag is only ever shown here, never hidden.
			if(dm.IsCapture && spriteFlag != null)
			{
				Utils.SetActive(spriteFlag.gameObject,true);
			}
		}
	}
	
	/// <summary>
	/// Asks the receiver to remove this marker, passing this script.
	/// </summary>
	private void OnEndReward()
	{
		receiver.SendMessage("OnDelDungeon",this,SendMessageOptions.DontRequireReceiver);
	}

	public GameObject Receiver {
		get {
				return receiver;
			}
		set {
				receiver = value;
			}
	}
	
	private bool arrowInit;
	
	/// <summary>
	/// Acts on press-down only, and ignores the release.
	/// </summary>
	private void OnPress(bool isPressed)
	{
		if(!isPressed)
		{
			return;
		}
		// Type 3 markers always send OnPressDungeon, even when they cannot be fought.
		if(dm.IsCanFight || dm.DungeonType == 3)
		{
			receiver.SendMessage("OnPressDungeon",dm,SendMessageOptions.DontRequireReceiver);
		}else
		{
			receiver.SendMessage("NoCanFightTips",SendMessageOptions.DontRequireReceiver);
		}
	}
}
