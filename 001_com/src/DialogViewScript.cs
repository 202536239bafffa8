/*
 * Shows a confirm/cancel dialog for a DialogItem. Apply first sends a server request or does a
 * local action chosen by requestType. It then calls the item's apply callback on eventReceiver.
 * Cancel calls only the cancel callback. Both buttons finish with addMoveUpAlpha.
 */
using System;
using UnityEngine;
using com.think.io;

public class DialogViewScript : AbstractDialogView
{
    public UILabel labelDesc;
    public UILabel labelApply;
    public UILabel labelCancel;
    public UICheckbox checkbox;

    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        if (checkbox != null && dialogItem.isChecked)
        {
            checkbox.isChecked = false;
        }
    }

    private void OnCanel()
    {
        // The callback runs only when both a receiver and a method name are set.
        // DontRequireReceiver keeps a missing method from raising an error.
        if (dialogItem.eventReceiver != null && !String.IsNullOrEmpty(dialogItem.cancelFunctionName))
        {
            dialogItem.eventReceiver.SendMessage(dialogItem.cancelFunctionName, SendMessageOptions.DontRequireReceiver);
        }
        addMoveUpAlpha();
    }

    private void OnApply()
    {
        bool isChecked = false;
        // Without a checkbox, the selection is passed on as false.
        if (checkbox != null)
        {
            isChecked = checkbox.isChecked;
        }

        // Types 1 and 2 queue a confirmation carrying the checkbox state. Type 3 treats uid as a
        // scene id. Type 4 sends a fight inquiry for uid. Type 5 sends a confirmation with false
        // and uid. Any other type sends nothing.
        if (dialogItem.requestType == 1 || dialogItem.requestType == 2)
        {
            RequestWrapper wrapper;
            RequestFactory.GetConfirmmationRequest(out wrapper, dialogItem.confirmType, isChecked);
            QueueCache.instance.sendRequest(wrapper);
        }
        else if (dialogItem.requestType == 3)
        {
            int sceneId = dialogItem.uid;
            SceneManager.Instance.loadScene(sceneId);
        }
        else if (dialogItem.requestType == 4)
        {
            RequestFactory.sendInquiresFightRequest(dialogItem.uid, 0);
        }
        else if (dialogItem.requestType == 5)
        {
            RequestFactory.sendConfirmmationRequest(dialogItem.confirmType, false, dialogItem.uid);
        }
		else if (dialogItem.requestType==254)
		{
			String content = dialogItem.content;
			int index = content.IndexOf("http://");
			if (index >= 0)
			{
				string url = content.Substring(index);
				Application.OpenURL(url);
			}
		}

        if (dialogItem.eventReceiver != null && !String.IsNullOrEmpty(dialogItem.applyFunctionName))
        {
            // Exactly one argument form is used. It is the checkbox state when CallbackSelection
            // is set, otherwise eventValue when it is non-null, otherwise no argument.
            if (dialogItem.CallbackSelection)
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, isChecked, SendMessageOptions.DontRequireReceiver);
            }
            else if (dialogItem.eventValue != null)
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, dialogItem.eventValue, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, SendMessageOptions.DontRequireReceiver);
            }
        }
        addMoveUpAlpha();
    }
}
