// Stand-in for NGUI's UILabel: a widget holding a text; its size follows the text. A change of
// text sends FunctionName to EventReceiver when both are set (the game's addition to NGUI).
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	public UIFont font;
	public int lineWidth;
	public int maxLineCount;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = new Vector2(1f, 1f);

	public GameObject EventReceiver { get; set; }
	public string FunctionName { get; set; }

	[SerializeField] string mText = "";

	public string text
	{
		get { return mText; }
		set
		{
			value = value ?? "";
			if (value == mText) return;
			mText = value;
			NGUITools.Send(EventReceiver, FunctionName, null);
		}
	}

	/// <summary>
	/// Text size in units of the font size (the label's scale): a full-width character is 1 wide,
	/// any other 0.5; lines break at '\n' and at lineWidth pixels; colour codes take no room.
	/// </summary>
	public override Vector2 relativeSize
	{
		get
		{
			float limit = (lineWidth > 0 && transform.localScale.x > 0f) ? lineWidth / transform.localScale.x : 0f;
			float width = 0f, line = 0f;
			int lines = 1;
			string s = StripCodes(mText);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\n') { lines++; line = 0f; continue; }
				float w = c >= 0x2E80 ? 1f : 0.5f;
				if (limit > 0f && line > 0f && line + w > limit) { lines++; line = 0f; }
				line += w;
				if (line > width) width = line;
			}
			if (maxLineCount > 0 && lines > maxLineCount) lines = maxLineCount;
			return new Vector2(width, lines);
		}
	}

	/// <summary>Removes NGUI colour codes: [rrggbb] and [-].</summary>
	static string StripCodes(string s)
	{
		if (s.IndexOf('[') < 0) return s;
		StringBuilder sb = new StringBuilder(s.Length);
		for (int i = 0; i < s.Length; i++)
		{
			if (s[i] == '[')
			{
				if (i + 2 < s.Length && s[i + 1] == '-' && s[i + 2] == ']') { i += 2; continue; }
				if (i + 7 < s.Length && s[i + 7] == ']' && IsHex(s, i + 1, 6)) { i += 7; continue; }
			}
			sb.Append(s[i]);
		}
		return sb.ToString();
	}

	static bool IsHex(string s, int start, int count)
	{
		for (int i = start; i < start + count; i++)
			if (!System.Uri.IsHexDigit(s[i])) return false;
		return true;
	}
}
