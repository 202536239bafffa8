/*
 * Enables the scale tween of a talk label 2 seconds after Start; OnDelGameObject destroys the
 * object.
 */
using UnityEngine;

public class BossTalkScript : MonoBehaviour
{
	public UILabel labelInfo;
	public TweenScale tween;
    void Start()
    {
        Invoke("OnActiveTweenScale",2);
    }
    void OnActiveTweenScale()
    {
        tween.enabled = true;
    }
    void OnDelGameObject()
    {
        Destroy(gameObject);
    }
}
