/*
 * Shows a message with up to two buttons, each bound to a game event id, and hides any button
 * whose id is GameEvent.Event_NONE. Pressing a button sends OnEventBack with its id to eventParent
 * and closes the view, so SetView must be called first.
 */
using System;
using UnityEngine;
public class WeiPaiTipsScript : SceneViewer
{
    public UILabel labelInfo;
    private GameObject eventParent;
    public GameObject buttonLeft;
    public GameObject buttonRight;
    private string functionName_Ok;
    private string functionName_left;
    private Int32 eventLeft;
    private Int32 eventRight;
	public void SetView(String info,Int32 eventLeft,Int32 eventRight,GameObject eventParent)
	{
		labelInfo.text = info;
		this.eventRight = eventRight;
		this.eventLeft = eventLeft;
		this.eventParent = eventParent;
		NGUITools.SetActive(buttonLeft, eventLeft != GameEvent.Event_NONE);
		NGUITools.SetActive(buttonRight, eventRight != GameEvent.Event_NONE);
	}
    private void OnOk()
    {
        // The OK button reports the left event, and cancel reports the right one.
        eventParent.SendMessage("OnEventBack", eventLeft, SendMessageOptions.DontRequireReceiver);
        OnBack();
    }
    private void OnCancel()
    {
        eventParent.SendMessage("OnEventBack", eventRight, SendMessageOptions.DontRequireReceiver);
        OnBack();
    }
}
