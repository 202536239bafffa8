/*
 * Every Duration seconds, sets Element active on odd ticks and inactive on even ones; after ticks
 * 0 through MaxTick, calls OnEnd and destroys itself.
 */
using UnityEngine;

public class TickShineRoot : MonoBehaviour {
	public TickShineElement Element{get;set;}
	public int MaxTick{get;set;}
	public float Duration{get;set;}
	private int tick = 0;
	private float time = 0;

	// Update is called once per frame
	void Update () {
		if(Element != null && Time.time > time + Duration){
			time = Time.time;
			Utils.SetActive(Element.gameObject,tick%2 == 1);
			if(tick++>= MaxTick){
				Element.OnEnd();
				Destroy(this.gameObject);
			}
		}
	}
}
