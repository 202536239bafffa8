/*
 * Loading screen that fades to black, slides two panels and a logo in, loads the fight scene, and
 * starts the fight once the net response, the scene and the animation are all done. UnLockNet,
 * UnLockScene and PlayEnd can arrive in any order: each sets its flag and calls BackToFight when
 * the other two are already set. BackToFight accepts either a FightQueueScript or a FightView in
 * scene 50106 and polls every 0.2 s until a viewer exists. setData keeps GameCache.fightResp from
 * being assigned twice.
 */
using UnityEngine;
using System.Collections;

public class LoadingFightViewer : LoadingTypeViewer
{
    public TweenAlpha tweenAlphaBackground;

    public TweenAlpha tweenAlphaLogo;

    public TweenPosition tweenPositionLeft;

    public TweenPosition tweenPositionRight;

    private bool unlockScene;

    private bool unlockNet;

    private bool playEnd;

    private bool setData;

    protected override void Init(com.think.data.cache.lockscene.LockSceneItem item)
    {
        tweenAlphaBackground.eventReceiver = base.gameObject;
        tweenAlphaBackground.callWhenFinished = "OnBlack";
        tweenAlphaBackground.Play(true);
    }

    private IEnumerator loadScene()
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.Instance.loadScene(item.SceneId);
        yield return 1;
    }

    public override void UnLockNet()
    {
        unlockNet = true;
        if (unlockScene && playEnd)
        {
            BackToFight();
        }
    }
    public override void UnLockScene()
    {
        unlockScene = true;
        if (unlockNet && playEnd)
        {
            BackToFight();
        }
        else
        {
            // If the response is already cached when the scene arrives, it is handed to the viewer
            // here, and BackToFight later skips that assignment.
            if (!setData && GameCache.fightResp != null)
            {
                SceneViewer sv = ParentViewer.SceneManager.getSceneViewer(50106);
                if (sv)
                {
                    if (sv.GetType() == typeof(FightQueueScript))
                    {
                        FightQueueScript fight = sv as FightQueueScript;
                        fight.Response = GameCache.fightResp;
                        setData = true;
                    }
                    else if (sv.GetType() == typeof(FightView))
                    {
                        FightView fight = sv as FightView;
                        fight.Response = GameCache.fightResp;
                        setData = true;
                    }
                }
            }
        }
    }

    private void OnBlack()
    {
        StartCoroutine(loadScene());
        tweenPositionRight.eventReceiver = base.gameObject;
        // Only the right panel reports back: its finish calls PlayEnd by name.
        tweenPositionRight.callWhenFinished = "PlayEnd";
        tweenPositionLeft.Play(true);
        tweenPositionRight.Play(true);
        tweenAlphaLogo.Play(true);
    }

    private void PlayEnd()
    {
        playEnd = true;
        if (unlockNet && unlockScene)
        {
            BackToFight();
        }
    }

    private void BackToFight()
    {
        SceneViewer sv = ParentViewer.SceneManager.getSceneViewer(50106);
        // Unity's bool conversion of the viewer is false when none is found, which leads to the
        // 0.2 s retry.
        if (sv)
        {
            if (sv.GetType() == typeof(FightQueueScript))
            {
                FightQueueScript fight = sv as FightQueueScript;
                if (!setData)
                {
                    setData = true;
                    fight.Response = GameCache.fightResp;
                }

                fight.OnBeginFight();
                ParentViewer.OnBack();
            }
            else if (sv.GetType() == typeof(FightView))
            {
                FightView fight = sv as FightView;
                if (!setData)
                {
                    setData = true;
                    fight.Response = GameCache.fightResp;
                }
                fight.OnBeginFight();
                ParentViewer.OnBack();
            }

        }
        else
        {
            base.Invoke("BackToFight", 0.2f);
        }
    }
}
