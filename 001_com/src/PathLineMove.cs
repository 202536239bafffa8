/*
 * Declares MoveStart and MoveEnd handlers that do nothing when called.
 */
using UnityEngine;

public class PathLineMove : MonoBehaviour {
	private void MoveStart()
	{
		
	}
	
	private void MoveEnd()
	{
		
	}
}
