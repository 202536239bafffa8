/*
 * Loading screen for a fight that shows each side's strategy cards before the battle begins. The
 * fade-in calls OnBlack, which reads GameCache.fightResp and then picks the car tweens to show,
 * sets strategy and maxValue, and fills the card sprites. Each call to PlayEnd counts one finished
 * animation. When the count reaches maxValue, the frame animations and the restrain sprite are
 * shown, and UpdateFrame loads the scene and starts the fight. BackToFight runs only once the net
 * unlock, scene unlock and playback flags are all set, and setData keeps the response from being
 * assigned twice.
 */
using UnityEngine;
using System.Collections;

public class LoadingFightJunCheViewer : LoadingTypeViewer {
    public ActiveTweenGroup[] JunCeMeFrame;
    public ActiveTweenGroup[] JunCeEmenyFram;
    public TweenPosition[] tweenPositionCar;
    public TweenAlpha tweenAlphaBackground;
    public UISprite spriteStrategy;
    private bool unlockScene;
    private bool unlockNet;
    private bool playEnd;
    private bool setData;
    public UISprite[] spriteCards;
    /// <summary>
    /// Number of PlayEnd calls that triggers the frame step. OnBlack sets it to 1, or to 2 when
    /// both sides have a strategy and no restrain applies.
    /// </summary>
    private int maxValue;//对战的值
    private int  value;//动画结束的值
    /// <summary>
    /// Stays -1 until OnBlack runs. It then chooses which side's frames play and indexes the
    /// restrain sprite names.
    /// </summary>
    private int strategy=-1;//对战类型
    protected override void Init(com.think.data.cache.lockscene.LockSceneItem item)
    {
        tweenAlphaBackground.eventReceiver = base.gameObject;
        tweenAlphaBackground.callWhenFinished = "OnBlack";
        tweenAlphaBackground.Play(true);
    }

    public override void UnLockNet()
    {
        unlockNet = true;
        if (unlockNet && unlockScene && playEnd)
        {
            BackToFight();
        }
    }
    public override void UnLockScene()
    {
        // Only records the flag. The fight starts from UnLockNet or PlayEnd once all three flags
        // are set.
        unlockScene = true;
    }

    private void OnBlack() {
        
        // A positive Strategy_restrain shows both cars and takes strategy from it minus one, so 3
        // gives 2. Otherwise the attacker's and target's strategies decide, and both being present
        // gives strategy 2 with maxValue 2.
        if (GameCache.fightResp.Strategy_restrain > 0) {//军策克制
             strategy = GameCache.fightResp.Strategy_restrain - 1;
            Utils.SetActive(tweenPositionCar[0].gameObject, true);
            Utils.SetActive(tweenPositionCar[1].gameObject, true);
            maxValue = 1;
        } else if(GameCache.fightResp.Attacker_strategy>0){ 
            Utils.SetActive(tweenPositionCar[0].gameObject, true);
            strategy = 0;
            maxValue = 1;
            if (GameCache.fightResp.Target_strategy > 0)
            {
                Utils.SetActive(tweenPositionCar[1].gameObject, true);
                strategy = 2;
                maxValue = 2;
            }

        }else if(GameCache.fightResp.Target_strategy>0){
            Utils.SetActive(tweenPositionCar[1].gameObject, true);
            strategy = 1;
            maxValue = 1;
            if (GameCache.fightResp.Attacker_strategy > 0)
            {
                Utils.SetActive(tweenPositionCar[0].gameObject, true);
                strategy = 2;
                maxValue = 2;
            }
        }

        if(GameCache.fightResp.Attacker_strategy!=0){
            // The card sprite name is the strategy number as text, set on two cards for each side.
            spriteCards[0].spriteName=spriteCards[1].spriteName=System.Convert.ToString(GameCache.fightResp.Attacker_strategy);
        }
        if (GameCache.fightResp.Target_strategy != 0)
        {
            spriteCards[2].spriteName = spriteCards[3].spriteName = System.Convert.ToString(GameCache.fightResp.Target_strategy);
        }
    }

    private void PlayEnd()
    {
        playEnd = true;
        value++;
        // Equality test: only the call that brings value to exactly maxValue runs the frame step.
        if (value == maxValue)
        {
            if (strategy == 0)
            {
               JunCeMeFrame[0].enabled = true;
            }
            else if (strategy == 1)
            {
                JunCeEmenyFram[0].enabled = true;
            }
            else if (strategy == 2)
            {
                JunCeEmenyFram[0].enabled = true;
                JunCeMeFrame[0].enabled = true;
            }
            // The restrain sprite is shown when restrain applies or both sides have a strategy.
            // Its name is picked from three entries by strategy.
            if (GameCache.fightResp.Strategy_restrain != 0 || (GameCache.fightResp.Attacker_strategy != 0 && GameCache.fightResp.Target_strategy != 0))
            {//显示克制动画
               Utils.SetActive(spriteStrategy.gameObject, true);
                string[] strs = new string[3] { "10669", "10671", "10670" };
                spriteStrategy.spriteName = strs[strategy];

            }
            StartCoroutine(UpdateFrame());
        }
        if (unlockNet && unlockScene && playEnd)
        {
            BackToFight();
        }
    }

    /// <summary>
    /// 异常对战表情
    /// </summary>
    /// <returns></returns>
    private IEnumerator UpdateFrame()
    {//军策放相应的特效
        if (strategy == 0)
        {
            Utils.SetActive(JunCeMeFrame[0].gameObject, false);
            Utils.SetActive(JunCeMeFrame[1].gameObject, true);
            Utils.SetActive(JunCeEmenyFram[0].gameObject, false);
        }
        else if (strategy == 1)
        {
            Utils.SetActive(JunCeMeFrame[0].gameObject, false);
            Utils.SetActive(JunCeEmenyFram[0].gameObject, false);
            Utils.SetActive(JunCeEmenyFram[1].gameObject, true);
        }
        else if (strategy == 2)
        {
            Utils.SetActive(JunCeMeFrame[0].gameObject, false);
            Utils.SetActive(JunCeMeFrame[1].gameObject, true);
            Utils.SetActive(JunCeEmenyFram[0].gameObject, false);
            Utils.SetActive(JunCeEmenyFram[1].gameObject, true);
        }
        yield return new WaitForSeconds(0.5f);//这表情播放默认的时间是0.5
        // The scene is loaded after the frame swap and StartFightGame is called right away.
        // StartFightGame does nothing if scene 50106 has no viewer yet.
        SceneManager.Instance.loadScene(item.SceneId);
        StartFightGame();
        
       yield return 1;
    }



    private void BackToFight()
    {
        
        // Retries every 0.2 s until scene 50106 has a viewer. The first time it succeeds, it
        // passes the fight response and schedules StartFightGame 2 s later. Once setData is set,
        // nothing more is scheduled.
        SceneViewer sv = ParentViewer.SceneManager.getSceneViewer(50106);
        if (sv)
        {
            FightQueueScript fight =sv as FightQueueScript;
            if (!setData)
            {
                fight.Response = GameCache.fightResp;
                setData = true;
                base.Invoke("StartFightGame",2);
            }
        }
        else
        {
            base.Invoke("BackToFight", 0.2f);
        }
    }

    private void StartFightGame()
    {
        // Assigns the response if BackToFight has not already, then begins the fight and closes
        // the parent loading view.
        SceneViewer sv = ParentViewer.SceneManager.getSceneViewer(50106);
        if (sv)
        {
            FightQueueScript fight = sv as FightQueueScript;
            if (!setData)
            {
                fight.Response = GameCache.fightResp;
                setData = true;
            }
            fight.OnBeginFight();
            ParentViewer.OnBack();
        }
    }

}
