/*
 * Empty behaviour: its Start and Update hooks do nothing.
 */
using UnityEngine;

public class BattleCrossFightLogItemScript : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
