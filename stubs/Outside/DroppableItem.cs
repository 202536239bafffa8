// Replacement for the drag-and-drop base that the prefabs' drop targets derive from (a script from
// outside the game), written from its callers: NGUI's OnDrop with the dragged object hands its
// DraggableItem to doDrop.
using UnityEngine;

public class DroppableItem : MonoBehaviour
{
    /// <summary>Keeps the target from taking drops.</summary>
    public bool SkipDragSelf;

    public void OnDrop(GameObject go)
    {
        if (SkipDragSelf || go == null) return;
        DraggableItem item = go.GetComponent<DraggableItem>();
        if (item != null) doDrop(item);
    }

    protected virtual void doDrop(DraggableItem dragItem)
    {
    }
}
