/*
 * Blinks this object after its widget updates: OnWidgetUpdate skips one call while isSkipOnce is
 * set, then OnShine runs the OnUpdate hook and adds a TickShineRoot under the parent, which
 * toggles this object and finally calls OnEnd.
 */
using UnityEngine;

public class TickShineElement : MonoBehaviour,IWidgetUpdater{
	public GameObject target;
	protected UIWidget widget;
	public int maxTick = 8;
	public bool isSkipOnce = true;
	public float duration = 0.1f;

	// Use this for initialization
	private void Start(){
		if(target == null){
			target = gameObject;
		}
		widget = target.GetComponent<UIWidget>();
		OnStart();

	}
	public void OnWidgetUpdate(UIWidget widget){
		if(isSkipOnce){
			isSkipOnce = false;
			return;
		}
		OnShine();
	}
	public void OnShine(){
		Transform parent = this.transform.parent;
		// Without a parent, nothing is spawned and OnUpdate does not run.
		if(parent != null){
			OnUpdate();
			GameObject go = new GameObject("__TSR");
			go.transform.parent = parent;
			TickShineRoot tsr = go.AddComponent<TickShineRoot>();
			tsr.MaxTick = maxTick;
			tsr.Duration = duration;
			tsr.Element = this;
		}
	}
	protected virtual void OnStart(){
	}
	protected virtual void OnUpdate(){
	}
	public virtual void OnEnd(){
		Utils.SetActive(this.gameObject, true);
	}
}
