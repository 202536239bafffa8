/*
 * Base class for dialog views. Assigning DialogItem stores it and then calls the overridable Init
 * hook. addMoveUpAlpha needs ParentViewer to be set first. It adds, at most once each, a
 * 0.3-second fade from 1 to 0 on ParentViewer and a 0.3-second slide 150 units up on this object.
 * When the fade finishes it calls OnClose, which destroys both tweens and sends OnBack to
 * ParentViewer.
 */
using UnityEngine;
using com.think.manager.message;
using com.think.messages;
using com.think.data.prefab;
using com.think.manager.dialog;

public abstract class AbstractDialogView : MonoBehaviour {

	protected DialogItem dialogItem;
	public GameObject ParentViewer{
		get;
		set;
	}
	
	public DialogType DialogType{
		get;
		set;
	}
	
	public DialogItem DialogItem{
		set{
			dialogItem = value;
			Init();
		}
		get{
			return dialogItem;
		}
	}
	
	protected virtual void Init()
	{
		
	}
	
	protected void addMoveUpAlpha()
	{
		TweenAlpha ta = ParentViewer.GetComponent<TweenAlpha>();
		if(ta == null)
		{
			ta = ParentViewer.AddComponent<TweenAlpha>();
			ta.from = 1;
			ta.to = 0;
			ta.duration = 0.3f;
			ta.eventReceiver = gameObject;
			ta.callWhenFinished = "OnClose";
		}
	
		TweenPosition tp = gameObject.GetComponent<TweenPosition>();
		if(tp == null)
		{
			tp = gameObject.AddComponent<TweenPosition>();
			tp.from = Vector3.zero;
			tp.to = new Vector3(0,150,0);
			tp.duration = 0.3f;
		}
	}
	protected virtual void OnClose()
	{
		TweenAlpha ta = ParentViewer.gameObject.GetComponent<TweenAlpha>();
		GameObject.DestroyImmediate(ta);
		
		TweenPosition tp = gameObject.GetComponent<TweenPosition>();
		GameObject.DestroyImmediate(tp);
		
		ParentViewer.SendMessage("OnBack",SendMessageOptions.DontRequireReceiver);
	}
}
