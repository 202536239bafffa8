/*
 * Player variant of the boss-fight unit: it limits how many attacks a unit makes before fading
 * out, shows server-provided player data and hides sprites as the unit is hit. Awake prepares the
 * sprites in the idle pose and sets a default limit of 3 attacks, and a Harm of -1 lifts the
 * limit.
 */
using UnityEngine;

public class BossPlayerInfoScript : BossObjectUpdateScript
{
    public UILabel labelSignals;
    public GameObject parentIcon;
    public UISprite spriteIcon;
    private com.think.messages.PlayerBossFightResponse response;
    public int MaxBeFightNum { get; set; }

    /// <summary>
    /// The setter copies Signals to the label and User_id to ID, so the response must be non-null.
    /// </summary>
    public  com.think.messages.PlayerBossFightResponse Respone
    {
        get { return response; }
        set {
            response = value;
            labelSignals.text = response.Signals;
            ID = response.User_id;
        }
    }
    void Awake()
    {
        OnStart();
        StartActive(false);
        MaxBeFightNum = 3;
    }
    /// <summary>
    /// Clears the receiver so this callback fires only once for the tween, then hands the unit to
    /// the parent view.
    /// </summary>
    void OnToTarget(TweenPositionStep tween)
    {
        tween.eventReceiver = null;
        MParntBossView.InputFight(this);
    }
    public void SetIcon(int icon)
    {
        // The icon number is used directly as the sprite name.
        spriteIcon.spriteName = System.Convert.ToString(icon);  
        Utils.SetActive(parentIcon, true);
    }
    public void CloseIcon()
    {
        Utils.SetActive(parentIcon, false);
    }
    public override void BeFight()
    {
        // The compare uses the count before the increment: with a limit of 3, calls at counts 0, 1
        // and 2 attack and the fourth ends the unit. Every call counts, even when base.BeFight
        // ignores it because the unit is not waiting.
        if (fightData++ < MaxBeFightNum || Harm==-1)
        {
            base.BeFight();
        }
        else
        {
            EndFrame();
        }
    }
    protected override void StartFight()
    {
        // Checks without incrementing; the counting is done by BeFight.
        if (fightData < MaxBeFightNum || Harm == -1)
        {
            BeFight();
        }
        else
        {
            EndFrame();
        }
    }
    public override void BeAttacked()
    {
        base.BeAttacked();
        // When there is more than one enemy and the unit is not unlimited, the first fightData
        // sprites in name order are hidden; after 2 attacks, sprites 0 and 1 are hidden.
        if (Harm != -1 && maxEnemyNum>1)
        {
            for (int i = 0; i < fightData; i++)
            {
                if (spriteLists.Count > i)
                {
                    Utils.SetActive(spriteLists[i].gameObject, false);
                }
            }
        }
    }
}
