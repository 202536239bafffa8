/*
 * Runs a three-choice hand game against a dungeon general. The ModeResponse setter fills in names
 * and picks a random reward icon. A tween callback then starts a ten-second countdown through
 * StartMore. The player presses a choice through OnMore, or the game auto-selects one when the
 * countdown runs out. SelectionMore fixes the outcome at random in sussIndex. Mora then derives
 * the opponent's choice from that outcome, and EndMore reveals both choices. OnEndMore sends a
 * success or failure request, or resets everything for another round when the outcome is 2.
 * OnUpdateMoreTime2 polls until a choice exists.
 */
using System;
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;
using com.think.scene.dungeonMap;


public class FightEventMoraViewScript : SceneViewer
{
    public UISprite spriteRewardIcon;
    public TweenPosition []pMore;
    public TweenRotation []rMore;
    public UISprite[] spriteMore;
    public UISprite spriteMoreResult;
    public TweenScale tSMoreResult;
    Transform tMore_p, tMore_m;
    public GameObject objMora;
    public ActiveTweenGroup[] groupTip;
    public UISprite spriteAutoSelection;
    public UILabel labelMoreTime;
    public UISprite spriteTime;
    public UITexture texturePlayer;
    public UILabel labelPlayerName;
    public UILabel labelMonsterName;
    int moveCount;
    int maxMoveCount;
    bool isAutoMore;
    int sussIndex = -1;
    int sussCount = 0;

    int moreCount;
    int tempMoreIndex = -1;
    int tempMoreIndex2 = -1;
    string[] moreName = { "10644", "10645", "10646" };
    int moreTime = 10;
    float destly = 0.05f;
    Vector3 vMove = Vector3.zero;
    private int moreKeyIndex = -1;
    float moreDurationTime = 0.3f;
    float moreWaitTime = 0.1f;
    float moreDuntion = 0.1f;
    private byte rewardIndex;
    private DungeonGeneralModelResponse modeResponse;

    void Awake()
    {
        tMore_p = spriteMore[0].transform;
        tMore_m = spriteMore[1].transform;
        // The shuffle tween's original duration is kept so that ResetMore can restore it after
        // ResetMoreStart shortens it.
        moreDurationTime = pMore[0].duration;
    }

    /// <summary>
    /// Counts down once a second. At zero it switches to auto mode, which blocks manual input, and
    /// starts the highlight hopping between the three slots for 12 to 21 steps.
    /// </summary>
    void OnUpdateMoreTime()
    {
        if (moreTime > 0)
        {
            moreTime--;
            labelMoreTime.text = Convert.ToString(moreTime);
            Invoke("OnUpdateMoreTime", 1);
        } else
        {
            labelMoreTime.text = string.Empty;
            Utils.SetActive(spriteAutoSelection.gameObject, true);
            maxMoveCount = Utils.GetRand(12, 21);
            vMove = spriteAutoSelection.transform.localPosition;
            isAutoMore = true;
            Invoke("OnUpdateMoreSelection", destly);
        }
    }

    /// <summary>
    /// Builds a material for the player portrait from the texture Login/Player-&lt;icon&gt;, using
    /// the Unlit/Transparent Colored shader.
    /// </summary>
    protected override void _OnStart()
    {
        base._OnStart();
        Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
        string icon = Convert.ToString(PlayerManager.instance.Icon);
        Texture2D t2d = Utils.LoadTextureAsResource("Login/Player-" + icon) as Texture2D;
        mat.mainTexture = t2d;
        texturePlayer.material = mat;
    }

    /// <summary>
    /// Each step moves the highlight one slot, in the order middle, right, left, and waits 0.01s
    /// longer than the previous step. When the steps run out, the slot last shown is selected. For
    /// example, with maxMoveCount 12 the final position is 151*(12%3-1) = -151, and the selection
    /// is (13-1)%3+1 = 1, which maps back to -151.
    /// </summary>
    void OnUpdateMoreSelection()
    {
        if (moveCount ++ < maxMoveCount)
        {
            destly += 0.01f;
            vMove.x = 151 * (moveCount % 3 - 1);
            spriteAutoSelection.transform.localPosition = vMove;
            Invoke("OnUpdateMoreSelection", destly);
        } else
        {
            SelectionMore((moveCount - 1) % 3 + 1);
        }

    }

    /// <summary>
    /// Runs once per round, guarded by sussIndex being -1. Outcome 0 or 1 is drawn at random, and
    /// outcome 2 replaces it on a roll of 11 out of GetRand(0, 100). On the third outcome 2, the
    /// outcome is redrawn as 0 or 1. The chosen slot is 1-based: 1 → -151, 2 → 0, 3 → 151.
    /// </summary>
    void SelectionMore(int index)
    {
        if (sussIndex == -1)
        {
            sussIndex = Utils.GetRand(0, 1);
            if (Utils.GetRand(0, 100) == 11)
            {
                sussIndex = 2;
            }
            if (sussIndex == 2)
            {
                sussCount++;
            }

            if (sussCount >= 3)
            {
                sussIndex = Utils.GetRand(0, 1);
            }
            moreKeyIndex = index;
            vMove.x = 151 * ((moreKeyIndex - 1) % 3 - 1);
            spriteAutoSelection.transform.localPosition = vMove;
            Utils.SetActive(spriteAutoSelection.gameObject, true);
        }
    }

    /// <summary>
    /// Derives the opponent's choice from the player's choice and the outcome. For example, player
    /// 1 gets opponent 3 when sussIndex is 0 and opponent 2 otherwise, and outcome 2 copies the
    /// player's choice. The parity of moreCount decides whether the shuffle stops at once or after
    /// one more tween cycle before the reveal.
    /// </summary>
    void Mora()
    {
        tempMoreIndex = moreKeyIndex;
        switch (tempMoreIndex)
        {
            case 1:
                tempMoreIndex2 = sussIndex == 0 ? 3 : 2;
                break;
            case 2:
                tempMoreIndex2 = sussIndex == 0 ? 1 : 3;
                break;
            case 3:
                tempMoreIndex2 = sussIndex == 0 ? 2 : 1;
                break;
            default:
                break;
        }
        if (sussIndex == 2)
        {
            tempMoreIndex2 = tempMoreIndex;
        }

        if ((moreCount % 2) == 1)
        {
            ResetMoreStop();
            Invoke("ResetMoreStart", moreWaitTime);
        } else
        {
            Invoke("ResetMoreStop", moreDurationTime);
            Invoke("ResetMoreStart", moreWaitTime + moreDurationTime * 2);
        }

    }

    void ResetMoreStop()
    {
        pMore[1].enabled = rMore[1].enabled = rMore[0].enabled = pMore[0].enabled = false;
    }


    /// <summary>
    /// Replays the shuffle tweens at the short reveal duration, and EndMore fires once that
    /// duration has passed.
    /// </summary>
    void ResetMoreStart()
    {
        pMore[1].enabled = rMore[1].enabled = rMore[0].enabled = pMore[0].enabled = true;
        pMore[0].duration = pMore[1].duration = rMore[0].duration = rMore[1].duration = moreDuntion;
        Invoke("EndMore", moreDuntion);
    }

    /// <summary>
    /// Handles a player's choice button. Presses are ignored once auto-selection has begun.
    /// Otherwise the countdown is cancelled and hidden before the choice is recorded.
    /// </summary>
    void OnMore(int keyEvent)
    {
        if (isAutoMore == false)
        {
            CancelInvoke("OnUpdateMoreSelection");
            CancelInvoke("OnUpdateMoreTime");
            Utils.SetActive(labelMoreTime.gameObject, false);
            Utils.SetActive(spriteTime.gameObject, false);
            SelectionMore(keyEvent);
        }
    }

    /// <summary>
    /// Shows both chosen sprites, which are 1-based indexes into moreName. The result sprite name
    /// is 10647 plus the outcome.
    /// </summary>
    void EndMore()
    {
        pMore[1].enabled = rMore[1].enabled = rMore[0].enabled = pMore[0].enabled = false;
        spriteMore[0].spriteName = moreName[tempMoreIndex - 1];
        spriteMore[1].spriteName = moreName[tempMoreIndex2 - 1];
        spriteMoreResult.spriteName = string.Empty + (10647 + sussIndex);
        Utils.SetActive(spriteMoreResult.gameObject, true);
        tSMoreResult.Play(true);
        Invoke("OnEndMore", 1.6f);
    }

    /// <summary>
    /// Picks the reward as a 1-based index so it can be sent as is in OnEndMore, and shows it
    /// through the 0-based icon array.
    /// </summary>
    public DungeonGeneralModelResponse ModeResponse { set {

            modeResponse = value;
            labelMonsterName.text = modeResponse.GeneralName;
            labelPlayerName.text = Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));
            rewardIndex = (byte)Utils.GetRand(1, EventManager.instance.GetDiceIcon.Length);
            spriteRewardIcon.spriteName = EventManager.instance.GetDiceIcon[rewardIndex - 1];
            Utils.SetActive(spriteRewardIcon.gameObject, true);
        } 
    }
    /// <summary>
    /// Outcome 0 sends the event request with the reward packed as type 2 and marks the general as
    /// beaten. Outcome 1 leaves the view and sends the failure request. Outcome 2 plays the result
    /// scale tween in reverse, and ResetMore runs when it finishes.
    /// </summary>
    void OnEndMore()
    {

        if (sussIndex == 0)
        {
            RequestFactory.SendDungeonEventRequest(9, GameCache.CurrentDungeonId, this.modeResponse.General_id,GameCache.dungeonMapID,true,0,true,Utils.GetIntData(2,rewardIndex,0,0));
            SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220).SetDungeonGeneralIsSucc(this.modeResponse.General_id);
        }else if (sussIndex == 1)
        {
            OnBack();
            RequestFactory.SendDungeonRequest(2, GameCache.CurrentDungeonId, this.modeResponse.General_id,GameCache.dungeonMapID,false,0,true);
        } else if (sussIndex == 2)
        {
            tSMoreResult.eventReceiver = this.gameObject;
            tSMoreResult.callWhenFinished = "ResetMore";
            tSMoreResult.Play(false);
        }
    }

    /// <summary>
    /// Clears the tween callback first so later plays of tSMoreResult don't trigger another reset.
    /// It then restores the shuffle speed and faces and clears every per-round field. Finally it
    /// restarts both the countdown and the polling loop.
    /// </summary>
    void ResetMore(TweenScale ts)
    {
        ts.eventReceiver = null;
        ts.callWhenFinished = null;
        pMore[1].enabled = rMore[1].enabled = rMore[0].enabled = pMore[0].enabled = true;
        pMore[0].duration = pMore[1].duration = rMore[0].duration = rMore[1].duration = moreDurationTime;
        spriteMore[0].spriteName = moreName[2];
        spriteMore[1].spriteName = moreName[2];
        moreTime = 10;
        labelMoreTime.text = Convert.ToString(moreTime);
        Utils.SetActive(labelMoreTime.gameObject, true);
        isAutoMore = false;
        Utils.SetActive(spriteAutoSelection.gameObject, false);
        destly = 0.05f;
        moveCount = 0;
        sussIndex = -1;
        OnUpdateMoreTime();
        moreCount = 0;
        Invoke("OnUpdateMoreTime2", moreDurationTime);
    }

    void OnPlayerMoveEnd(TweenPosition tw)
    {
        Invoke("StartMore", 0.5f);
    }
    protected override void EndViewTips()
    {
        Invoke("OnBack", 0.5f);
    }

    void StartMore()
    {
        Utils.SetActive(objMora, true);
        Invoke("OnUpdateMoreTime", 1f);
        Invoke("OnUpdateMoreTime2",moreDurationTime);
    }

    /// <summary>
    /// Polls every moreDurationTime until SelectionMore has set an outcome, counting the polls.
    /// That count is what Mora uses for timing.
    /// </summary>
    void OnUpdateMoreTime2()
    {
        moreCount++;
        if (sussIndex != -1)
        {
            Mora();
        } else
        {
            Invoke("OnUpdateMoreTime2", moreDurationTime);
        }
    }
}
