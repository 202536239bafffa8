/*
 * Gives every map item in this group the same parent view at Start, so item clicks can reach that
 * view.
 */
using UnityEngine;

public class PlunderMapInfomation : MonoBehaviour
{
    public PlunderMapView ParentView;
    public PlunderMapItem[] mapItems;

    void Start()
    {
        foreach (PlunderMapItem each in mapItems)
        {
            each.ParentView = ParentView;
        }
    }
}
