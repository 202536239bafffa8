// Replacement for the drag-and-drop base that the prefabs' draggable scripts derive from (a script
// from outside the game), written from its callers: NGUI's OnDrag moves the item from where the drag
// began; letting go (OnPress false, after NGUI gave the target OnDrop) calls Drop, which by default
// sends the item Back there.
using UnityEngine;

public class DraggableItem : MonoBehaviour
{
    /// <summary>Keeps the item from being dragged.</summary>
    public bool SkipDragSelf;

    private bool isDragging;
    private Transform homeParent;
    private Vector3 homePosition;

    public bool IsDragging { get { return isDragging; } }

    void OnDrag(Vector2 delta)
    {
        if (SkipDragSelf || !enabled) return;
        if (!isDragging)
        {
            isDragging = true;
            homeParent = transform.parent;
            homePosition = transform.localPosition;
        }
        transform.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    void OnPress(bool isPressed)
    {
        if (!isPressed && isDragging)
        {
            Drop();
            isDragging = false;
        }
    }

    /// <summary>The item was let go; UICamera.lastHit holds what it was let go over.</summary>
    protected virtual void Drop()
    {
        Back();
    }

    /// <summary>Puts the item back where its drag began.</summary>
    public void Back()
    {
        if (isDragging)
        {
            transform.parent = homeParent;
            transform.localPosition = homePosition;
        }
        isDragging = false;
    }
}
