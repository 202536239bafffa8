/*
 * Sets one alpha value on every widget in wids; a null list is ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class SAlphaScript : MonoBehaviour 
{
    public List<UIWidget> wids;

    public float AlphaValue
    {
        set
        {
            if (wids != null)
            {
                for (int i = 0; i < wids.Count; i++)
                {
                    wids[i].alpha = value;
                }
            }
        }
    }
}
