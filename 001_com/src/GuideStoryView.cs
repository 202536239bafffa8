/*
 * Shows a story step with an optional image and a text box placed by the response's position code.
 * Text is revealed one character every duration seconds through InvokeRepeating, keeping bracketed
 * markup whole. The first OnNext completes the text. The next one either ends the step through the
 * base class or, when FinishOperationid is set, hides the text and reports the step while the view
 * stays up.
 */
using System;
using System.Text;
using com.think.manager.guide;
using UnityEngine;

public class GuideStoryView : GuideComponentView
{
	public UIAnchor anchorText;
	public UIAnchor anchorImage;

	public UILabel label;

	public UILabel labelTemp;

	public Transform offset;

	private bool mIsCenter;

	public UITexture texture;

	public float duration = 0.3f;

	private bool isShowAllWord;

	/// <summary>
	/// When false, Message shows the whole text at once.
	/// </summary>
	private bool isStepBy = true;

	private string message;

	/// <summary>
	/// chars, charIndex and sb hold typing progress and are reset by every setMessage call.
	/// </summary>
	private char[] chars;

	private int charIndex;

	private StringBuilder sb;

	public bool IsStepBy
	{
		set
		{
			isStepBy = value;
		}
	}

	public bool IsCenter
	{
		set
		{
			mIsCenter = value;
		}
	}

	protected override void InitGuide()
	{
		// An icon of 0 means no image.
		if (response.Icon != 0)
		{
			if ((bool)anchorImage)
			{
				Utils.SetActive(anchorImage.gameObject, true);
			}
			setImageId(response.Icon);
		}
		else if ((bool)anchorImage)
		{
			Utils.SetActive(anchorImage.gameObject, false);
		}
		if (response.Message != null)
		{
			Utils.SetActive(anchorText.gameObject, true);
			// IsCenter must already be set, since the default layout reads it.
			Pivot = response.Postion;
			Message = response.Message;
		}
		else if ((bool)anchorText)
		{
			Utils.SetActive(anchorText.gameObject, false);
		}
	}

	public byte Pivot
	{
		set
		{
			setPivot(value);
		}
	}

	private void setPivot(byte type)
	{
		UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
		UIAnchor.Side side = UIAnchor.Side.Center;
		// Position 1 and any unlisted value use the default layout: centered when mIsCenter,
		// otherwise left-pivoted and shifted left by half the text width so it still looks
		// centered. Cases 2 and 3 apply the same shift against the top or bottom side, with a 30
		// unit vertical offset.
		switch (type)
		{
		case 1:
		default:
			if (mIsCenter)
			{
				pivot = UIWidget.Pivot.Center;
				side = UIAnchor.Side.Center;
			}
			else
			{
				changePositionX();
				pivot = UIWidget.Pivot.TopLeft;
				side = UIAnchor.Side.Center;
			}
			break;
		case 2:
			setOffset(0f, -30f);
			changePositionX();
			pivot = UIWidget.Pivot.TopLeft;
			side = UIAnchor.Side.Top;
			break;
		case 3:
			setOffset(0f, 30f);
			changePositionX();
			pivot = UIWidget.Pivot.BottomLeft;
			side = UIAnchor.Side.Bottom;
			break;
		case 4:
			pivot = UIWidget.Pivot.Left;
			side = UIAnchor.Side.Left;
			break;
		case 5:
			pivot = UIWidget.Pivot.Right;
			side = UIAnchor.Side.Right;
			break;
		case 6:
			pivot = UIWidget.Pivot.TopLeft;
			side = UIAnchor.Side.TopLeft;
			break;
		case 7:
			pivot = UIWidget.Pivot.TopRight;
			side = UIAnchor.Side.TopRight;
			// Top-right text sits 30 units in and wraps at a lineWidth of 20.
			setOffset(-30f, 0f);
			label.lineWidth = 20;
			break;
		case 8:
			pivot = UIWidget.Pivot.BottomLeft;
			side = UIAnchor.Side.BottomLeft;
			break;
		case 9:
			pivot = UIWidget.Pivot.BottomRight;
			side = UIAnchor.Side.BottomRight;
			break;
		}
		label.pivot = pivot;
		anchorText.side = side;
	}

	private void setOffset(float x, float y)
	{
		// Only x and y are replaced; z is kept.
		Vector3 localPosition = offset.localPosition;
		localPosition.x = x;
		localPosition.y = y;
		offset.localPosition = localPosition;
	}

	/// <summary>
	/// Measures the full message on the helper label and hides it, then moves label left by half
	/// that width times label's x scale. Example: a bound 10 wide with x scale 24 moves it 120
	/// units left from its current spot.
	/// </summary>
	private void changePositionX()
	{
		labelTemp.text = response.Message;
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(labelTemp.transform);
		Utils.SetActive(labelTemp.gameObject, false);
		Vector3 localPosition = label.transform.localPosition;
		localPosition.x -= bounds.size.x * label.transform.localScale.x / 2f;
		label.transform.localPosition = localPosition;
	}

	public string Message
	{
		set
		{
			message = value;
			setMessage();
		}
	}

	private void setMessage()
	{
		if (!isStepBy)
		{
			label.text = message;
			isShowAllWord = true;
			return;
		}
		chars = message.ToCharArray();
		sb = new StringBuilder();
		charIndex = 0;
		isShowAllWord = false;
		appendChar();
		// The first character shows at once, the rest every duration seconds (0.3 by default).
		InvokeRepeating("appendChar", duration, duration);
	}

	private void appendChar()
	{
		if (charIndex < chars.Length)
		{
			char c = chars[charIndex];
			sb.Append(c);
			// A '[' pulls in everything through the next ']' in one tick, so markup never appears
			// half typed. For "[ab]Hi" at 0, ']' is at 3, so chars 1 to 3 are added and charIndex
			// becomes 3 then 4; the next tick adds 'H'. With no ']', IndexOf gives -1, num is 0,
			// and only '[' is added.
			if (c == '[')
			{
				int num = message.IndexOf(']', charIndex) + 1;
				for (int i = charIndex + 1; i < num; i++)
				{
					sb.Append(chars[i]);
				}
				charIndex = Math.Max(num - 1, charIndex);
			}
			else if (c == '\\' && chars.Length > charIndex + 1 && chars[charIndex + 1] == 'n')
			{
				// A backslash followed by 'n' is added together with the 'n', so that pair shows
				// in one step.
				sb.Append(chars[charIndex + 1]);
				charIndex++;
			}
			label.text = sb.ToString();
			charIndex++;
		}
		else
		{
			// Stops the repeat once every character has been shown.
			isShowAllWord = true;
			CancelInvoke("appendChar");
		}
	}

	private void setImageId(int imageId)
	{
		if (!(texture == null))
		{
			Texture texture = Utils.LoadTextureAsResource("guide/" + imageId);
			Material material = new Material(Shader.Find("Unlit/Transparent"));
			material.mainTexture = texture;
			this.texture.material = material;
			// Textures 1024 pixels wide are scaled to 1280 by 800; any other width gets 770 by
			// 540.
			if (texture.width == 1024)
			{
				this.texture.transform.localScale = new Vector3(1280f, 800f, 1f);
			}
			else
			{
				this.texture.transform.localScale = new Vector3(770f, 540f, 1f);
			}
		}
	}

	protected override void OnNext()
	{
		// A tap while typing finishes the text instead of advancing. With a nonzero
		// FinishOperationid the view stays, and the scene script destroys it when the step with
		// that Id finishes.
		if (isShowAllWord)
		{
			if (response.FinishOperationid == 0)
			{
				base.OnNext();
				return;
			}
			Utils.SetActive(anchorText.gameObject, false);
			GuideManager.instance.handleGuide(response);
		}
		else
		{
			CancelInvoke("appendChar");
			label.text = message;
			isShowAllWord = true;
		}
	}
}
