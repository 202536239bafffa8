/*
 * MonoBehaviour whose Start and Update are empty, so it adds no behavior.
 */
using UnityEngine;

public class JinJieUp : MonoBehaviour {

	void Start () {
	
	}

	void Update () {

	}
}
