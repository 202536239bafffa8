/*
 * Tab button that behaves like a radio button among the items sharing its radioButtonRoot. When
 * checked, it enlarges its label and colours it yellow. It also swaps its background and sends
 * EventFunctionName with Index to EventReceiver.
 */
using System;
using UnityEngine;

public class NavipaneItem : MonoBehaviour
{

    public UILabel labelName;
    public UISprite spriteBackground;
    public Transform radioButtonRoot;

    private bool mChecked;

    private int[] spriteIds = new int[] { 10098, 10099 };

    public bool isChecked
    {
        get { return mChecked; }
        set { check(value, true); }
    }

    /// <summary>
    /// Clicks are handled only while the component is enabled. The notify callback runs before the
    /// tab is checked.
    /// </summary>
    void OnClick()
    {
        if(this.enabled)
        {
            if (funcNotify != null)
            {
                funcNotify.CallbackNotify();
            }
            isChecked = true;
        }
    }

    public GameObject EventReceiver { get; set; }
    public string EventFunctionName { get; set; }
    public int Index { get; set; }




    FunctionNotify funcNotify;
    public FunctionNotify Notify { set { funcNotify = value; } }

    public string Name
    {
        get { return labelName.text; }
        set { labelName.text = value; }
    }

    /// <summary>
    /// Checking an already checked tab returns at once, so no second message is sent. Siblings are
    /// unchecked with sendMsg false, so only the newly checked tab notifies. Unchecking always
    /// restyles the tab and never sends a message.
    /// </summary>
    public void check(bool state, bool sendMsg)
    {
		if (state && mChecked == state) {
			return;
		}
        if (state && radioButtonRoot != null)
        {
            NavipaneItem[] navipanes = radioButtonRoot.GetComponentsInChildren<NavipaneItem>();
            for (int i = 0, length = navipanes.Length; i < length; i++)
            {
                NavipaneItem node = navipanes[i];
                if (node != this && node.radioButtonRoot == radioButtonRoot)
                {
                    node.check(false, false);
                }
            }
        }
        mChecked = state;
        if (state)
        {
			labelName.transform.localScale = new Vector3(32,32,1);
            labelName.color = Color.yellow;
			labelName.transform.localPosition = new Vector3(0, 35.53177f, -0.5f);
        } else
        {
			labelName.transform.localScale = new Vector3(28,28,1);
            labelName.color = Color.white;
			labelName.transform.localPosition = new Vector3(0, 25.53177f, -0.5f);
        }
		spriteBackground.spriteName = Convert.ToString(spriteIds[state ? 1 : 0]);
        if (state && sendMsg && EventReceiver != null)
		{
			EventReceiver.SendMessage(EventFunctionName, Index, SendMessageOptions.DontRequireReceiver);
		}
    }
}
