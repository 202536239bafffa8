// Stand-in for NGUI's UIDragPanelContents: marks an object whose drags scroll draggablePanel.
// Drags are not delivered here; a click on it runs the CallbackNotify of Notify (the game's
// FunctionNotify, a guide step waiting for this object).
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
	public MonoBehaviour Notify;

	void OnClick()
	{
		if (enabled) NGUITools.CallbackNotify(Notify);
	}
}
