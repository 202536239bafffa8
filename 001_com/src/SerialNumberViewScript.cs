/*
 * Sends the entered activation code when the label has text, and closes the view whether or not a
 * request was sent.
 */
using UnityEngine;

public class SerialNumberViewScript : SceneViewer
{
	
	public UILabel labelSerialNumber;

	void  OnAccept ()
	{
		if (!string.IsNullOrEmpty(labelSerialNumber.text))
		{
			RequestFactory.sendActivationCodesRequest(0,labelSerialNumber.text);
		}

		OnBack();
	}
}
