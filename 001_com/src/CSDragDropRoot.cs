/*
 * Exposes, through a static field, the transform of whichever instance most recently ran Awake.
 */
using UnityEngine;

public class CSDragDropRoot : MonoBehaviour {

	public static Transform root;
	
	void Awake()
	{
		root = this.transform;
	}
}
