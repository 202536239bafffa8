/*
 * Conscription screen. On start it sends a type-0 conscript request and subscribes to force and
 * max-force updates, and it unsubscribes again on disable. Each update stores only the changed
 * value but rewrites the label from both cached numbers, so a value not yet received shows as 0.
 * OnFunction sends the type-2 request. An assigned response updates the description only when its
 * food text field is flagged as set.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache;
using com.think.io;
using com.think.data.cache.player;

public class CollectSoliderViewScript : SceneViewer, PlayerPropertyUpdater
{
	public UILabel labelDesc;
	
	public UILabel labelForce;
	
	private int force;
	
	private int maxForce;
	
	public ConscriptResponse Response {
		set {
			if (value.__isset.need_food_str) {
				this.labelDesc.text = value.Need_food_str;
			}
		}
	}

	
	#region Override methods
	
	/// <summary>
	/// 加载成功后调用的函数
	/// </summary>
	protected override void _OnStart ()
	{ 
		base._OnStart ();
		RequestWrapper request;
		RequestFactory.GetConscriptRequest(out request, 0);
		QueueCache.instance.sendRequest(request);
		PlayerManager.instance.Regist(Property.forces, this, true);
		PlayerManager.instance.Regist(Property.maxForces, this, true);
	}
	
	protected override void _OnDisable()
	{
		PlayerManager.instance.Unregist(Property.forces, this);
		PlayerManager.instance.Unregist(Property.maxForces, this);
		base._OnDisable();
	}
	
	#endregion
	
	#region Method handler
	
	private void OnFunction()
	{
		RequestWrapper request;
		RequestFactory.GetConscriptRequest(out request, 2);
		QueueCache.instance.sendRequest(request);
	}
	
	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.forces) {
			force = Convert.ToInt32 (value);
		} else if (p == Property.maxForces) {
			maxForce = Convert.ToInt32 (value);
		}
		labelForce.text = "兵力:" + Utils.dataConversion (force) + "/" + Utils.dataConversion (maxForce);
	}
	
	#endregion
}
