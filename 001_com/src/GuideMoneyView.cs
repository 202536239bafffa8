/*
 * Plays a gold reward animation. Coins burst out from the gold sprite, fly one by one to the gold
 * counter on the main map UI, and then a final animation runs. After that the player's gold
 * property is set from the cached value, the guide step is processed and the view closes. Each
 * coin is a clone of spriteGold and must carry MoneyAnimationNext. That component reports each
 * arrival through OnEndMove, and the shared count decides when the final stage starts.
 */
using com.think.data.cache.player;
using com.think.manager.guide;
using UnityEngine;

public class GuideMoneyView : SceneViewer
{

    public UISprite spriteShadow;
    public UISprite spriteShine;
    public iTweenGroup itgAnimation;
    public GameObject parentButton;
    public UISprite spriteGold;

    /// <summary>
    /// The number of coin clones. OnEndMove waits until this many arrivals have been counted.
    /// </summary>
    public int goldCount = 10;
    public float maxDistance = 40;
    public Vector3 maxScale = new Vector3(100, 50, 1);

    /// <summary>
    /// The coin destination in the local space of the animation group. OnActive replaces it with
    /// the gold label's position when the main UI is found.
    /// </summary>
    public Vector3 to = new Vector3(-495, 360, -0.03f);

    /// <summary>
    /// delay1 is the upper bound of the random start delay of the burst. delay2 is passed to each
    /// coin as the upper bound of its random flight delay.
    /// </summary>
    public float delay1 = 0.5f;
    public float delay2 = 0.5f;
    public float waitDuration = 0.2f;

    public float durationDiffuse = 2f;
    public float durationMove = 5f;

    public UITweener.Method movePositionMethod = UITweener.Method.EaseIn;


    private Transform mGoldTransform;
    /// <summary>
    /// Counts coin arrivals. It is reset each time StartGoldAnimation runs.
    /// </summary>
    private int count = 0;
    private GuideItem mGuideItem;

    public GuideItem GuideItem { set { this.mGuideItem = value; } }

    void OnActive()
    {
        Utils.SetActive(this.parentButton, false);
        Utils.SetActive(this.spriteShadow.gameObject, false);

        // Looks up the map viewer by its scene id, then its MainUI, to find where the gold label
        // sits. If either is missing, the inspector value of to is kept.
        ConquerMapViewScript conquer = SceneManager.Instance.getSceneViewer<ConquerMapViewScript>(50110);
        if (conquer != null)
        {
            MainUI mui = conquer.GetComponentView<MainUI>();
            if (mui)
            {

                Transform tTo = mui.labelGold.transform;
                // Reparenting keeps the world position. The shine is first placed at the label's
                // local position under the label's parent, then moved under the animation group,
                // so its localPosition becomes the label position in group space.
                this.spriteShine.transform.parent = tTo.parent;
                this.spriteShine.transform.localPosition = tTo.localPosition;
                this.spriteShine.transform.parent = this.itgAnimation.transform;
                this.to = this.spriteShine.transform.localPosition;
                // The z value is fixed at -0.03 whatever the label's depth.
                this.to.z = -0.03f;
            }
        }
        this.StartGoldAnimation();
    }

    void StartGoldAnimation()
    {
        this.count = 0;
        for (int i = 0; i < this.goldCount; i++)
        {
            // Each clone copies the template's parent, scale and rotation so that it starts
            // exactly on top of the original.
            GameObject go = Instantiate(this.spriteGold.gameObject) as GameObject;
            go.transform.parent = this.spriteGold.transform.parent;
            go.transform.localScale = this.spriteGold.transform.localScale;
            go.transform.localRotation = this.spriteGold.transform.localRotation;

            MoneyAnimationNext man = go.GetComponent<MoneyAnimationNext>();
            man.positionTo = this.to;
            man.positionDelay = this.delay2;
            man.duration = this.durationMove;
            man.waitDuration = this.waitDuration;
            man.positionMethod = this.movePositionMethod;
            man.eventReceiver = this.gameObject;
            man.callWhenFinished = "OnEndMove";

            // Each coin gets its own start delay in [0, delay1).
            float delay1 = Random.value * this.delay1;
            Vector3 posTo = this.spriteGold.transform.localPosition;
            // The offset on each axis is a random sign times Random.value * maxDistance. For
            // example, with maxDistance 40 and Random.value 0.5, the coin moves 20 units one way
            // on x.
            posTo.x += (Utils.GetRand(0, 10) > 5 ? 1 : -1) * (Random.value * this.maxDistance);
            posTo.y += (Utils.GetRand(0, 10) > 5 ? 1 : -1) * (Random.value * this.maxDistance);
            go.transform.localPosition = this.spriteGold.transform.localPosition;
            TweenPosition tp = go.AddComponent<TweenPosition>();
            tp.from = go.transform.localPosition;
            tp.to = posTo;
            tp.duration = durationDiffuse;
            tp.delay = delay1;
            // When the burst tween finishes it sends "beginNextAnimation" to the coin itself.
            // MoneyAnimationNext then starts the flight toward to.
            tp.eventReceiver = go;
            tp.callWhenFinished = "beginNextAnimation";

            // Uses the same duration and delay as the position tween, so each coin grows to
            // maxScale while it spreads out.
            TweenScale ts = go.AddComponent<TweenScale>();
            ts.from = go.transform.localScale;
            ts.to = this.maxScale;
            ts.duration = durationDiffuse;
            ts.delay = delay1;
        }
    }

    void OnEndMove()
    {
        this.count++;
        // Only the arrival of the last coin starts the closing group animation. For example, with
        // goldCount 10, the tenth call does.
        if (this.count >= this.goldCount)
        {
            Utils.SetActive(this.itgAnimation.gameObject, true);
            this.itgAnimation.Receiver = this.gameObject;
            this.itgAnimation.functionName = "OnEndAnimation";
            this.itgAnimation.OnStart();
        }
    }

    void OnEndAnimation()
    {
        Utils.SetActive(this.itgAnimation.gameObject, false);
        // The gold shown in the player data is set from GameCache once the animation has finished.
        PlayerManager.instance.SetProperty(Property.gold, GameCache.cachedGold);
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
