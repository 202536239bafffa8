/*
 * Starts the iTweenGroup on the same object once at Start, or every duration seconds, after
 * passing it the event receiver and callback name.
 */
using UnityEngine;

[RequireComponent(typeof(iTweenGroup))]
public class ActiveTweenGroup : MonoBehaviour 
{
	public iTweenGroup tg;
	public GameObject eventReceiver;
	public string functionName;
	public float duration;

	void Start () 
	{
		if(this.enabled)
		{
			if(duration == 0)
			{
				OnStart();
			}
			else
			{
				// No initial delay, so a nonzero duration is only the repeat period.
				InvokeRepeating("OnStart", 0, duration);
			}
		}	
	}
	
	public void OnStart () 
	{
		if(tg == null)
		{
			tg = this.gameObject.GetComponent<iTweenGroup>();
		}
		if(tg)
		{
			tg.Receiver = eventReceiver;
			tg.functionName = functionName;
			tg.OnStart();
		}
	}
	
	public void OnStop()
	{
		if(tg == null)
		{
			tg = this.gameObject.GetComponent<iTweenGroup>();
		}
		if(tg)
		{
			tg.OnStop(true);
		}
	}
}
