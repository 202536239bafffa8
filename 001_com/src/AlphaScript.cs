using UnityEngine;

/// <summary>
/// Requires a UIWidget on this object or its children.
/// </summary>
public class AlphaScript : MonoBehaviour
{
    public UIWidget mWidget;

    public float mAlphaValue = 1;

    // Use this for initialization
    void Start()
    {
        if (mWidget == null)
        {
            mWidget = gameObject.GetComponentInChildren<UIWidget>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame, so mAlphaValue can be animated, and it overrides any other change
        // to the alpha.
        mWidget.alpha = mAlphaValue;
    }
}
