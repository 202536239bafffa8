using System;
using UnityEngine;

public class UIButtonEventScript : MonoBehaviour
{
	public bool isCanChangeBackgroundByState = true;

	public bool isLockSelf = true;

	/// <summary>
	/// Two sprite-name pairs: setState shows index 0 when the button is on and index 1 when it is
	/// off.
	/// </summary>
	private string[] spriteBackgroundName1 = new string[]
	{
		"10090",
		"10100"
	};

	private string[] spriteBackgroundName2 = new string[]
	{
		"10288",
		"10296"
	};

	public GameObject receiver;

	public string functionName;

	public int keyEvent;

	private iGuideNotify funcNotify;

	public UISprite spriteBackground;

	public UILabel labelButtonName;

	public float lockDuration = 0.5f;

	private string[] spriteBackgroundName;

	/// <summary>
	/// Set by OnDrag so that releasing after a drag does not count as a click; OnPress clears it
	/// again on that release.
	/// </summary>
	private bool isDragging;

	public iGuideNotify Notify
	{
		get
		{
			return this.funcNotify;
		}
		set
		{
			this.funcNotify = value;
		}
	}

	private void Awake()
	{
		if (this.spriteBackground == null)
		{
			// With no background assigned, take the first child sprite, but only if it is in the
			// "UI3" atlas and uses one of the four known names.
			UISprite componentInChildren = base.gameObject.GetComponentInChildren<UISprite>();
			if (componentInChildren && componentInChildren.atlas.name == "UI3" && (componentInChildren.spriteName == this.spriteBackgroundName2[0] || componentInChildren.spriteName == this.spriteBackgroundName2[1] || componentInChildren.spriteName == this.spriteBackgroundName1[0] || componentInChildren.spriteName == this.spriteBackgroundName1[1]))
			{
				this.spriteBackground = componentInChildren;
			}
		}
		if (this.funcNotify == null)
		{
			this.funcNotify = base.GetComponent<FunctionNotify>();
		}
		if (this.spriteBackground != null)
		{
			this.spriteBackgroundName = this.spriteBackgroundName1;
			// Pick the pair that holds the current sprite name, so on/off swaps stay within the
			// same look; the first pair is the default.
			if (this.spriteBackground.spriteName.Equals(this.spriteBackgroundName2[0]) || this.spriteBackground.spriteName.Equals(this.spriteBackgroundName2[1]))
			{
				this.spriteBackgroundName = this.spriteBackgroundName2;
			}
		}
	}

	private void Start()
	{
	}

	public void setEnable(bool value)
	{
		base.enabled = value;
	}

	public void setState(bool value)
	{
		if (this.isCanChangeBackgroundByState)
		{
			if (this.spriteBackground)
			{
				// Position and scale are saved before the sprite swap and put back after it, so
				// the background keeps its placement.
				Vector3 localPosition = this.spriteBackground.transform.localPosition;
				Vector3 localScale = this.spriteBackground.transform.localScale;
				this.spriteBackground.spriteName = ((!value) ? this.spriteBackgroundName[1] : this.spriteBackgroundName[0]);
				this.spriteBackground.transform.localScale = localScale;
				this.spriteBackground.transform.localPosition = localPosition;
			}
			if (this.labelButtonName)
			{
				this.labelButtonName.color = ((!value) ? Color_.GetColor(158, 158, 158) : Color_.GetColor(0xFF, 0xFA, 0x8E));
			}
		}
	}

	private void lockEnable()
	{
		// Disabling blocks repeat clicks: notifyMessage sends nothing while enabled is false, and
		// unlock turns it back on after lockDuration seconds.
		base.enabled = false;
		base.Invoke("unlock", this.lockDuration);
	}

	private void unlock()
	{
		base.enabled = true;
	}

	private void OnDrag(Vector2 delta)
	{
		this.isDragging = true;
	}

	private void OnPress(bool isPressed)
	{
		// Only a release fires the message, and only when no drag happened since the press.
		if (!isPressed)
		{
			if (!this.isDragging)
			{
				this.notifyMessage();
			}
			else
			{
				this.isDragging = false;
			}
		}
	}

	private void notifyMessage()
	{
		if (this.receiver == null)
		{
			this.receiver = base.gameObject;
		}
		// This check matters because disabling a component does not stop it from receiving
		// OnPress.
		if (base.enabled && this.receiver != null && this.functionName != null)
		{
			if (this.isLockSelf)
			{
				this.lockEnable();
			}
			// A keyEvent of 0 sends the message with no argument; any other value is passed as the
			// argument.
			if (this.keyEvent == 0)
			{
				this.receiver.SendMessage(this.functionName, SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				this.receiver.SendMessage(this.functionName, this.keyEvent, SendMessageOptions.DontRequireReceiver);
			}
			if (this.funcNotify != null)
			{
				this.funcNotify.CallbackNotify();
			}
		}
	}
}
