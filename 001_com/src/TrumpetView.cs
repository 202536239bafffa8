/*
 * Trumpet announcement view. It plays openAnimation, shows its particles, waits 2 s, plays
 * closeAnimation and then sends OnNext to the parent viewer. The iTweenGroup animations link the
 * steps by calling the named method on this GameObject when they finish.
 */
using UnityEngine;

public class TrumpetView : AbstractDialogView
{
    public UILabel labelDesc;
    public iTweenGroup openAnimation;
    public iTweenGroup closeAnimation;

    public GameObject parentParticle;

    void Start()
    {
        StartOpen();
    }

    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        // Init also starts the opening animation after setting the text, so Start and Init both
        // call StartOpen.
        StartOpen();
    }

    private void StartOpen()
    {
        openAnimation.Receiver = gameObject;
        openAnimation.functionName = "EndOpen";
        openAnimation.OnStart();
    }

    private void EndOpen()
    {
        if (parentParticle != null)
        {
            Utils.SetActive(parentParticle, true);
        }
        // The announcement stays fully shown for 2 s before closing starts.
        Invoke("StartClose", 2f);
    }

    private void StartClose()
    {
        closeAnimation.Receiver = gameObject;
        closeAnimation.functionName = "EndClose";
        closeAnimation.OnStart();
    }

    private void EndClose()
    {
        // NoticeSceneView removes and destroys this view on OnNext and asks for the next notice.
        ParentViewer.SendMessage("OnNext", this, SendMessageOptions.DontRequireReceiver);
    }
}
