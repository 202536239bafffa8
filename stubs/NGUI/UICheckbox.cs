// Stand-in for NGUI's UICheckbox: a checked state that a click flips. Checkboxes sharing a
// radioButtonRoot form a radio group: checking one unchecks the others, and a click does not
// uncheck the checked one. A change sends functionName(bool) to eventReceiver (its own object
// when none is set). A click first runs the CallbackNotify of Notify (the game's addition).
// As in NGUI, a state set before the checkbox's Start is kept and sent at its Start (unless set without notifying).
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public UISprite checkSprite;
	public Transform radioButtonRoot;
	public bool optionCanBeNone;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	/// <summary>The game's FunctionNotify for this checkbox, if any.</summary>
	public MonoBehaviour Notify;

	bool mChecked;
	bool mStarted;
	bool mNotifyAtStart;

	public bool isChecked
	{
		get { return mChecked; }
		set { Set(value, true); }
	}

	void Start()
	{
		mStarted = true;
		if (mChecked)
		{
			mChecked = false;
			Set(true, mNotifyAtStart);
		}
	}

	void OnClick()
	{
		if (!enabled) return;
		NGUITools.CallbackNotify(Notify);
		if (mChecked && radioButtonRoot != null && !optionCanBeNone) return;
		Set(!mChecked, true);
	}

	/// <summary>Sets the state; notify false changes it without sending the message.</summary>
	public void Set(bool state, bool notify)
	{
		if (state == mChecked) return;
		mChecked = state;
		if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
		if (!mStarted) { mNotifyAtStart = notify; return; }

		if (state && radioButtonRoot != null)
		{
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false, notify);
		}

		if (notify) NGUITools.Send(eventReceiver != null ? eventReceiver : gameObject, functionName, mChecked);
	}
}
