// Stand-in for NGUI's UISlider: holds a value between 0 and 1; a change, and its start, sends
// functionName(value) to eventReceiver.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";

	// the value a prefab starts with, as NGUI keeps it serialized
	[SerializeField] float mValue = 1f;

	void Start()
	{
		NGUITools.Send(eventReceiver, functionName, mValue);
	}

	public float sliderValue
	{
		get { return mValue; }
		set
		{
			value = Mathf.Clamp01(value);
			if (value == mValue) return;
			mValue = value;
			NGUITools.Send(eventReceiver, functionName, mValue);
		}
	}
}
