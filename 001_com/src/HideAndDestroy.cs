/*
 * Hides its object on first Start, then removes itself so it runs once.
 */
using UnityEngine;

public class HideAndDestroy : MonoBehaviour {
	void Start () {
		gameObject.SetActive (false);
		Destroy (gameObject.GetComponent<HideAndDestroy>());
	}
	void Update () {
	
	}
}
