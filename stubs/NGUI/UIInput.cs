// Stand-in for NGUI's UIInput: an edit field holding its text (cut at maxChars), shown on its
// label when it has one (as in NGUI, the first label on it or below it where none is set).
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars;

	string mText = "";

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
			if (label == null) label = GetComponentInChildren<UILabel>();
			if (label != null) label.text = mText;
		}
	}
}
