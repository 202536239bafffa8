/*
 * Runs every registered ISecondUpdate from a single InvokeRepeating timer that fires every
 * timeInterval seconds. The timer starts with the first registration and is cancelled when the
 * last updater leaves. Start registers CDTimeManager.instance.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.cd;

public class SecondUpdater : MonoBehaviour {

	private bool isRunning = false;
	public float timeInterval = 1f;

	private List<ISecondUpdate> updaters = new List<ISecondUpdate>();
	public void Regist(ISecondUpdate updater){
		// A duplicate registration is ignored.
		if(updaters.Contains(updater))
			return;
		else{
			updaters.Add(updater);
			if(isRunning == false){
				isRunning = true;
				InvokeRepeating("OnUpdate",0, timeInterval);
			}

		}
	}

	public void Unregist(ISecondUpdate updater){
		updaters.Remove(updater);
		if(updaters.Count == 0){
			CancelInvoke("OnUpdate");
			isRunning = false;
		}
	}

	private void Start(){
		Regist(CDTimeManager.instance);
	}

	private void OnUpdate(){
		foreach(ISecondUpdate each in updaters){
			each.OnUpdate();
		}
	}
}
