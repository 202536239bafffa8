/*
 * Runs a guide icon through three animation stages and then closes. Setting GuideItem fills the
 * icon and the message and starts the intro group. Activation starts the press group.
 * EndPressAnimation shrinks the icon back to unit scale, and it flies the icon toward the matching
 * notify widget if one exists. The scale tween's finish triggers the result group.
 * EndResultAnimation forwards the item to the guide logic and calls OnBack.
 */
using com.think.manager.guide;
using System;
using UnityEngine;

public class GuideIconView : SceneViewer
{

    public UISprite spriteIcon;
    public UILabel labelDesc;
    public GameObject goBackground;
    public Transform rootIcon;
    public iTweenGroup animationControllerInit;
    public iTweenGroup animationControllerPress;
    public iTweenGroup animationControllerResult;

    private GuideItem mGuideItem;

    public GuideItem GuideItem
    {
        set
        {
            // The item is stored before Init runs, because Init reads its icon and message.
            this.mGuideItem = value;
            this.Init();
        }
    }

    private void Init()
    {
        // The numeric Icon is turned into a string and used as the sprite name.
        this.spriteIcon.spriteName = Convert.ToString(this.mGuideItem.Icon);
        this.labelDesc.text = this.mGuideItem.Message;
        this.animationControllerInit.OnStart();
    }

    void OnActive()
    {
        Utils.SetActive(this.goBackground, false);
        Utils.SetActive(this.labelDesc.gameObject, false);
        this.animationControllerPress.OnStart();
    }

    void EndPressAnimation()
    {
        // Resets the icon sprite to a fixed offset and size inside rootIcon before the root scales
        // down to Vector3.one.
        this.spriteIcon.transform.localPosition = new Vector3(0, 0, -0.02f);
        this.spriteIcon.transform.localScale = new Vector3(80, 95, 1);

        TweenScale ts = this.rootIcon.gameObject.AddComponent<TweenScale>();
        ts.duration = 0.5f;
        ts.from = this.rootIcon.localScale;
        ts.to = Vector3.one;
        ts.eventReceiver = this.gameObject;
        ts.callWhenFinished = "OnEndAnimation";

        // The fly-to step runs only when GuideManager finds a notify for OperationId. The result
        // is cast to FunctionNotify before its transform is read.
        GuideNotify notify = GuideManager.instance.findNotify(this.mGuideItem.OperationId);
        if (notify != null)
        {
            FunctionNotify fn = notify as FunctionNotify;
            // Maps the notify's world position to screen space with the camera that renders its
            // layer. It then maps that point back into world space with this view's camera, so the
            // target lines up on screen across the two cameras.
            Vector3 worldPos = fn.transform.position;
            Camera fnc = NGUITools.FindCameraForLayer(fn.gameObject.layer);
            Vector3 scrPos = fnc.WorldToScreenPoint(worldPos);

            Camera rcs = NGUITools.FindCameraForLayer(this.gameObject.layer);
            Vector3 posTo = rcs.ScreenToWorldPoint(scrPos);

            // A temporary object is placed at the world target and parented under rootIcon's
            // parent. Its localPosition then gives the target in the same space as
            // rootIcon.localPosition.
            GameObject go = new GameObject();
            go.transform.position = posTo;
            go.transform.parent = this.rootIcon.parent;
            Vector3 localPosTo = go.transform.localPosition;
            // Any existing TweenPosition is removed at once, so that the new tween is the only one
            // driving rootIcon.
            TweenPosition ts2 = this.rootIcon.GetComponent<TweenPosition>();
            if (ts2 != null)
            {
                DestroyImmediate(ts2);
            }
            ts2 = this.rootIcon.gameObject.AddComponent<TweenPosition>();
            ts2.duration = 0.5f;
            ts2.from = this.rootIcon.localPosition;
            ts2.to = localPosTo;
        }
    }

    /// <summary>
    /// Receives the finish callback of the scale tween added in EndPressAnimation.
    /// </summary>
    void OnEndAnimation()
    {
        this.animationControllerResult.OnStart();
    }

    void EndResultAnimation()
    {
        this.handleGuide();
        this.OnBack();
    }

    void handleGuide()
    {
        if (!string.IsNullOrEmpty(this.mGuideItem.Uid) && this.mGuideItem.Uid != "0")
        {
            SceneManager.Instance.GetTaskGuide(this.mGuideItem.Uid, false);
        }
        GuideManager.instance.handleGuide(this.mGuideItem);
    }
}
