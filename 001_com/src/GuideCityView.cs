/*
 * Plays a guide animation and then closes itself. OnActive hides the button and the shadow and
 * starts the iTweenGroup, which calls "OnEndAnimation" on this object when it finishes. That
 * callback hides the group, hands the GuideItem to GuideManager and calls OnBack. GuideItem must
 * be assigned before the animation ends.
 */
using com.think.manager.guide;
using UnityEngine;

public class GuideCityView : SceneViewer
{

    public UISprite spriteShadow;
    public iTweenGroup itgAnimation;
    public GameObject parentButton;

    private GuideItem mGuideItem;

    public GuideItem GuideItem { set { this.mGuideItem = value; } }

    void OnActive()
    {
        Utils.SetActive(this.parentButton, false);
        Utils.SetActive(this.spriteShadow.gameObject, false);
        Utils.SetActive(this.itgAnimation.gameObject, true);
        this.itgAnimation.Receiver = this.gameObject;
        this.itgAnimation.functionName = "OnEndAnimation";
        this.itgAnimation.OnStart();
    }

    void OnEndAnimation()
    {
        Utils.SetActive(this.itgAnimation.gameObject, false);
        this.handleGuide();
        this.OnBack();
    }

    void handleGuide()
    {
        // An empty Uid or "0" skips the task guide, but GuideManager still receives the item.
        if (!string.IsNullOrEmpty(this.mGuideItem.Uid) && this.mGuideItem.Uid != "0")
        {
            SceneManager.Instance.GetTaskGuide(this.mGuideItem.Uid, false);
        }
        GuideManager.instance.handleGuide(this.mGuideItem);
    }

}
