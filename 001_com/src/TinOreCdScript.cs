/*
 * Counts a duration down in steps of about one second inside FixedUpdate: setting Duration resets
 * the reference time, and once more than interval has passed, the elapsed time is subtracted until
 * the value is no longer positive.
 */
using UnityEngine;

public class TinOreCdScript : MonoBehaviour {
    private float last ;
    private float duration;
    private float time;    
	private float interval = 1f;
    
    /// <summary>
    /// 采集时间  单位（秒）
    /// </summary>
	public float Duration {
		get {
            return duration;
        }
		set {
            duration = value;
            last = Time.time;
		}
	}    

    void FixedUpdate()
    {
        if (Time.time > last + interval)
        {
            if (duration > 0)
            {
                duration -= (Time.time - last);
                last = Time.time;
            }
        }
    }
}
