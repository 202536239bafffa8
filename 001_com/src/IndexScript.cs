/*
 * When the object is pressed down, sends OnIndex with this item's index to mParnt. No receiver is
 * required, and nothing is sent on release or when mParnt is null.
 */
using System;
using UnityEngine;

public class IndexScript : MonoBehaviour
{
    public GameObject mParnt;

    public int index;
    public int Index
    {
        get
        {
            return index;
        }
        set
        {
            index = value;
        }
    }

    void OnPress(bool isPress)
    {
        if (isPress && mParnt != null)
        {
            mParnt.SendMessage("OnIndex", Index, SendMessageOptions.DontRequireReceiver);
        }
    }
}
