/*
 * Writes assigned talk text straight into a label.
 */
using UnityEngine;

public class GeneralTalk : MonoBehaviour {
	public UILabel labelTalk;
	
	public string TalkInfo {
		set { labelTalk.text = value; }
	}
}
