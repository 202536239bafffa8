/*
 * Holds only an empty Start and Update, so attaching it adds no behaviour.
 */
using UnityEngine;

public class CSFightResultItem : MonoBehaviour 
{
	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
}
