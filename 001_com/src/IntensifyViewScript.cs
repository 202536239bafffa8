/*
 * Drives the equipment intensify screen: the player picks a general's package or their own,
 * selects an equipment item and sends a single or multi-step intensify request. A money check and
 * a building-level check decide whether both intensify buttons are enabled, and a message is shown
 * when they are not. The changed item comes back through UpdateItem and is held in tempBagResponse
 * while a chain of rotation tweens plays on three textures. When the chain ends, the list, the
 * property panel and the attribute-gain tips are refreshed from it. isIntensifyAnimation stops a
 * second result from restarting a chain that is already playing; a later result only replaces
 * tempBagResponse.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.io;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.cache.package;
using com.think.messages;

public class IntensifyViewScript : SceneViewer, IPackageUpdater {
	public IntensifyPropertyViewScript propertyView;
	public IntensifyEquipUpdateScript equipUpdate;
	public UILabel labelLimit;
	public UIButtonEventScript buttonIntensify;
	public UIButtonEventScript buttonIntensify5;
	public UITexture[] textIntensifyAnimation;
	public TweenRotation[] tweenintensifyAnimation;
	public Transform[] intensfiyAnimatonTrans;
	public GameObject[] prfabsIntensify;
	public Transform TransformAttribute;

	/// <summary>
	/// Rotation steps still to play. OnIntensify sets it, and each StartIntensifyAnimation
	/// decrements it, so the chain ends when it reaches 0.
	/// </summary>
	private int intensifyAnimationCount;
	/// <summary>
	/// For each texture row i, column 0 is the idle colour and column 1 the colour while rotating.
	/// The rows must cover every entry of textIntensifyAnimation.
	/// </summary>
	private Color[,] intensifyColor = new Color[,] {{Color_.GetColor(82,82,82),Color_.GetColor(171,171,171)},
	{Color_.GetColor(110,110,110),Color_.GetColor(211,211,211)},
	{Color_.GetColor(200,200,200),Color_.GetColor(255,255,255)}};

	/// <summary>
	/// Degrees added to each texture's z rotation per step, indexed like textIntensifyAnimation.
	/// </summary>
	public int[] intensifyAnimationAngle = new int[]{60,180,-60};
	public float intensifyAnimationTime = 1f;
	public float intensifyAnimationduration = 1f;

	private bool isIntensifyAnimation;
	/// <summary>
	/// Latest intensified item from the server, kept until the animation chain finishes and
	/// UpdateItemAttribute applies it.
	/// </summary>
	private BagResponse tempBagResponse;
	
	private GeneralResponse currentGeneral;
	private BagResponse currentEquip;

	private FrameWorkViewScript frameWork;

	// Use this for initialization
	protected override void _OnStart () {
		base._OnStart();
		frameWork = GetComponentView<FrameWorkViewScript>();
		// Turns off the frame's IsImmediateFightCapaCity flag. This view calls
		// ImmediateFightCapaCity itself after a selection or an applied result.
		frameWork.IsImmediateFightCapaCity = false;
	}

	protected override void _OnAwake () {
		base._OnAwake();
		// Starts each texture in its idle colour with a disabled tween whose target is zero, so
		// the first AddTweenRotation begins from 0 degrees.
		for(int i=0,len=textIntensifyAnimation.Length;i<len;i++)
		{
			textIntensifyAnimation[i].color = intensifyColor[i,0];
			tweenintensifyAnimation[i].enabled = false;
			tweenintensifyAnimation[i].to = Vector3.zero;
		}
	}
	
	// On select item.
	private void OnSelectItem(BagResponse bag)
	{
		// A result still held from an earlier intensify is pushed to its list slot before the
		// selection changes.
		if(tempBagResponse != null)
		{
			equipUpdate.RefreshSingle(tempBagResponse);
			tempBagResponse = null;
		}
		
		currentEquip = bag;
		propertyView.Response = bag;
		checkIntensifyValid(currentEquip);
		
		if(frameWork != null)
		{
			frameWork.ImmediateFightCapaCity();
		}
	}

	// On intensify
	private void OnIntensify(int index)
	{
		if(currentEquip != null)
		{
			byte type = 0;
			// Index 5 plays four 0.25 s steps (1 s in total) and sends type 1. Index 6 and every
			// other index play two 0.5 s steps and send type 2 or 0.
			if(index == 5)
			{
				intensifyAnimationCount = 4;
				intensifyAnimationduration = 0.25f;
				type = 1;
			}
			else if(index == 6)
			{
				type = 2;
				intensifyAnimationduration = 0.5f;
				intensifyAnimationCount = 2;
			}
			else 
			{
				type = 0; 
				intensifyAnimationduration = 0.5f;
				intensifyAnimationCount = 2;
			}
			RequestWrapper reqWrapper;
			// The animation does not start here; it starts only when the changed item comes back
			// through UpdateItem.
			RequestFactory.GetEquipmentIntensifyRequest(out reqWrapper,type,currentEquip.InstanceID);
			QueueCache.instance.sendRequest(reqWrapper);
		}
	}

	private bool checkIntensifyValid (BagResponse equip)
	{
		float playerMoney = System.Convert.ToInt64(PlayerManager.instance.GetProperty(Property.money));
		int cityLevel = 0;
		// cityLevel is the level of the first construct of type 7. It stays 0 when there are no
		// cities or no such construct.
		if (GameCache.playerCities != null) {
			foreach (ConstructResponse construct in GameCache.playerCities.ConstructResponseList) {
				if (construct.ConstructType == 7) {
					cityLevel = construct.Level;
					break;
				}
			}
		}

		// The item's value under key 16 is tested against money first, so when both checks fail
		// the money message is shown. The level check blocks unless the building level is above
		// IntensifyLevel: level 5 allows an item at 4 but not one at 5.
		if (equip.ItemDetail.AttributeMap [16] > playerMoney) {
			activeLimit ("铜钱不够");
			return false;
		} else if (cityLevel <= equip.ItemDetail.IntensifyLevel) {
			activeLimit ("西市等级不足");
			return false;
		} else {
			Utils.SetActive (labelLimit.gameObject, false);
			buttonIntensify.setState (true);
			buttonIntensify.setEnable (true);

			buttonIntensify5.setState (true);
			buttonIntensify5.setEnable (true);
		}
		return true;
	}

	private void activeLimit (string text)
	{
		Utils.SetActive (labelLimit.gameObject, true);
		labelLimit.text = text;
		buttonIntensify.setState (false);
		buttonIntensify.setEnable (false);
		buttonIntensify5.setState (false);
		buttonIntensify5.setEnable (false);
	}

	// On activate general
	private void OnActivateGeneral(GeneralResponse general)
	{
		// Switching owner drops the selection and clears the list and the property panel.
		currentGeneral = general;
		currentEquip = null;
		equipUpdate.Refresh(null);
		propertyView.Response = null;
		
		// Uses the cached package when its bags are loaded. Otherwise it requests the package, and
		// the list is filled later when UpdateItem receives the package edit.
		PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
		if(pi != null && pi.Bags != null)
		{
			UpdatePackage(pi);
		}
		else
		{
			RequestFactory.GetPackageOperation(0,general.General_id,0,0,-1);
		}
	}

	// On activatgei package 
	private void OnActivatePackage()
	{
		currentGeneral = null;
		
		currentEquip = null;
		equipUpdate.Refresh(null);
		propertyView.Response = null;
		
		// When piPack is null, nothing is shown or requested. A missing or empty bag list sends a
		// request instead.
		if(PackageManager.instance.piPack != null)
		{
			if(PackageManager.instance.piPack.Bags == null || PackageManager.instance.piPack.Bags.Count == 0)
			{
				RequestFactory.GetPackageOperation(1,0,0,0,-1);
			}
			else
			{
				UpdatePackage(PackageManager.instance.piPack);
			}
		}
	}

	// On general attribute.
	private void OnGeneralAttribute()
	{
		if(currentGeneral != null)
		{
			GeneralAttributeViewScript view = this.SceneManager.loadScene<GeneralAttributeViewScript>(60038);
			if(view)
			{	
				view.Response = currentGeneral;
			}
		}
	}

	// Update package item and refresh list.
	private void UpdatePackage(PackageItem pi)
	{
		// Only bags whose Type is 1 are listed, and the list is rebuilt on every call.
		List<BagResponse> lists = new List<BagResponse>();
		for(int i=0;i<pi.Bags.Count;i++)
		{
			BagResponse bag = pi.Bags[i].Response;
			if(bag.Type == 1)
			{
				lists.Add(bag);
			}
		}
		
		equipUpdate.Refresh(lists);
	}

	// refresh
	public void Refresh(EquipmentIntensifyResponse response)
	{
		// The response is adopted only when it is for the selected item. Its list slot is
		// refreshed either way.
		if(currentEquip != null && currentEquip.InstanceID == response.BagResponse.InstanceID)
		{
			propertyView.Response = response.BagResponse;
			currentEquip = response.BagResponse;
		}
		// currentEquip may be null here after switching to a general or the package, so the
		// buttons are only rechecked while an item is selected.
		if(currentEquip != null)
		{
			checkIntensifyValid (currentEquip);
		}
		equipUpdate.RefreshSingle(response.BagResponse);
	}

	public void UpdateItem(IUpdateItem item, UpdateType type)
	{
		if(type == UpdateType.EDIT)
		{
			if(item.GetUpdateItemType() == UpdateItemType.ITEM_PACKAGE)
			{
				PackageItem pi = item as PackageItem;
				// Package edits apply only to the owner being shown: owner id 0 while the player's
				// own package is active, or the active general's id.
				if((pi.OwnerUserID == 0 && currentGeneral == null)
				   || (currentGeneral != null && pi.OwnerUserID == currentGeneral.General_id))
				{
					UpdatePackage(pi);
				}
			}
			else if(item.GetUpdateItemType() == UpdateItemType.ITEM_GOODS)
			{
				GoodsItem gi = item as GoodsItem;
				// Each goods edit replaces the held result, but only the first one starts the
				// chain. Later edits during playback are applied when the chain finishes.
				tempBagResponse = gi.Response;
				if(!isIntensifyAnimation)
				{
					isIntensifyAnimation = true;
					StartIntensifyAnimation();
				}
			}
		}
	}

	// Start intensify animation.
	private void StartIntensifyAnimation()
	{
		// Brightens each texture, queues one rotation step and schedules EndIntensifyAnimation
		// after the step time. For index 5 the count goes 3, 2, 1, 0 over four calls, and the
		// fourth end call takes the finishing branch.
		for(int i=0,len=textIntensifyAnimation.Length;i<len;i++)
		{
			textIntensifyAnimation[i].color = intensifyColor[i,1];
			AddTweenRotation(textIntensifyAnimation[i].gameObject,intensifyAnimationAngle[i]);
		}
		
		Invoke("EndIntensifyAnimation",intensifyAnimationduration);
		intensifyAnimationCount --;
	}

	private void AddTweenRotation(GameObject o,int angle)
	{
		// Rotation continues from the previous tween's end angle, and the old component is
		// replaced. With a previous target z of 420 and an angle of 60, the new tween runs from 60
		// to 120.
		TweenRotation tr = o.GetComponent<TweenRotation>();
		Vector3 from = Vector3.zero;
		if(tr != null)
		{
			from = tr.to ;
			GameObject.DestroyImmediate(tr);
			tr = null;
		}
		from.z = from.z%360;
		tr = o.AddComponent<TweenRotation>();
		tr.from = from;
		tr.duration = intensifyAnimationduration;
		from.z += angle;
		tr.to = from;
		tr.Play(true);
	}

	// End intensify animation (rotation complete start another intensify text move)
	private void EndIntensifyAnimation()
	{
		if(intensifyAnimationCount > 0)
		{
			// Continue rotation
			StartIntensifyAnimation();
		}
		else
		{
			// Finishing spawns the first effect prefab under the second anchor, applies the held
			// result and then allows a new chain.
			Utils.getInst(intensfiyAnimatonTrans[1].gameObject,prfabsIntensify[0]);
			UpdateItemAttribute();
			isIntensifyAnimation = false;
		}
	}

	private void StartIntensifyAnimation3()
	{
		// Spawns the second effect prefab under the third anchor with a one-second destroy timer,
		// refreshes fight capacity and drops the held result.
		GameObject o = Utils.getInst(intensfiyAnimatonTrans[2].gameObject,prfabsIntensify[1]);
		SM_destroyThisTimedC comp = o.AddComponent<SM_destroyThisTimedC>();
		comp.destroyTime = 1;
		
		if(frameWork != null)
		{
			frameWork.ImmediateFightCapaCity();
		}
		tempBagResponse = null;
	}

	// Start Intensify animation 2.
	private void StartIntensifyAnimation2()
	{
		// Returns the textures to their idle colour. It then spawns one moving effect per
		// attribute key of the held result, each placed near the second anchor with a random x
		// offset and sent to the third anchor.
		for(int i=0,len=textIntensifyAnimation.Length;i<len;i++)
		{
			textIntensifyAnimation[i].color = intensifyColor[i,0];
		}

		int len2 = tempBagResponse.ItemDetail.AttributeMap.Keys.Count;
		for(int i=0;i<len2;i++)
		{
			GameObject o = Utils.getInst(intensfiyAnimatonTrans[0].gameObject,prfabsIntensify[0]);
			Vector3 v = intensfiyAnimatonTrans[1].localPosition;
			v.x += Utils.GetRand(-50,50);
			o.transform.localPosition = v;
			AddTweenPos(o,intensfiyAnimatonTrans[2].localPosition);
		}

		Invoke("StartIntensifyAnimation3",0.5f);
	}

	private void UpdateItemAttribute ()
	{
		if(tempBagResponse != null)
		{
			// Gain tips are built only when the result is for the selected item. The list slot,
			// the button states and fight capacity are refreshed in every case.
			if(currentEquip != null && currentEquip.InstanceID == tempBagResponse.InstanceID)
			{
				if(attributeLists == null)
				{
					attributeLists = new List<string>();
				}
				foreach(byte key in tempBagResponse.ItemDetail.AttributeMap.Keys)
				{
					// Keys 16 and 21 get no tip.
					if(key == 16 || key == 21)
					{
						continue;
					}
					else
					{
						// Each tip is the colour tag, the property name and the gain over the old
						// value: new 120 over old 100 shows 20. Keys the old item lacked show
						// their full new value.
						string value = sColor + GameCache.PropertiesNameMapping[key] + addKey;
						if(currentEquip.ItemDetail.AttributeMap.ContainsKey(key))
						{
							value += tempBagResponse.ItemDetail.AttributeMap[key] - currentEquip.ItemDetail.AttributeMap[key];
						}
						else
						{
							value += tempBagResponse.ItemDetail.AttributeMap[key];
						}
						attributeLists.Add(value);
					}
				}
				if(frameWork != null && frameWork.HasChangeFightCapaCityNum > 0)
				{
					attributeLists.Add(sFight + frameWork.HasChangeFightCapaCityNum);
				}
				if(attributeLists.Count > 0)
				{
					AddAttributeTip();
				}
				// The selection is replaced only after the gains have been measured against the
				// old values.
				propertyView.Response = tempBagResponse;
				currentEquip = tempBagResponse;
			}
			
			equipUpdate.RefreshSingle(tempBagResponse);
			checkIntensifyValid (tempBagResponse);
			
			
			if(frameWork != null)
			{
				frameWork.ImmediateFightCapaCity();
			}
		}
	}
	private void AddAttributeTip()
	{
		// Shows the first queued tip, removes it and calls itself again after 0.5 s until the list
		// is empty.
		if(attributeLists != null && attributeLists.Count > 0)
		{
			AddViewTip2(Param.OTHER_Tip5,TransformAttribute.gameObject,attributeLists[0]);
			attributeLists.RemoveAt(0);
			Invoke("AddAttributeTip",0.5f);
		}
	}
	// Start UI tween position
	private void AddTweenPos(GameObject o,Vector3 to)
	{
		// When the bounce finishes, EndIntensifyMove on this object destroys the moved effect.
		TweenPosition tp = o.AddComponent<TweenPosition>();
		tp.from = o.transform.localPosition;
		tp.to = to;
		tp.method = UITweener.Method.BounceIn;
		tp.duration = 0.5f;
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "EndIntensifyMove";
	}
	
	// End intensify move
	private void EndIntensifyMove(TweenPosition tw)
	{
		Destroy(tw.gameObject);
	}

	public void UpdateItemList(List<IUpdateItem> items)
	{
		
	}

	private string addKey = " + ";
	private string sColor = "[00ff00]";
	private string sFight =	"[00ff00]战力 + ";
	private List<string> attributeLists;
}
