/*
 * Plays a fade to black, removes a fixed set of scenes, then either returns to the previous scene
 * and fades back in, or loads the target scene. Init starts the background alpha tween, and its
 * finish calls OnBlack by name, which runs the loadScene coroutine. For scene id 0 the fade-back
 * starts here and ends in OnWhite, which closes the parent loading view. For any other scene the
 * fade-back waits for UnLockScene. UnLockNet does nothing in this loader.
 */
using UnityEngine;
using System.Collections;

public class LoadingBackViewer : LoadingTypeViewer
{
    public TweenAlpha tweenAlphaBackground;

    protected override void Init(com.think.data.cache.lockscene.LockSceneItem item)
    {
        tweenAlphaBackground.ignoreTimeScale = false;
        // callWhenFinished names a method looked up on eventReceiver, so OnBlack and OnWhite must
        // keep those exact names.
        tweenAlphaBackground.eventReceiver = base.gameObject;
        tweenAlphaBackground.callWhenFinished = "OnBlack";
        tweenAlphaBackground.Play(true);
    }

    private IEnumerator loadScene()
    {
        yield return new WaitForSeconds(0.1f);
        SceneManager.Instance.RemoveSceneId(50106);
        SceneManager.Instance.RemoveScene(50106);
        SceneManager.Instance.RemoveSceneId(50112);
        SceneManager.Instance.RemoveScene(50112);
        SceneManager.Instance.RemoveSceneId(60013);
        SceneManager.Instance.RemoveScene(60013);
        SceneManager.Instance.RemoveSceneId(60032);
        SceneManager.Instance.RemoveScene(60032);
        SceneManager.Instance.RemoveSceneId(60084);
        SceneManager.Instance.RemoveScene(60084);
        SceneManager.Instance.RemoveSceneId(50107);
        SceneManager.Instance.RemoveScene(50107);
        SceneManager.Instance.RemoveSceneId(60018);
        SceneManager.Instance.RemoveScene(60018);
        if (item.SceneId == 0)
        {
            // When a BloodyBattle is cached, scene 60501 is loaded before BackScene runs.
            if (GameCache.BloodyBattle != null)
            {
                SceneManager.Instance.loadScene(60501);
            }
            SceneManager.Instance.BackScene();
            yield return new WaitForSeconds(0.1f);
            if (tweenAlphaBackground != null)
            {
                tweenAlphaBackground.callWhenFinished = "OnWhite";
                tweenAlphaBackground.Play(false);
            }
            else
            {
                // Without the tween the view waits 0.2 s and then closes directly.
                yield return new WaitForSeconds(0.2f);
                OnWhite();
            }
        }
        else
        {
            SceneManager.Instance.loadScene(item.SceneId);
        }
        yield return 1;
    }

    private void OnBlack()
    {
        StartCoroutine(loadScene());
    }
    private void OnWhite()
    {
        this.ParentViewer.OnBack();
    }

    public override void UnLockNet()
    {
    }
    public override void UnLockScene()
    {
        tweenAlphaBackground.callWhenFinished = "OnWhite";
        tweenAlphaBackground.Play(false);
    }
}
