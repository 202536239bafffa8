using UnityEngine;

/// <summary>
/// Empty screen class with no behaviour of its own.
/// </summary>
public class GeneralAdvancedViewScript : SceneViewer {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
