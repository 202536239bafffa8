/*
 * Applies a shared alpha to a set of UI widgets whenever alphaValue changes, for example while
 * alphaValue is being animated. When no widget list is set, the widgets in children are gathered
 * at Start.
 */
using UnityEngine;

public class TipAlphaScript : MonoBehaviour {

    public float alphaValue = 1f;
    public UIWidget[] widgets;
    /// <summary>
    /// The last alpha applied. Update writes to the widgets only when alphaValue differs from it.
    /// </summary>
    float mAlphaValue;

    void Start()
    {
        if (this.widgets == null)
        {
            this.widgets = this.GetComponentsInChildren<UIWidget>();
        }
        this.mAlphaValue = this.alphaValue;
    }
	
	void Update () {
	    // The cache is updated only after a write, so a change is applied once, and null entries
	    // in the array are skipped.
	    if(this.alphaValue != this.mAlphaValue)
        {
            if (this.widgets != null)
            {
                foreach (UIWidget widget in this.widgets)
                {
                    if (widget != null)
                    {
                        widget.alpha = this.alphaValue;
                    }
                }
                this.mAlphaValue = this.alphaValue;
            }
        }
	}
}
