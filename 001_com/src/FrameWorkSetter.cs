/*
 * Passes the scene id set in the inspector to the frame view at Start.
 */
using UnityEngine;

public class FrameWorkSetter : MonoBehaviour
{

    public FrameWorkViewScript framework;

    public int sceneId;
    void Start()
    {
        framework.SceneId = sceneId;
    }
}
