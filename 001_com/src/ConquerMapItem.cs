/*
 * Drives one clickable region of the conquest map: it shows the region's lock state, an owner
 * banner when the state data carries a nonzero user id, a resource flag when something can be
 * collected, and rising award text after a collection. ConquerMapViewScript sets IsConquer and
 * Scene on every item at start, then routes server data in through StateResponse and
 * CollectResponse. StateResponse either shows the banner with a plunder tint or calls
 * RestorationMap, which uses translateResource to pick one pending resource and show its flag.
 * OnSelection branches on the lock state to send a plunder, collect or dungeon request or to open
 * a scene. Award texts are queued in awardContents and popped one every 0.6 seconds by addAward.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Think;
using com.think;
using com.think.messages;
using com.think.data.prefab;
using com.think.game.map;
using com.think.manager.guide;
using com.think.data.cache.general;

/// <summary>
/// Where a region stands against the player's conquest progress: ConquerMapViewScript.unlockMap
/// gives regions before the current one UnLock and regions after it Lock. The current region gets
/// Current, or Wait while its unlock animation runs.
/// </summary>
public enum LockState : byte
{
    UnLock = 0,
    Wait,
    Current,
    Lock,
}

public class ConquerMapItem : UnityEngine.MonoBehaviour, HandleGuideListener
{
    /// <summary>
    /// Scales for the resource flag's parent in RestorationMap: vS_min when Output_type is 0,
    /// vS_max for any other value.
    /// </summary>
    private Vector3 vS_max = new Vector3(1.5f, 1.5f, 1f);
    private Vector3 vS_min = new Vector3(1f, 1f, 1f);

    public UILabel labelName;
    public UISprite spriteBackground;
    public UISprite spriteCollectionFlag;
    public UITexture spriteBuilding;
    public UITexture textureBackground;

    public UISprite spriteBannerIcon;
    public UILabel labelBannerName;

    private int resourceValue;
    private bool mIsConquer;
    private bool mIsCanCollect;
    /// <summary>
    /// mCollectResponse holds the latest collect result and feeds the award text. mStateResponse
    /// holds the region's owner and pending resources and is read by RestorationMap,
    /// translateResource and the plunder checks.
    /// </summary>
    private WorldCollectResponse mCollectResponse;
    private WorldCollectResponse mStateResponse;
    /// <summary>
    /// Queue of award strings that addAward shows one at a time; InitCollectShow clears it for each
    /// new collect result.
    /// </summary>
    private List<string> awardContents = new List<string>();

    /// <summary>
    /// Stays Lock until unlockMap assigns a state.
    /// </summary>
    private LockState mLockState = LockState.Lock;

    /// <summary>
    /// Code of the resource waiting to be collected, with 0 meaning none. translateResource sets it
    /// from mStateResponse and InitCollectShow resets it to 0.
    /// ConquerMapViewScript.CheckCanAllCollection reads it to decide whether to show the collection
    /// notify. A nonzero value n selects Param.SOURCE_ICON[n - 1].
    /// </summary>
    public byte ResourceType
    {
        get;
        set;
    }

    public bool IsConquer
    {
        // Besides storing the flag, this setter copies MapId from the sibling
        // UIButtonEventScript's keyEvent, so MapId is valid only after it runs. It also sets the
        // FunctionNotify id to one of two bases plus the map id; for example, with keyEvent 3 and
        // conquest on the id is 50110103. Only map 1 in conquest mode registers for guide
        // callbacks.
        set
        {
            mIsConquer = value;
            UIButtonEventScript script = GetComponent<UIButtonEventScript>();
            this.MapId = script.keyEvent;

            FunctionNotify notify = GetComponent<FunctionNotify>();
            notify.FunctionId = (mIsConquer ? 50110100 : 5012100) + script.keyEvent;
            if (mIsConquer && MapId == 1)
            {
                GuideManager.instance.registHandle(this);
            }
        }
    }

    /// <summary>
    /// Runs for every item, whether or not the IsConquer setter registered it.
    /// </summary>
    void OnDestroy()
    {
        GuideManager.instance.unregistHandle(this);
    }

    public int MapId
    {
        get;
        set;
    }

    public SceneViewer Scene
    {
        get;
        set;
    }

    /// <summary>
    /// Setting UnLock shows the building texture only if the latest guide id has already reached
    /// guideIdGetFirstCity. For map 1, handleGuide shows it later when the guide gets there. No
    /// state hides the texture again.
    /// </summary>
    public LockState SetLockState
    {
        get
        {
            return mLockState;
        }
        set
        {
            mLockState = value;
            if (mLockState == LockState.UnLock
                 && GameCache.lastestGuideId >= GeneralManager.instance.SixSecGeneralList.guideIdGetFirstCity
                 && this.spriteBuilding != null)
            {
                Utils.SetActive(spriteBuilding.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Setting false hides the collection flag. Setting true does not show it, which is why
    /// RestorationMap activates the flag itself before assigning true here.
    /// </summary>
    public bool IsCanCollect
    {
        get
        {
            return mIsCanCollect;
        }
        set
        {
            mIsCanCollect = value;
            if (this.spriteCollectionFlag != null)
            {
                if (!mIsCanCollect)
                {
                    Utils.SetActive(spriteCollectionFlag.gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// A collect result clears the collectable state, queues the award text and resets ResourceType
    /// to 0, so CheckCanAllCollection stops counting this region.
    /// </summary>
    public WorldCollectResponse CollectResponse
    {
        set
        {
            mCollectResponse = value;
            IsCanCollect = false;
            InitCollectShow();
        }
    }

    /// <summary>
    /// Returns the region to its unowned look: it hides the banner, fades the background to
    /// COLOR_UNLOCK and shows the flag for the first pending resource. mStateResponse must already
    /// be set, because translateResource and the Output_type check read it; the StateResponse
    /// setter assigns it before calling here.
    /// </summary>
    public void RestorationMap()
    {
        Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, false);
        setColor(ConquerMapViewScript.COLOR_UNLOCK, true);

        translateResource();
        if (ResourceType > 0)
        {
            spriteCollectionFlag.spriteName = Param.SOURCE_ICON[ResourceType - 1];
            spriteCollectionFlag.transform.parent.transform.localScale = ( mStateResponse.Output_type == 0 ) ? vS_min : vS_max;
            spriteCollectionFlag.MakePixelPerfect();
            Vector3 lpos = spriteCollectionFlag.transform.localPosition;
            // Fixes the flag's z at -0.03 after MakePixelPerfect and keeps its x and y.
            lpos.z = -0.03f;
            spriteCollectionFlag.transform.localPosition = lpos;
            Utils.SetActive(spriteCollectionFlag.gameObject, true);
        }
        // The region is collectable exactly when translateResource found a resource.
        IsCanCollect = ResourceType > 0;
    }

    public WorldCollectResponse StateResponse
    {
        get
        {
            return mStateResponse;
        }
        set
        {
            // The value must be non-null. A region counts as owned when user_id is set and
            // nonzero; it then shows the banner icon and name and takes the next plunder colour.
            // Any other state restores the region and shows its pending resource.
            mStateResponse = value;
            if (mStateResponse.__isset.user_id && mStateResponse.User_id != 0)
            {
                spriteBannerIcon.spriteName = Convert.ToString(mStateResponse.Banner_icon);
                labelBannerName.text = mStateResponse.Banner_name;
                Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, true);
                
                setPlunderColor();
            }
            else
            {
                RestorationMap();
            }
        }
    }

    /// <summary>
    /// Uses the same test as the StateResponse setter but returns false before any state arrives.
    /// unlockMap uses it so that earlier regions keep their plunder tint.
    /// </summary>
    public bool IsPlundered()
    {
        return mStateResponse != null && mStateResponse.__isset.user_id && mStateResponse.User_id != 0;
    }

    /// <summary>
    /// Cycles through COLOR_PLUNDERS with the shared static plunderIndex, so successive owned
    /// regions get different colours. The index wraps to 0 before use once it reaches the array
    /// length; with three colours, regions processed in order get colours 0, 1, 2, 0.
    /// ConquerMapViewScript resets the index on start and on focus.
    /// </summary>
    private void setPlunderColor()
    {
        if (ConquerMapViewScript.plunderIndex >= ConquerMapViewScript.COLOR_PLUNDERS.Length)
        {
            ConquerMapViewScript.plunderIndex = 0;
        }
        setColor(ConquerMapViewScript.COLOR_PLUNDERS[ConquerMapViewScript.plunderIndex], true);
        ConquerMapViewScript.plunderIndex++;
    }

    /// <summary>
    /// With isSpring, the colour tweens from its current value to c, and every call reuses one
    /// TweenColor per background, whose duration is set to 0.8 s only when it is created. Reset and
    /// Play then restart it toward the new target. Without isSpring the colour is set at once.
    /// </summary>
    public void setColor(Color c, bool isSpring)
    {
        if (isSpring)
        {
            TweenColor tc = this.textureBackground.GetComponent<TweenColor>();
            if (tc == null)
            {
                tc = this.textureBackground.gameObject.AddComponent<TweenColor>();
                tc.duration = 0.8f;
            }
            tc.from = this.textureBackground.color;
            tc.to = c;
            tc.Reset();
            tc.Play(true);
        }
        else
        {
            this.textureBackground.color = c;
        }
    }

    /// <summary>
    /// Private copy of the IsPlundered test, used by OnSelection.
    /// </summary>
    private bool BeCaptured()
    {
        return mStateResponse != null && mStateResponse.__isset.user_id && mStateResponse.User_id != 0;
    }

    /// <summary>
    /// In conquest mode a click is routed by lock state. Wait has no case, so clicks during the
    /// unlock animation do nothing. Otherwise the map id is forwarded to the owning scene's
    /// OnSelectionMap.
    /// </summary>
    private void OnSelection()
    {
        if (mIsConquer)
        {
            switch (mLockState)
            {
                case LockState.UnLock:
                    // Unlocked region: an owned one sends a plunder request carrying the player's
                    // own user id, and a collectable one asks to collect. Map 1 opens scene 60002,
                    // and any other map opens scene 60031 with this map's id and name.
                    if (BeCaptured())
                    {
                        int userId = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.user_id));
                        RequestFactory.SendNewPlunderRequest(6, userId, MapId, null);
                    }
                    else if (mIsCanCollect && this.spriteCollectionFlag != null)
                    {
                        RequestFactory.sendWorldCollectRequest(0, MapId);
                    }
                    else if (MapId == 1)
                    {
                        SceneManager.Instance.loadScene(60002);
                    }
                    else
                    {
                        MaterialCollectionViewScript script = SceneManager.Instance.loadScene<MaterialCollectionViewScript>(60031);
                        if (script)
                        {
                            script.MapId = MapId;
                            script.CollectionName = labelName.text;
                        }
                    }
                    break;

                case LockState.Current:
                    // Current region: if GameCache marks this map as checked or no stronghold item
                    // exists, the player enters the dungeon, through scene 60220 when IsNewDungeon
                    // is set or by a dungeon request otherwise. Else the stronghold is shown,
                    // reusing an open scene 60059 before loading a new one.
                    StrongholdItem item = WordMap.instance.GetStrongholdItem(MapId);
                    if (GameCache.IsCheckMap[MapId]
                        || item == null)
                    {
                        if (GameCache.IsNewDungeon)
                        {
                            DungeonMapViewScript script = SceneManager.Instance.loadScene<DungeonMapViewScript>(60220);
                            script.MapId = MapId;
                        }
                        else
                        {
                            RequestFactory.sendDungeonRequest(0, MapId, 0, 0, false, 0);
                        }
                    }
                    else
                    {
                        NewConquerMapViewScript dungeonScript = SceneManager.Instance.getSceneViewer<NewConquerMapViewScript>(60059);

                        if (dungeonScript == null)
                        {
                            dungeonScript = SceneManager.Instance.loadScene<NewConquerMapViewScript>(60059);
                        }

                        dungeonScript.SItem = item;
                    }
                    break;

                case LockState.Lock:
                    // Locked region: a stronghold item opens the same way. Without one, a player
                    // at level 10 or above sends collect request type 2, and lower levels get no
                    // response.
                    StrongholdItem item3 = WordMap.instance.GetStrongholdItem(MapId);
                    if (item3 != null)
                    {
                        NewConquerMapViewScript dungeonScript = SceneManager.Instance.getSceneViewer<NewConquerMapViewScript>(60059);

                        if (dungeonScript == null)
                        {
                            dungeonScript = SceneManager.Instance.loadScene<NewConquerMapViewScript>(60059);
                        }

                        dungeonScript.SItem = item3;
                    }
                    else
                    {
                        int level = Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.playerLevel));
                        if (level > 9)
                        {
                            RequestFactory.sendWorldCollectRequest(2, MapId);
                        }
                    }
                    break;
            }
        }
        else
        {
            Scene.gameObject.SendMessage("OnSelectionMap", MapId, UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Builds one award line per positive field, in the fixed order of the checks below. A result
    /// with Money 50 and Forces 20 queues two lines, money first, which addAward shows 0.6 s apart.
    /// It then clears ResourceType.
    /// </summary>
    private void InitCollectShow()
    {
        awardContents.Clear();
        if (mCollectResponse.Food > 0)
        {
            awardContents.Add("粮食+" + mCollectResponse.Food);
        }
        if (mCollectResponse.Money > 0)
        {
            awardContents.Add("铜钱+" + mCollectResponse.Money);
        }
        if (mCollectResponse.Forces > 0)
        {
            awardContents.Add("兵力+" + mCollectResponse.Forces);
        }
        if (mCollectResponse.Exploit > 0)
        {
            awardContents.Add("军功+" + mCollectResponse.Exploit);
        }
        if (mCollectResponse.Technique > 0)
        {
            awardContents.Add("知识点+" + mCollectResponse.Technique);
        }
        addAward();
        ResourceType = 0;
    }

    /// <summary>
    /// Takes only the first positive field in the order Money, Food, Forces, Exploit, Technique,
    /// Prestige, General_soul and maps it to a resource code. For example, Money 0 and Food 30
    /// gives ResourceType 7 and resourceValue 30. If no field is positive, ResourceType stays 0 and
    /// resourceValue keeps its old value.
    /// </summary>
    private void translateResource()
    {
        ResourceType = 0;
        if (mStateResponse.Money > 0)
        {
            ResourceType = 1;
            resourceValue = mStateResponse.Money;
            return;
        }
        else if (mStateResponse.Food > 0)
        {
            ResourceType = 7;
            resourceValue = mStateResponse.Food;
            return;
        }
        else if (mStateResponse.Forces > 0)
        {
            ResourceType = 13;
            resourceValue = mStateResponse.Forces;
            return;
        }
        else if (mStateResponse.Exploit > 0)
        {
            ResourceType = 3;
            resourceValue = mStateResponse.Exploit;
            return;
        }
        else if (mStateResponse.Technique > 0)
        {
            ResourceType = 6;
            resourceValue = mStateResponse.Technique;
            return;
        }
        else if (mStateResponse.Prestige > 0)
        {
            ResourceType = 4;
            resourceValue = mStateResponse.Prestige;
            return;
        }
        else if (mStateResponse.General_soul > 0)
        {
            ResourceType = 11;
            resourceValue = mStateResponse.General_soul;
            return;
        }
    }

    /// <summary>
    /// Shows the head of the queue and, while items remain, schedules itself again by name after
    /// 0.6 s, so the lines appear one by one. An empty queue does nothing.
    /// </summary>
    private void addAward()
    {
        if (awardContents.Count > 0)
        {
            string content = awardContents[0];
            awardContents.RemoveAt(0);
            addAwardTip(content);
            if (awardContents.Count > 0)
            {
                Invoke("addAward", 0.6f);
            }
        }
    }

    /// <summary>
    /// Creates a temporary label under this region that uses the region name's font. It fades in
    /// over 0.3 s while rising from y 40 to y 120 over 1 s, and the position tween calls
    /// EndAwardTip on this object when it finishes.
    /// </summary>
    private void addAwardTip(String content)
    {
        GameObject uiGameObject = new GameObject("Label - Award");
        uiGameObject.layer = gameObject.layer;
        uiGameObject.transform.parent = gameObject.transform;
        UILabel lblBattleDesc = uiGameObject.AddComponent<UILabel>();
        lblBattleDesc.font = labelName.font;
        lblBattleDesc.transform.localScale = new Vector3(32, 32, 1);
        lblBattleDesc.transform.localPosition = new Vector3(0, 40, -0.5f);
        lblBattleDesc.color = Color.yellow;
        lblBattleDesc.effectStyle = UILabel.Effect.Shadow;
        lblBattleDesc.effectColor = Color.black;
        lblBattleDesc.depth = 20;
        lblBattleDesc.text = content;

        TweenPosition tweenPosition = lblBattleDesc.gameObject.AddComponent<TweenPosition>();
        tweenPosition.from = new Vector3(0, 40, -0.5f);
        tweenPosition.to = new Vector3(0, 120, -0.5f);
        tweenPosition.method = UITweener.Method.EaseInOut;
        tweenPosition.duration = 1f;
        tweenPosition.eventReceiver = gameObject;
        tweenPosition.callWhenFinished = "EndAwardTip";

        TweenAlpha tweenAlpha = lblBattleDesc.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 0.01f;
        tweenAlpha.to = 1f;
        tweenAlpha.duration = 0.3f;
    }

    /// <summary>
    /// Removes the finished label's tween components at once, then destroys the label 0.2 s later.
    /// </summary>
    private void EndAwardTip(TweenPosition pos)
    {
        GameObject labelObj = pos.gameObject;
        TweenPosition tp = labelObj.GetComponent<TweenPosition>();
        DestroyImmediate(tp);
        TweenScale ts = labelObj.GetComponent<TweenScale>();
        DestroyImmediate(ts);
        Destroy(labelObj, 0.2f);
    }

    /// <summary>
    /// Guide callback, registered only for map 1 in conquest mode. It shows the building once the
    /// guide reaches guideIdGetFirstCity and the region is unlocked, which covers SetLockState
    /// having run before the guide got that far.
    /// </summary>
    public void handleGuide(int guideId)
    {
        if (guideId >= GeneralManager.instance.SixSecGeneralList.guideIdGetFirstCity
         && mLockState == LockState.UnLock
         && this.spriteBuilding != null)
        {
            Utils.SetActive(spriteBuilding.gameObject, true);
        }
    }
}
