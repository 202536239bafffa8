/*
 * Runs one reward chest through three states kept in a byte: 0 idle, 1 flying in, and 2 open and
 * clickable. Setting State to 1 starts a tween from the chest's current spot. OnBaoXiang moves it
 * to state 2, shows the chest and glow objects, and creates the enter effect once. In state 2,
 * OnPressBox sends the queued request and the type-6 dungeon request, unless LockSend is set.
 */
using UnityEngine;
using com.think.io;
using com.think.messages;
using com.think.data.prefab;

public class DungeonAwardBoxScript : MonoBehaviour
{
	/// <summary>
	/// UI and tween references set in the inspector.
	/// </summary>
	public UISprite spriteBox;
	public TweenPosition tweenPosition;
	public TweenScale tweenScale;
	public NormalLevelView normalScript;
	
	/// <summary>
	/// 0 is idle, 1 is set through State, and 2 is set by OnBaoXiang. OnPressBox acts only in
	/// states 0 and 2.
	/// </summary>
	private byte state;
	
	public GameObject bBox;
	public GameObject objBoxlight,objBoxlight2,objBoxlight3;
	public ActiveTweenGroup tweenGroup;
	
	public Transform tranEnter;
	
	/// <summary>
	/// Set by DungeonBoxScript once a hint list arrives for this box's Award_id. While true,
	/// presses send nothing, and DungeonBoxScript.OnBack does not leave.
	/// </summary>
	public bool LockSend{get;set;}


	/// <summary>
	/// The setter only reacts to the value 1. Any other value is stored and nothing else changes.
	/// </summary>
	public byte State {
		set {
						state = value;
						if (state == 1) {
								spriteBox.spriteName = "box_2";
								
								// The tween starts where the chest stands now.
								tweenPosition.from = gameObject.transform.localPosition;
								// A new GameObject starts at the world origin, and parenting it
								// keeps that world position. Its localPosition is therefore the
								// world origin in the parent's space, and that becomes the tween
								// target with z cleared.
								GameObject tempObj = new GameObject();
								tempObj.transform.parent = gameObject.transform.parent;
								Vector3 tempPost = tempObj.transform.localPosition;
								tweenPosition.to = new Vector3(tempPost.x,tempPost.y,0f);
								Destroy(tempObj);
								
								tweenPosition.enabled = true;
								tweenScale.enabled = true;
								// Moves the chest to a fixed depth of -110. The tween's own from
								// value still sets where the motion begins.
								gameObject.transform.localPosition = new Vector3(0f,0f,-110f);
								}

				}
	}
	
	/// <summary>
	/// Turns on the second and third glow objects, which DungeonBoxScript does 0.5 s after hints
	/// arrive.
	/// </summary>
	public void HasGet()
	{
		Utils.SetActive(objBoxlight2,true);
		Utils.SetActive(objBoxlight3,true);
	}
	
	public AwardBoxRensponse Response
	{
		get;set;
	}
	
	/// <summary>
	/// In state 1 a press does nothing. In state 0 it only opens the boss reward panel when the
	/// response says a box exists.
	/// </summary>
	private void OnPressBox()
	{
		if(state == 2)
		{
			if(!LockSend)
			{
				if(bBox.collider != null)
				{
					// Turning the collider off stops a second press from sending the request
					// again.
					bBox.collider.enabled = false;
				}
				if(SendRequent != null)
				{
					QueueCache.instance.sendRequest(SendRequent);
				}
				if(Response != null)
				{
					// Request type 6 is sent with the dungeon, map and award ids of this box's
					// response.
					RequestFactory.SendDungeonRequest((byte)6,Response.DungeonId,0,Response.DungeonMapID,false,
					                                  Response.Award_id,true);
				}

			}
		}else
		{
			if(state == 0 && Response.IsHasBox)
			{
				if(normalScript != null)
				{
					normalScript.AddWrawdBossPanel();
				}
			}
		}
	}
	
	/// <summary>
	/// Enters the clickable state 2. The enter effect is made only on the first call, because
	/// objEnter is checked for null.
	/// </summary>
	private void OnBaoXiang()
	{
		state = 2;
		Utils.SetActive(bBox,true);
		Utils.SetActive(objBoxlight,true);
		if(objEnter == null)
		{
			objEnter = Utils.getInst(tranEnter.gameObject,PrefabComponentManager.instance.GetPrefabComponent(Param.REWARD_BOX_ENTER));
		}
	}
	
	public RequestWrapper SendRequent
	{
		get;set;
	}
	
	/// <summary>
	/// Holds the enter effect made by OnBaoXiang, so it is not made twice.
	/// </summary>
	private GameObject objEnter;
}
