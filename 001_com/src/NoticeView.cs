/*
 * Plays a scrolling notice banner as a chain of tweens. Each step's callWhenFinished or Invoke
 * starts the next. The background first opens in height, then in width. The text then slides in,
 * scrolls up line by line when it is tall, and finally rises and fades. OnClose sends OnNext to
 * the parent viewer. Each step removes the tween left by the previous one before adding its own,
 * so GetComponent finds the right instance.
 */
using UnityEngine;

public class NoticeView : AbstractDialogView
{
    public UILabel labelDesc;
    public UISprite spriteIcon;
    public UISlicedSprite spriteBackground;
    private int backgroundWidth = 700;
    private int line = 1;
    private float lineMoveTime = 1.5f;
    private float lineWaitTime = 1f;
    private Vector3 from;
    private Vector3 center;
    private Vector3 to;


    protected override void Init()
    {
        labelDesc.text = dialogItem.content;

        if (spriteIcon != null)
        {
            spriteIcon.spriteName = dialogItem.icon;
            spriteIcon.MakePixelPerfect();
        }
        Play();
    }

    private void Play()
    {
        Utils.SetActive(labelDesc.gameObject, false);
        // The label stays hidden until the background has finished opening.
        scaleV();
    }

    private void scaleV()
    {
        Utils.SetActive(spriteBackground.gameObject, true);
        TweenScale tween = spriteBackground.gameObject.AddComponent<TweenScale>();
        tween.from = new Vector3(.01f, 2, 1);
        // Scale grows from (0.01, 2) to (2, backgroundWidth) over one second; scaleH follows.
        tween.to = new Vector3(2f, backgroundWidth, 1);
        tween.duration = 1f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "scaleH";
    }

    private void scaleH()
    {
        TweenScale tween = spriteBackground.gameObject.GetComponent<TweenScale>();
        // DestroyImmediate removes the finished tween at once, so the new TweenScale added next is
        // the only one on the object.
        DestroyImmediate(tween);

        tween = spriteBackground.gameObject.AddComponent<TweenScale>();
        tween.from = new Vector3(4, backgroundWidth, 1);
        tween.to = new Vector3(48, backgroundWidth, 1);
        tween.duration = 0.2f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "moveToCenter";
    }

    private void moveToCenter()
    {
        TweenScale tween = spriteBackground.gameObject.GetComponent<TweenScale>();
        DestroyImmediate(tween);

        Utils.SetActive(labelDesc.gameObject, true);
        Transform trans = labelDesc.transform;
        // The collider is added to measure the label's size. Its height, truncated to int, becomes
        // line.
        BoxCollider collider = NGUITools.AddWidgetCollider(trans.gameObject);
        float width = collider.size.x;
        Vector3 tempLocalPos = trans.localPosition;
        to = new Vector3(25f, tempLocalPos.y, tempLocalPos.z);
        center = new Vector3(0, tempLocalPos.y, tempLocalPos.z);

        TweenPosition tween1 = trans.gameObject.AddComponent<TweenPosition>();
        Vector3 position = trans.transform.localPosition;
        tween1.from = position;
        position.x = 25f;
        tween1.to = position;
        tween1.duration = .5f;
        tween1.eventReceiver = gameObject;
        tween1.callWhenFinished = "holdCenter";

        line = (int)collider.size.y;
    }

    private void holdCenter()
    {
        TweenPosition tween = spriteBackground.gameObject.GetComponent<TweenPosition>();
        DestroyImmediate(tween);
        // When line is 1 or less, the banner holds for 4 s and leaves. Otherwise scrolling starts
        // after lineWaitTime.
        if (line <= 1)
        {
            Invoke("moveToLeft", 4f);
        }
        else
        {
            Invoke("AddTipMove", lineWaitTime);
        }
    }

    private void AddTipMove()
    {

        TweenPosition oldtween = labelDesc.gameObject.GetComponent<TweenPosition>();
        if (oldtween != null)
        {
            DestroyImmediate(oldtween);
        }

        line--;
        if (line > 0)
        {
            TweenPosition tween = labelDesc.gameObject.AddComponent<TweenPosition>();
            Vector3 position = labelDesc.transform.localPosition;
            tween.from = position;
            position.y += 32;
            tween.to = position;
            tween.duration = lineMoveTime;

            Invoke("AddTipMove", lineMoveTime + lineWaitTime);
        }
        else
        {
            Invoke("moveToLeft", lineMoveTime);
        }
    }

    private void moveToLeft()
    {
        float duration = .5f;
        float v = 0.01f;
        // The banner rises 50 units while the label and background fade to 0.01 over 0.5 s. The
        // background fade's end calls OnClose.
        TweenPosition rootTween = gameObject.AddComponent<TweenPosition>();	
        Vector3 position = gameObject.transform.localPosition;
        rootTween.from = position;
        position.y += 50;
        rootTween.to = position;
        rootTween.duration = duration;

        TweenAlpha labelTween = labelDesc.gameObject.AddComponent<TweenAlpha>();
        labelTween.to = v;
        labelTween.duration = duration;

        TweenAlpha tween = spriteBackground.gameObject.AddComponent<TweenAlpha>();
        tween.to = v;
        tween.duration = duration;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "OnClose";
    }

    //修改精灵旧方法
    private void scaleV2()
    {
        // Closes the background vertically, from backgroundWidth down to 0.01 in 0.4 s, then calls
        // OnClose.
        TweenScale tween = spriteBackground.gameObject.GetComponent<TweenScale>();
        if (tween)
        {
            DestroyImmediate(tween);
        }

        tween = spriteBackground.gameObject.AddComponent<TweenScale>();
        tween.to = new Vector3(2, .01f, 1);
        tween.from = new Vector3(2, backgroundWidth, 1);
        tween.duration = 0.4f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "OnClose";
    }

    //修改精灵旧方法
    private void scaleH2()
    {
        // Narrows the background from 48 to 4 in 0.2 s, then calls scaleV2.
        TweenScale tween = spriteBackground.gameObject.GetComponent<TweenScale>();
        if (tween)
        {
            DestroyImmediate(tween);
        }

        tween = spriteBackground.gameObject.AddComponent<TweenScale>();
        tween.to = new Vector3(4, backgroundWidth, 1);
        tween.from = new Vector3(48, backgroundWidth, 1);
        tween.duration = 0.2f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "scaleV2";
    }

	protected override void OnClose ()
	{
		// The parent removes and destroys this view and advances the notice queue.
		ParentViewer.SendMessage("OnNext",this,SendMessageOptions.DontRequireReceiver);
	}
}
