/*
 * Shows a queue of reward chests and the hint lines that come back for them. The first Response
 * makes a DungeonAwardBoxScript chest at once, and each later one waits in boxList. SetViewTips
 * queues hint lists and starts a repeating AddBoxTips, which shows one hint per tick. When a list
 * runs out, AddBoxTips sends DelBox for that award. Once no lists are left, it moves on to the
 * next queued chest, or closes the view through BackGame.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.io;
using com.think.messages;

public class DungeonBoxScript : SceneViewer
{
	public GameObject mPrfabs;
	
	public GameObject mParnt;
	
	/// <summary>
	/// The chest now on screen. It is null before the first Response and after BackGame.
	/// </summary>
	private DungeonAwardBoxScript dabs;
	
	public GameObject EventReceiver{get;set;}
	
	public GameObject mParntTips;
	
	public GameObject mTipLabel;
	
	private List<GameObject> tips = new List<GameObject>();
	
	private bool BoxEnd;
	
	/// <summary>
	/// Chests that arrived while another was showing, handled first in, first out.
	/// </summary>
	private List<AwardBoxRensponse> boxList;

	public AwardBoxRensponse Response
	{
		set{
			if(dabs == null)
			{
				dabs = Utils.getInst(mParnt,(GameObject)mPrfabs).GetComponentInChildren<DungeonAwardBoxScript>();
				dabs.Response = value;
				dabs.State = 1;
			}else
			{
				if(boxList == null)
				{
					boxList = new List<AwardBoxRensponse>();
				}
				boxList.Add(value);
			}
		}
	}
	
	private List<UIHintListResponse> listHit;
	protected override void SetViewTips(UIHintListResponse response)
	{
		if(listHit == null)
		{
			listHit = new List<UIHintListResponse>();
		}
		listHit.Add(response);
		// Starts ticking AddBoxTips after 0.3 s and then every 0.7 s. For example, a list of 3
		// hints shows them at 0.3, 1.0 and 1.7 s. At 1.7 s the list empties and DelBox is sent,
		// and at 2.4 s nothing is left, so the repeat stops.
		InvokeRepeating("AddBoxTips",0.3f,0.7f);
		Invoke("HasGet",0.5f);
		// A hint list for the chest now showing locks it against further sends.
		if(dabs != null && dabs.Response.Award_id == response.Award_id)
		{
			dabs.LockSend = true;
		}
	}
	
	private void HasGet()
	{
		if(dabs != null)
		{
			dabs.HasGet();
		}
	}
	
	private void AddBoxTipsAsResponse(UIHintResponse hitResponse)
	{
		GameObject obj = Utils.getInst(mParntTips,(GameObject)mTipLabel);
		NGUITools.SetActive(obj,true);
		if(hitResponse.WarningContent != null)
		{
			obj.GetComponentInChildren<UILabel>().text = hitResponse.WarningContent;
		}
		if(hitResponse.Icon != null)
		{
			obj.GetComponentInChildren<UISprite>().spriteName = hitResponse.Icon;
		}
		tips.Add(obj);
	}
	

	/// <summary>
	/// Each tick shows at most one hint from the front list, and then drops that list once it is
	/// empty.
	/// </summary>
	private void AddBoxTips()
	{
		if(listHit.Count > 0 )
		{
			if(listHit[0].UiHintList.Count > 0)
			{
				AddBoxTipsAsResponse(listHit[0].UiHintList[0]);
				listHit[0].UiHintList.RemoveAt(0);
			}
			if(listHit[0].UiHintList.Count == 0)
			{
				EventReceiver.SendMessage("DelBox",listHit[0].Award_id,SendMessageOptions.DontRequireReceiver);
				listHit.RemoveAt(0);
			}
		}else if(listHit.Count == 0)
		{
			CancelInvoke ("AddBoxTips");
			// Replaces the current chest with the next queued response and starts its tween
			// through State 1.
			if(boxList != null && boxList.Count > 0)
			{
				if(dabs != null)
				{
					GameObject.Destroy(dabs.gameObject);
					dabs = null;
				}
				dabs = Utils.getInst(mParnt,(GameObject)mPrfabs).GetComponentInChildren<DungeonAwardBoxScript>();
				dabs.Response = boxList[0];
				dabs.State = 1;
				boxList.RemoveAt(0);
			}else{
				// No chests are left, so the view closes after 1.5 s.
				Invoke ("BackGame", 1.5f);
				BoxEnd = true;
			}
		}
	}
	
	private void BackGame()
	{
		EventReceiver.SendMessage("EndBox",SendMessageOptions.DontRequireReceiver);
		// Clearing dabs first lets OnBack pass its lock check, so base.OnBack always runs from
		// here.
		dabs = null;
		OnBack();
	}
	
	public override void OnBack ()
	{
		// Leaving is blocked while the current chest has LockSend set.
		if(dabs == null ||  (dabs != null && !dabs.LockSend))
		{
			base.OnBack ();
		}
	}
}
