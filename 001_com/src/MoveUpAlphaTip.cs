/*
 * The Msg setter writes straight into label, so label must be assigned before Msg is set.
 */
using UnityEngine;

public class MoveUpAlphaTip : MonoBehaviour {

	public string Msg { 
		set{
			label.text = value;
		}
	}

	public UILabel label;
}
