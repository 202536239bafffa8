using UnityEngine;

/// <summary>
/// Empty behaviour with no effect.
/// </summary>
public class TranslateViewScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
