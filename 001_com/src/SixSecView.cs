/*
 * Fills up to three general slots from the cached six-second general list and plays an intro guide
 * overlay. Each slot gets this view, the GuideItem and a general. The bottom and top panels tween
 * into place. When the bottom tween finishes, the guide content is shown. OnCloseGuide plays both
 * tweens in reverse and hides the overlay at the end.
 */
using System.Collections.Generic;
using UnityEngine;

public class SixSecView : SceneViewer
{

    public SixSecGeneralItem[] generals;
    public GameObject parentGuide;
    public GameObject parentGuideContent;
    public TweenPosition tweenPositionBottom;
    public TweenPosition tweenPositionTop;

    public com.think.manager.guide.GuideItem GuideItem { get; set; }

    protected override void _OnStart()
    {
        base._OnStart();
        List<SSGeneralItem> list = com.think.data.cache.general.GeneralManager.instance.SixSecGeneralList.generals;
        // The loop stops at the shorter of the list and three, so a list with fewer than three
        // generals leaves the remaining slots unset. The generals array needs at least three
        // entries whenever the list has three or more.
        for (int i = 0, l = list.Count; i < l && i < 3; i++)
        {
            // ParentView and GuideItem are assigned before General, because setting General may
            // read them.
            this.generals[i].ParentView = this;
            this.generals[i].GuideItem = this.GuideItem;
            this.generals[i].General = list[i];
        }

        this.activeGuidAnimation();
    }

    private void activeGuidAnimation()
    {
        Utils.SetActive(this.parentGuide, true);
        Vector3 localPosBottom = this.tweenPositionBottom.transform.parent.localPosition;
        Vector3 toPosBottom = this.tweenPositionBottom.to;
        // The bottom panel's target y is the negation of its parent's local y, which mirrors the
        // parent's offset. For example, a parent at y = 200 sends the panel to y = -200.
        toPosBottom.y = -localPosBottom.y;
        this.tweenPositionBottom.to = toPosBottom;
        this.tweenPositionBottom.Play(true);
        // The finish message name is switched per direction: forward shows the content and
        // backward, set in OnCloseGuide, hides the whole guide.
        this.tweenPositionBottom.callWhenFinished = "OnEndPostionForward";
        Vector3 localPosTop = this.tweenPositionTop.transform.parent.localPosition;
        Vector3 toPosTop = this.tweenPositionTop.to;
        toPosTop.y = 0;
        this.tweenPositionTop.to = toPosTop;
        this.tweenPositionTop.Play(true);
    }

    private void OnEndPostionForward()
    {
        Utils.SetActive(this.parentGuideContent, true);
    }

    private void OnEndPostionBackward()
    {
        Utils.SetActive(this.parentGuide, false);
    }

    public void OnCloseGuide()
    {
        // The content is hidden first so that only the panels animate back out.
        Utils.SetActive(this.parentGuideContent, false);
        this.tweenPositionBottom.Play(false);
        this.tweenPositionBottom.callWhenFinished = "OnEndPostionBackward";
        this.tweenPositionTop.Play(false);
    }

}
