/*
 * After OnShine, the target steps speed units along x from zero, left or right, every duration
 * seconds. After count ticks it snaps back to the origin, stops, and sends OnUpdateOffset to
 * receiver without requiring a handler. With the defaults (0.1 s, 10, 10) it moves nine steps to
 * ±90 in about one second.
 */
using UnityEngine;

public class OffsetMoveScript : MonoBehaviour {

	public GameObject target;
	public GameObject receiver;
	public float duration = 0.1f;
	public int count = 10;
	public int speed = 10;
	private int move;
	private bool left;
	private float last = 0;
	private bool startFlag;
	private int _count;

	void Start ()
	{
		if (target == null)
		{
			target = gameObject;
		}
	}

	void Update() {
	    if (startFlag && Time.time >= last + duration) 
	    {
	      	 last = Time.time;
		     _count ++;
		     if (_count >= count) 
		     {
		        target.transform.localPosition = new Vector3(0,0,0);
		       	startFlag = false;
		        receiver.SendMessage("OnUpdateOffset", SendMessageOptions.DontRequireReceiver);
		    }else
		    {
		        if (left)
		        {
		      	  move -= speed;
		        }else{
		      	  move += speed;
		        }
			    target.transform.localPosition = new Vector3(move, 0, 0) ;
		    }
	    }
	}

	public void OnShine(bool left)
	{
		_count = 0;
		move = 0;
		this.left = left;
		startFlag = true;
	}
}
