/*
 * Setting a positive Duration closes this view after that many seconds; zero or less schedules
 * nothing.
 */
using UnityEngine;
using com.think.data.switchScene;

public class BlackView : SceneViewer {
    
	private float duration = 0.5f;
	public float Duration
	{
		set
		{
			this.duration = value;
			if (duration > 0) { this.Invoke("OnBack", duration); }
		}
	}
	
    
}
