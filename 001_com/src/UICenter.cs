/*
 * Scrolls the nearest parent UIDraggablePanel so that a given object sits at the centre of the
 * panel's clip area. The move is made either at once with MoveRelative or by a SpringPanel
 * animation whose target is clamped to the content bounds. The offset is worked out in the panel's
 * local space between the object and the clip centre, with axes the panel does not scroll set to
 * zero.
 */
using UnityEngine;

public class UICenter {

    static readonly float springStrength = 8f;
    
    public static void Recenter(GameObject go){
        Recenter(go,true);
    }

    public static void Recenter(GameObject go,bool isSpring) 
    {
        // Try to find a scroll view on the object or its parents
        UIDraggablePanel sv = NGUITools.FindInParents<UIDraggablePanel>(go);
        if(sv==null){
           return;
        }
        if (sv.panel == null) return;
        // Figure out the panel's center in world coordinates
        Vector4 clip = sv.panel.clipRange;
        Transform t = sv.panel.cachedTransform;
        Vector3 panelCenter = t.localPosition;
        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        // clip.x and clip.y are the clip centre relative to the panel's local position, so
        // converting through the parent gives a world point that can be compared with the child's
        // world position.
        panelCenter = t.parent.TransformPoint(panelCenter);
        
        // Clears leftover drag momentum so the panel does not keep sliding after it is recentred.
        sv.currentMomentum = Vector3.zero;

        Transform childWG=go.transform;
        if (childWG != null)
        {
            Vector3 localOffset = t.InverseTransformPoint(childWG.position);
            Vector3 otherLocal = t.InverseTransformPoint(panelCenter);

            Vector3 relative = localOffset - otherLocal;

            // Not on the same axis? No movement
            if (sv.scale.x  == 0) relative.x = 0f;
            if (sv.scale.y  == 0) relative.y = 0f;
            if (sv.scale.z  == 0) relative.z = 0f;
           
            if (isSpring){
                // The spring target is the panel's new local position; shifting it by -relative
                // brings the child to the clip centre.
                Vector3 springBou=t.localPosition-relative;
                
                // The limits are minus and plus half the gap between clip width and content width:
                // a clip of 400 and content of 1000 give -300 and 300, so the target x is clamped
                // to that range; y is handled the same way.
                float outx= Mathf.Min(sv.panel.clipRange.z - sv.bounds.size.x, sv.bounds.size.x - sv.panel.clipRange.z)/ 2;
                float outx2=  Mathf.Max(sv.bounds.size.x - sv.panel.clipRange.z, sv.panel.clipRange.z - sv.bounds.size.x)  /2;
    
                float outy=Mathf.Min(sv.panel.clipRange.w-sv.bounds.size.y, sv.bounds.size.y - sv.panel.clipRange.w)/2;
                float outy2=Mathf.Max(sv.bounds.size.y - sv.panel.clipRange.w, sv.panel.clipRange.w-sv.bounds.size.y)/2;
    
                if (springBou.x < outx) 
                     springBou.x = outx;
                 else if (springBou.x > outx2)
                     springBou.x = outx2;
                     
                if(springBou.y < outy)
                     springBou.y = outy;
                else if (springBou.y > outy2) 
                     springBou.y =outy2;

                SpringPanel.Begin(sv.gameObject, springBou, springStrength);                                                  
            }else{
                // Move the scroll view by the required amount
                sv.MoveRelative(-relative);                         
            }
        }     
    }      

}
