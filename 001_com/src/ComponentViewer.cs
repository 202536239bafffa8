/*
 * Base for views that belong to a SceneViewer. Assigning SceneId stores the id and immediately
 * runs the InitSceneId hook, which subclasses override.
 */
using UnityEngine;

public class ComponentViewer : MonoBehaviour
{
    public SceneViewer ParentViewer { get; set; }
    
    protected int sceneId;
    public int SceneId
    {
        set
        {
            sceneId = value;
            InitSceneId();
        }
    }

    public bool IsKeep { get; set; }

    #region virtual
    protected virtual void InitSceneId()
    {
    }
    #endregion
}
