/*
 * Shows one treasury log line; setting Text writes it to labelText.
 */
using UnityEngine;

public class GuoKuLogView : MonoBehaviour
{
	public UILabel labelText;

	public string Text
	{
		set
		{
			labelText.text = value;
		}
	}
}
