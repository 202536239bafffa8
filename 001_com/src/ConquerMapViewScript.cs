/*
 * Runs the conquest map scene: it owns the ConquerMapItem array, marks each region as unlocked,
 * current or locked from the player's conquest progress, and plays the glow animation that reveals
 * a newly opened region. On start it puts every item in conquest mode, sets fixed drag bounds,
 * centres the view on the animating or current map and requests state with collect type 3. Server
 * replies arrive through Responses, which passes each entry to the item whose MapId matches.
 * checkOccupyAnim first runs when both _OnStart and setFocus have happened, from whichever comes
 * second, and again on each later setFocus. Map ids start at 1, so map n is conquerMaps[n - 1].
 */
using System;
using System.Threading;
using UnityEngine;
using Think;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.cache.player;
using com.think.data.cache.cd;
using com.think.data.cache.general;

public class ConquerMapViewScript : SceneViewer
{

    /// <summary>
    /// 地图滚动层
    /// </summary>
    public UIDraggablePanel draggablePanel;
    /// <summary>
    /// 地图数组(只有边界颜色)
    /// </summary>
    public ConquerMapItem[] conquerMaps;
    /// <summary>
    /// 解锁地图光芒贴图
    /// </summary>
    public UITexture textureUnlock;
    /// <summary>
    /// 战火根节点
    /// </summary>
    public Transform fightingRoot;

    public GameObject fightX2;

    /// <summary>
    /// COLOR_UNLOCK tints unlocked regions. ConquerMapItem.setPlunderColor cycles through
    /// COLOR_PLUNDERS using plunderIndex.
    /// </summary>
    public readonly static Color COLOR_LOCK = new Color(187f / 255f, 1, 104f / 255);
    public readonly static Color COLOR_UNLOCK = new Color(1, 114f / 255f, 114f / 255f);
    public readonly static Color[] COLOR_PLUNDERS = { new Color(16f / 255, 143f / 255, 196f / 255), new Color(1, 165f / 255f, 2f / 255), new Color(194f / 255, 117f / 255, 56f / 255) };

    private bool isStarted = false;
    private bool isFocus = false;
    private bool isPlayAnim = false;

    /// <summary>
    /// Z offsets for region backgrounds: the current region sits at 0.3 and all others at 0.2.
    /// </summary>
    private readonly Vector3 positionCustom = new Vector3(0, 0, 0.2f);
    private readonly Vector3 positionCurrent = new Vector3(0, 0, 0.3f);
    /// <summary>
    /// Count of regions before the current one, recomputed by each unlockMap call.
    /// </summary>
    private int unlockSum = 0;
    
    public GameObject objFightingRoot;
    private MainUI main;

    /// <summary>
    /// Shared colour cursor for ConquerMapItem.setPlunderColor; it is reset on start and on every
    /// focus, so colours begin again from the first entry.
    /// </summary>
    public static int plunderIndex = 0;

    /// <summary>
    /// Until the guide reaches guideIdDisableAllCloud, this instantiates the prefab of component
    /// 40190 beside the draggable panel, stops dragging and hides region names.
    /// </summary>
    protected override void _OnAwake()
    {
        base._OnAwake();

        if (GameCache.lastestGuideId < GeneralManager.instance.SixSecGeneralList.guideIdDisableAllCloud)
        {
            PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40190);
            Utils.getInst(draggablePanel.transform.parent.gameObject, Resources.Load(item.Path));
            draggablePanel.enabled = false;
            hideMapName();
        }
    }

    /// <summary>
    /// The loop starts at 1, so the first region's name and background are never changed by
    /// showMapName or hideMapName.
    /// </summary>
    public void showMapName()
    {
        for (int i = 1; i < conquerMaps.Length; i++)
        {
            Utils.SetActive(conquerMaps[i].labelName.gameObject, true);
            Utils.SetActive(conquerMaps[i].spriteBackground.gameObject, true);
        }
    }

    private void hideMapName()
    {
        for (int i = 1; i < conquerMaps.Length; i++)
        {
            Utils.SetActive(conquerMaps[i].labelName.gameObject, false);
            Utils.SetActive(conquerMaps[i].spriteBackground.gameObject, false);
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();

        // Setting IsConquer also makes each item read its MapId. This must happen before the type
        // 3 request at the end of this method, whose replies are routed by MapId.
        foreach (ConquerMapItem item in conquerMaps)
        {
            item.IsConquer = true;
            item.Scene = this;
        }
        plunderIndex = 0;

        this.isStarted = true;
        if (isFocus && !isPlayAnim)
        {
            checkOccupyAnim();
        }

        // Replaces the panel's drag bounds with a fixed 1380 by 1122 box centred on the origin.
        Bounds bounds = this.draggablePanel.bounds;
        Vector3 size = bounds.size;
        size.x = 1380;
        size.y = 1122;
        bounds.size = size;
        bounds.center = Vector3.zero;
        this.draggablePanel.bounds = bounds;

        // Centres on the animating map when an animation is pending (id other than -1) and on the
        // current map otherwise. This happens only after the guide has passed
        // guideIdDisableAllCloud, and only for ids 1 through conquerMaps.Length.
        if (PlayerManager.instance.ConquerAnimationMapId == -1)
        {
            if (GameCache.lastestGuideId >= GeneralManager.instance.SixSecGeneralList.guideIdDisableAllCloud)
            {
                if (PlayerManager.instance.ConquerCurrentMapId > 0 && PlayerManager.instance.ConquerCurrentMapId < conquerMaps.Length + 1)
                {
                    UICenter.Recenter(conquerMaps[PlayerManager.instance.ConquerCurrentMapId - 1].gameObject, false);
                }
            }
        }
        else
        {
            if (GameCache.lastestGuideId >= GeneralManager.instance.SixSecGeneralList.guideIdDisableAllCloud)
            {
                if (PlayerManager.instance.ConquerAnimationMapId > 0 && PlayerManager.instance.ConquerAnimationMapId < conquerMaps.Length + 1)
                {
                    UICenter.Recenter(conquerMaps[PlayerManager.instance.ConquerAnimationMapId - 1].gameObject, false);
                }
            }
        }

        main = GetComponentView<MainUI>();
        int level = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        // The fighting root is shown from level 30 up.
        if (level >= 30)
        {
            objFightingRoot.SetActive(true);
        }

        // Type 3 asks for every region's state; the reply comes back through Responses.
        RequestFactory.sendWorldCollectRequest(3, 0);
    }

    protected override void _OnEable()
    {
        if (SceneManager.Instance)
        {
            SceneManager.Instance.PlaySound(4, true);
        }
        base._OnEable();
    }

    public override void setFocus()
    {
        base.setFocus();
        isFocus = true;
        plunderIndex = 0;
        if (isStarted && !isPlayAnim)
        {
            checkOccupyAnim();
        }

    }

    public override void OnBack()
    {
        base.OnBack();
        SceneManager.BackScene();
    }

    /// <summary>
    /// Re-evaluates the collection notify each time the scene resets.
    /// </summary>
    public override void _OnReset()
    {
        base._OnReset();

        CheckCanAllCollection();
    }

    /// <summary>
    /// Rotates a point that lies distance units along +x by direction degrees about z and fixes z
    /// at 0.25. For example, distance 100 and direction 90 give about (0, 100, 0.25).
    /// </summary>
    private Vector3 getUnlockTexturePosition(float distance, int direction)
    {
        Quaternion qt = Quaternion.Euler(0, 0, direction);
        Vector3 position = qt * new Vector3(distance, 0, 0);
        position.z = 0.25f;
        return position;
    }

    /// <summary>
    /// 战役地图开启动画
    /// </summary>
    private void checkOccupyAnim()
    {
        if (PlayerManager.instance.ConquerAnimationMapId == -1)
        {
            unlockMap(PlayerManager.instance.ConquerCurrentMapId, 0f, PlayerManager.instance.ConquerCurrentPresent, PlayerManager.instance.ConquerCurrentDirection, false);
        }
        else
        {
            unlockMap(PlayerManager.instance.ConquerAnimationMapId, PlayerManager.instance.ConquerAnimationPresentFrom, PlayerManager.instance.ConquerAnimationPresentTo, PlayerManager.instance.ConquerAnimationDirection, true);
        }
    }

    /// <summary>
    /// Lays out every region against mapId. Earlier regions become UnLock and get their tint
    /// restored unless owned, later regions become Lock, and the region at mapId - 1 gets the glow.
    /// The glow sits beyond the region's edge along direction and is pulled inward by persent times
    /// the region width. For a background scaled 200 by 150 the glow is 250 wide, so the base
    /// distance is 100 + 125 = 225; persent 0.5 takes 100 off, giving 125.
    /// </summary>
    private void unlockMap(int mapId, float persentFrom, float persentTo, int direction, bool isAnim)
    {
        unlockSum = 0;
        int index = mapId - 1;

        for (int i = 0, count = conquerMaps.Length; i < count; i++)
        {
            UITexture bg = conquerMaps[i].textureBackground;

            if (i < index)
            {
                if (!conquerMaps[i].IsPlundered())
                {
                    TweenColor tc = bg.GetComponent<TweenColor>();
                    if (tc != null)
                    {
                        DestroyImmediate(tc);
                    }

                    bg.color = COLOR_UNLOCK;
                }
                bg.transform.localPosition = positionCustom;
                conquerMaps[i].SetLockState = LockState.UnLock;

                unlockSum++;
            }
            else if (i > index)
            {
                bg.transform.localPosition = positionCustom;
                conquerMaps[i].SetLockState = LockState.Lock;

            }
            else
            {
                bg.transform.localPosition = positionCurrent;

                Vector3 unlockScale = bg.transform.localScale;
                // The glow size is the background's diagonal, so it spans the region whatever its
                // proportions.
                float scale1 = (float)Math.Sqrt(unlockScale.x * unlockScale.x + unlockScale.y * unlockScale.y);
                Vector3 lightScale = new Vector3(scale1, scale1, 1);
                lightScale.z = 1;
                textureUnlock.transform.localScale = lightScale;
                textureUnlock.transform.parent = bg.transform.parent;
                // With isAnim, the glow tweens from persentFrom to persentTo over 2 s while the
                // region sits in Wait. afterAnim then lays out the final state.
                if (isAnim)
                {
                    float scale = bg.transform.localScale.x / 2 + textureUnlock.transform.localScale.x / 2;
                    float unlockDistanceFrom = scale - bg.transform.localScale.x * persentFrom;
                    float unlockDistanceTo = scale - bg.transform.localScale.x * persentTo;

                    Vector3 fromPos = getUnlockTexturePosition(unlockDistanceFrom, direction);
                    Vector3 toPos = getUnlockTexturePosition(unlockDistanceTo, direction);
                    textureUnlock.transform.localPosition = fromPos;
                    Utils.SetActive(textureUnlock.gameObject, true);

                    TweenPosition tweenPos = textureUnlock.GetComponent<TweenPosition>();
                    // Any old position tween is removed first, so only the new one drives the glow
                    // and calls afterAnim.
                    if (tweenPos != null)
                    {
                        DestroyImmediate(tweenPos);
                    }
                    tweenPos = textureUnlock.gameObject.gameObject.AddComponent<TweenPosition>();
                    tweenPos.from = fromPos;
                    tweenPos.to = toPos;
                    tweenPos.duration = 2;
                    tweenPos.eventReceiver = gameObject;
                    tweenPos.callWhenFinished = "afterAnim";

                    conquerMaps[i].SetLockState = LockState.Wait;
                }
                else
                {
                    // Without animation, the glow is placed at persentTo and the fight effect
                    // moves onto the region. The background gets a ping-pong pulse 0.1 darker per
                    // channel, but only if it has no TweenColor yet; an existing one is kept as it
                    // is.
                    float scale2 = bg.transform.localScale.x / 2 + textureUnlock.transform.localScale.x / 2 - bg.transform.localScale.x * persentTo;
                    textureUnlock.transform.localPosition = getUnlockTexturePosition(scale2, direction);
                    Utils.SetActive(textureUnlock.gameObject, true);

                    fightingRoot.parent = bg.transform.parent;
                    fightingRoot.localPosition = Vector3.zero;
                    Utils.SetActive(fightingRoot.gameObject, true);

                    TweenColor tc = bg.gameObject.GetComponent<TweenColor>();
                    if (tc == null)
                    {
                        Color from = bg.color;
                        Color to = new Color(from.r - 0.1f, from.g - 0.1f, from.b - 0.1f);
                        tc = bg.gameObject.AddComponent<TweenColor>();
                        tc.from = from;
                        tc.to = to;
                        tc.duration = 0.2f;
                        tc.style = UITweener.Style.PingPong;
                    }
                    conquerMaps[i].SetLockState = LockState.Current;
                }
            }
        }
    }

    /// <summary>
    /// Called when the glow tween finishes. It lays out the final non-animated state from the
    /// current map's progress and clears the animation state in PlayerManager, so later focus calls
    /// take the -1 branch. It then recentres on the current map.
    /// </summary>
    private void afterAnim()
    {
        unlockMap(PlayerManager.instance.ConquerCurrentMapId, 0f, PlayerManager.instance.ConquerCurrentPresent, PlayerManager.instance.ConquerCurrentDirection, false);
        PlayerManager.instance.resetConquerAnimationState();
        if (GameCache.lastestGuideId >= GeneralManager.instance.SixSecGeneralList.guideIdDisableAllCloud)
        {
            if (PlayerManager.instance.ConquerCurrentMapId > 0 && PlayerManager.instance.ConquerCurrentMapId < conquerMaps.Length + 1)
            {
                UICenter.Recenter(conquerMaps[PlayerManager.instance.ConquerCurrentMapId - 1].gameObject);
            }
        }
    }

    /// <summary>
    /// Handles clicks forwarded by items that are not in conquest mode. The current map sends a
    /// dungeon request first, even when it is map 1. Otherwise map 1 opens scene 60002 and earlier
    /// maps open scene 60031 with their label text; later maps are ignored.
    /// </summary>
    void OnSelectionMap(int index)
    {
        if (index == PlayerManager.instance.ConquerCurrentMapId)
        {
            RequestFactory.SendDungeonRequest(0, index, 0, 0, false, 0, true);

        }
        else if (index == 1)
        {
            SceneManager.Instance.loadScene(60002);
        }
        else if (index < PlayerManager.instance.ConquerCurrentMapId)
        {
            MaterialCollectionViewScript script = SceneManager.loadScene<MaterialCollectionViewScript>(60031);
            if (script)
            {
                script.MapId = index;
                script.CollectionName = conquerMaps[index - 1].GetComponentInChildren<UILabel>().text;
            }
        }
    }

    /// <summary>
    /// Gives the result to the first item whose MapId equals MapID. A result for a map with no
    /// matching item is dropped.
    /// </summary>
    public WorldCollectResponse CollectResponse
    {
        set
        {
            WorldCollectResponse wcr = value;
            foreach (ConquerMapItem item in conquerMaps)
            {
                if (item.MapId == wcr.MapID)
                {
                    item.CollectResponse = wcr;
                    break;
                }

            }
        }
    }

    /// <summary>
    /// Routes state the same way as CollectResponse, to the first item whose MapId matches.
    /// </summary>
    public WorldCollectResponse StateResponse
    {
        set
        {
            WorldCollectResponse wcr = value;
            foreach (ConquerMapItem item in conquerMaps)
            {
                if (item.MapId == wcr.MapID)
                {
                    item.StateResponse = wcr;
                    break;
                }

            }
        }
    }

    /// <summary>
    /// Shows the main UI's collection notify when any region has a pending resource and hides it
    /// otherwise. When shown, it also sets the button sprite and marks the notify as viewed. main
    /// is assigned in _OnStart, so a call before that does nothing.
    /// </summary>
    private void CheckCanAllCollection()
    {
        bool isFlag = false;
        foreach (ConquerMapItem item in conquerMaps)
        {
            if (item.ResourceType > 0)
            {
                isFlag = true;
                break;
            }
        }

        if (main != null)
        {
            var notify = main.notifyCollection;
            if (notify != null)
            {
                Utils.SetActive(notify.gameObject, isFlag);
                if (isFlag)
                {
                    var btn = notify.GetComponent<UIButtonEventScript>();
                    if (btn)
                    {
                        btn.spriteBackground.spriteName = "10121";
                    }
                    notify.SetState((byte)NotifyState.VIEWED);
                }
            }
        }
    }

    /// <summary>
    /// CollectType 3 carries state for all regions and ends by refreshing the notify. Any other
    /// type with a list set carries collect results, which start the award text. In both cases the
    /// CD timer 255 is updated to 150.
    /// </summary>
    public WorldCollectListResponse Responses
    {
        set
        {
            WorldCollectListResponse result = value;
            if (result.CollectType == 3)
            {
                foreach (WorldCollectResponse cpr in result.WorldCollectList)
                {
                    StateResponse = cpr;
                }
                CheckCanAllCollection();
            }
            else if (result.__isset.worldCollectList)
            {
                foreach (WorldCollectResponse cpr in result.WorldCollectList)
                {
                    CollectResponse = cpr;
                }
            }
            CDTimeManager.instance.UpdateCDTime(255, 150);
        }
    }

    public void AddHelpMM(string str)
    {
    }

    /// <summary>
    /// From player level 30, pushes scene 50121 as a lock scene; lower levels get no response.
    /// </summary>
    void OnGoWorld()
    {
        if (PlayerManager.instance.PlayerLevel >= 30)
        {
            SceneManager.Instance.AddLockScene(50121, 0);
        }
    }
}
