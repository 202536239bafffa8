// Stand-in for NGUI's UIButtonMessage: on a click, sends functionName to target (its own object
// when none is set), with the clicked object as argument when the method takes one.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick()
	{
		if (enabled && trigger == Trigger.OnClick) Send();
	}

	void Send()
	{
		NGUITools.Send(target != null ? target : gameObject, functionName, gameObject);
	}
}
