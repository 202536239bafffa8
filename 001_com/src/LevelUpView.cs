/*
 * Level-up popup. It shows the level text, starts its effect after 0.5 s and closes itself after 2
 * s. Closing tells the parent viewer through OnEndLevelUp.
 */
using UnityEngine;

public class LevelUpView : AbstractDialogView
{
    public UILabel labelLevel;
    public GameObject effectRoot;
    public Camera mCamera;

    protected override void Init()
    {
        if (mCamera != null)
        {
            // Depth 330 places this camera's output above cameras with lower depth.
            mCamera.depth = 330f;
        }

        if (labelLevel != null)
        {
            labelLevel.text = dialogItem.content;
        }

        if (effectRoot != null)
        {
            Invoke("activeEffect", 0.5f);
        }
        Invoke("OnClose", 2f);
    }

    private void activeEffect()
    {
        Utils.SetActive(effectRoot, true);
    }

    protected override void OnClose()
    {
        // NoticeSceneView handles OnEndLevelUp by dropping this view from its list and advancing
        // the notice queue. This view also destroys itself here.
        ParentViewer.SendMessage("OnEndLevelUp", this, SendMessageOptions.DontRequireReceiver);
        Utils.SetActive(gameObject, false);
        Destroy(gameObject);
    }
}
