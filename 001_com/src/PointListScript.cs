/*
 * Builds the row of dungeon points for one map. Setting MapId shows the map's name characters and
 * enables the region tweens. StartMoveName requests the map and animates the name labels. The
 * points are built only once the name animation has ended and a DungeonMapResponse has arrived,
 * whichever happens last. UpdateDungeonPoint slides the background; OnListRemoveEnd then runs
 * AddPoint on a repeating timer that adds one entry per tick, and the final tick focuses and
 * scrolls to a point. Type 3 entries become the reward box, not points.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

public class PointListScript : MonoBehaviour
{
    public UIGrid grid;
    public UILabel[] labelMapName; // 据点名称
    public FunctionNotify objRewardBox; // 宝箱
    public DungeonMapViewScript MParnt; // 副本地图
    public GameObject objFire; // 点燃光效
    public UIPanel panelPoint;
    public TweenRotation tweenBoxTip;
    public Transform[] tranMapName;
    private int mapId;
    private bool isMapNameMove; // 副本名称是否移动
    // 战斗据点下标
    private int taskTargetId = -1;
    /// <summary>
    /// The index in pointLists of the point to focus after a build, or -1 until AddPointItem finds
    /// one. taskTargetId holds the DungeonMapID a task aims at, or -1 when there is none.
    /// </summary>
    private int currentFightIndex = -1;
    public ActiveTweenGroup[] activeTween;  // 区域切换动画

    public TweenPosition tweenBackgroundMove;

    private bool selectionCurrentDungeon;
    private Object oPoint;
    private List<PointItemScript> pointLists;
    private Vector3 vInit = Vector3.zero;
    private float waitTime = 0.4f;
    private float runTime = 0.2f;

    /// <summary>
    /// mapId is 1-based, so map 1 reads Param.countyIntroduceName[0]. Only the first two characters
    /// are shown, so each name needs at least two.
    /// </summary>
    internal int MapId { set {
            mapId = value;

            string countyName = Param.countyIntroduceName[mapId - 1];

            char[] names = countyName.ToCharArray();
            labelMapName[0].text = "" + names[0];
            labelMapName[1].text = "" + names[1];

            activeTween[0].enabled = true;
            activeTween[1].enabled = true;
         } }

    // 开始动画
    private void StartMoveName()
    {
        // The map request goes out as the animation starts, so its reply may arrive before or
        // after EndMoveName.
        RequestFactory.sendDungeonRequest(0, mapId, 0, 0, false, 0);
        AddMapNameMove(labelMapName[0].gameObject, tranMapName[0], null, "");
        AddMapNameMove(labelMapName[1].gameObject, tranMapName[1], gameObject, "EndMoveName");
    }

    /// <summary>
    /// 设置移动名字参数
    /// </summary>
    private void AddMapNameMove(GameObject target, Transform To, GameObject eventReceiver, string callWhenFinished)
    {
        // New tween components are added rather than reused, so each call adds another pair to the
        // label. Both run for 0.3 s and scale to 32x32; only the second label's tween calls back
        // to EndMoveName.
        TweenPosition tPosition = target.AddComponent<TweenPosition>();
        tPosition.from = tPosition.transform.localPosition;
        tPosition.to = To.localPosition;
        tPosition.eventReceiver = eventReceiver;
        tPosition.callWhenFinished = callWhenFinished;
        tPosition.duration = 0.3f;

        TweenScale tScale = target.AddComponent<TweenScale>();
        tScale.from = tPosition.transform.localScale;
        tScale.to = new Vector3(32, 32, 1);
        tScale.duration = 0.3f;
    }
    // 动画结束
    private void EndMoveName(TweenPosition tp)
    {
        // Marks the names as moved so a later Response builds at once; if the response is already
        // here, the build starts now.
        isMapNameMove = true;
        if (response != null)
        {
            UpdateDungeonPoint();
        }
    }

    /// <summary>
    /// The target is stored before MapId is set, so it is in place before the labels and tweens
    /// update.
    /// </summary>
    public void SetTask(int _mapId, int dungeonId)
    {
        taskTargetId = dungeonId;
        MapId = _mapId;
    }
    // 当前相干据点
    public DungeonModelResponse CurrentMapMode{ get; set; }

    // 相干宝箱映射
    public DungeonModelResponse RewardBox { get; set; }

    /// <summary>
    /// 据点响应
    /// 地图名已经移动
    /// 刷新据点数据
    /// 未移动 等待移动完毕响应
    /// </summary>
    private DungeonMapResponse response;
    internal DungeonMapResponse Response { set
        {
            response = value;
            if (isMapNameMove)
            {
                UpdateDungeonPoint();
            }
        }
    }

    // 刷新据点数据
    private void UpdateDungeonPoint()
    {
        // Destroys the points of an earlier build. The new ones are not created here but by
        // AddPoint, after the background tween.
        if (pointLists == null)
        {
            pointLists = new List<PointItemScript>();
        }
        else
        {
            foreach (PointItemScript pointItem in pointLists)
            {
                GameObject.DestroyImmediate(pointItem.gameObject);
            }
            pointLists.Clear();
        }
        Utils.SetActive(objRewardBox.gameObject, false);
        oPoint = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.DUNGEON_POINTITEM);
        // Type 3 entries are the reward box and take no slot, so they are left out of the width.
        int allCount = response.DungeonModelResponseList.Count;
        foreach(DungeonModelResponse dm in response.DungeonModelResponseList)
        {
            if(dm.DungeonType == 3)
            {
                allCount--;
            }
        }
        // With 4 points, 150*4-870 gives -270 and 5 points give -120. With 6 or more the value is
        // positive and is clamped to 0. The box is placed 620 to the right of this.
        Vector3 vPanel = Vector3.zero;
        vPanel.x = 150 * allCount - 870;
        if (vPanel.x > 0)
        {
            vPanel.x = 0;
        }
        Vector3 vReward = objRewardBox.transform.localPosition;
        vReward.x = vPanel.x + 620;
        objRewardBox.transform.localPosition = vReward;

        tweenBackgroundMove.to = vPanel;
        tweenBackgroundMove.Play(true);
    }
    /// <summary>
    /// Resets the build state and adds one entry every 0.05 s. count must start at 0 because it
    /// indexes the response list.
    /// </summary>
    private void OnListRemoveEnd(TweenPosition tw)
    {
        count = 0;
        currentFightIndex = -1;
        selectionCurrentDungeon = false;
        InvokeRepeating("AddPoint", 0.05f, 0.05f);
    }

    private int count;
    private int boxLightCount;

    // 添加Item
    private void AddPoint()
    {
        // Takes one list entry per tick, including type 3 entries, which only set up the box.
        if (count < response.DungeonModelResponseList.Count)
        {
            AddPointItem(response.DungeonModelResponseList[count++]);
        }
        else
        {
            count = 0;
            CancelInvoke("AddPoint");
            vInit = Vector3.zero;

            // 当前副本处于未挑战或已完成倒数第二个状态 
            if (currentFightIndex == -1 || currentFightIndex == pointLists.Count)
            {
                // This branch runs when no point was chosen, or when the index is one past the
                // last point. The first point is then focused, which needs at least one entry that
                // is not a box.
                if (CurrentMapMode == null)
                {
                    CurrentMapMode = response.DungeonModelResponseList[0];
                }
                pointLists[0].OnFight(); // 默认地一个据点选中
                pointLists[0].gameObject.GetComponent<UICheckbox>().isChecked = true; // 默认显示第一个据点
            }
            else
            {
                // Skipped when AddPointItem already ticked the open point for a map without a
                // task.
                if (!selectionCurrentDungeon)
                {
                    pointLists[currentFightIndex].OnFight();
                    CurrentMapMode = pointLists[currentFightIndex].Response; // 默认显示当前挑战据点          
                    pointLists[currentFightIndex].gameObject.GetComponent<UICheckbox>().isChecked = true;
                }

                // Indexes above 5 scroll the panel toward the point. Index 8 springs it to x =
                // -(8-5)*150 = -450.
                if (currentFightIndex > 5)
                {
                    Vector3 tVector = Vector3.zero;
                    tVector.x = -(currentFightIndex - 5) * 150;
                    SpringPanel.Begin(panelPoint.gameObject, tVector, 15);
                }
            }
        }
    }

    // 添加据点
    private void AddPointItem(DungeonModelResponse dm)
    {
        // A type 3 entry fills the reward box and its detail and shows the box instead of adding a
        // point.
        if (dm.DungeonType == 3)     // 宝箱
        {
            RewardBox = dm;
            Utils.SetActive(objRewardBox.gameObject, true);
            pointReward.Response = dm.Resource;
            objRewardBox.FunctionId = 50104000 + dm.DungeonMapID;
        }
        else
        {

            GameObject gNew = Utils.getInst(grid.gameObject, oPoint);
            PointItemScript scriptItem = gNew.GetComponent<PointItemScript>();

            scriptItem.MParnt = MParnt;
            scriptItem.MParnt_ = this;
            scriptItem.Response = dm;

            // 寻找当前服务器记录Index
            if (dm.DungeonMapID == taskTargetId)
            {
                // Recorded before Add, so the index is this point's own position.
                currentFightIndex = pointLists.Count;
            }

            pointLists.Add(scriptItem as PointItemScript);

            UICheckbox tUICheckBox = scriptItem.gameObject.GetComponent<UICheckbox>();
            if (tUICheckBox)
            {
                tUICheckBox.radioButtonRoot = gameObject.transform;
            }

            // 寻找当前服务器记录Index
            if (dm.IsCanFight && dm.IsCapture && taskTargetId == -1)
            {
                // Recorded after Add, so the index is one past this captured point, and the last
                // such point wins. If it is the final point, the index equals pointLists.Count and
                // AddPoint falls back to the first point.
                currentFightIndex = pointLists.Count;
            }

            // 当前据点挑战状态
            if (dm.IsCanFight && !dm.IsCapture)
            {
                // The fire effect moves onto the open point, the one that can be fought but is not
                // captured. Without a task, this point also becomes the focus and is ticked.
                Utils.SetActive(objFire, true);
                objFire.transform.parent = scriptItem.gameObject.transform;
                objFire.transform.localPosition = Vector3.zero;
                scriptItem.OnFight();
                CurrentMapMode = dm;

                // 首地图
                if (taskTargetId == -1)
                {
                    // Count - 1 is this point's own index. selectionCurrentDungeon stops AddPoint
                    // from ticking it a second time.
                    currentFightIndex = pointLists.Count - 1;
                    tUICheckBox.isChecked = true;
                    selectionCurrentDungeon = true;
                }
            }

            // Points sit 132 apart starting at x = 0; AddPoint resets vInit to zero for the next
            // build.
            gNew.transform.localPosition = vInit;
            vInit.x += 132f;
        }
    }
    /// <summary>
    /// 开启后重置N日奖励服务器数据
    /// </summary>
    public void DelReward()
    {
        RewardBox = null;
        Utils.SetActive(objRewardBox.gameObject, false);
    }


    /// <summary>
    /// 刷新据点信息
    /// </summary>
    internal void UpdateMapDungeonMode(DungeonModelResponse resp)
    {
        // Replaces the data of each point with a matching DungeonMapID; a point that turns from
        // type 4 to type 0 also gets OnFight. The fire moves to whichever point is open and is
        // hidden when none is.
        bool isCapured = false;
        foreach(PointItemScript script in pointLists)
        {
            if(script.Response.DungeonMapID == resp.DungeonMapID)
            {
               byte dungeonType = script.Response.DungeonType;
               script.Response = resp;
               if(dungeonType == 4 && resp.DungeonType == 0)
               {
                   script.OnFight();
               }
            }

            if (script.Response.IsCanFight
              && !script.Response.IsCapture)
            {
                objFire.transform.parent = script.gameObject.transform;
                objFire.transform.localPosition = Vector3.zero;
                isCapured = true;
            }
        }

        // A box update that allows claiming starts the UpdateBoxRun blink loop.
        if (RewardBox != null && RewardBox.DungeonMapID == resp.DungeonMapID)
        {
            RewardBox = resp;
            if (resp.IsCanReceiveAward)
            {
                tweenBoxTip.Play(true);
                Invoke("UpdateBoxRun", runTime);
            }
        }
        if (!isCapured)
        {
            Utils.SetActive(objFire, false);
        }
    }
    private void UpdateBoxRun()
    {
        if (Utils.IsActive(objRewardBox.gameObject))
        {
            // boxLightCount alternates between 1 and 0. On 1 the tween stops for waitTime (0.4 s);
            // on 0 it plays for runTime (0.2 s). The loop ends once the box is hidden.
            boxLightCount = (boxLightCount + 1) % 2;
            if (boxLightCount == 1)
            {
                tweenBoxTip.enabled = false;
                Invoke("UpdateBoxRun", waitTime);
            }
            else
            {
                tweenBoxTip.Play(true);
                Invoke("UpdateBoxRun", runTime);
            }
        }
    }

    //通关奖励
    private void OnReward()
    {
        if (RewardBox != null)
        {
            if (RewardBox.IsCanReceiveAward)
            {
                // A claimable box sends request type 7 for its dungeon; otherwise the reward
                // detail toggles. checkLoading is false only for a type 4 box.
                SendDungeon(7, RewardBox.DungeonId, 0, RewardBox.DungeonMapID,false, RewardBox.DungeonType != 4);
            }
            else
            {
                Utils.SetActive(pointReward.gameObject, !pointReward.gameObject.active);
            }
        }
    }
    public PointRewardScript pointReward;
    /// <summary>
    /// Press shows and grows the detail. Release shrinks it and hides it in EndCloseDetail. The
    /// press clears the finish callback, so a close that has not finished does not hide the detail
    /// again.
    /// </summary>
    private void OnBoxPress(GameObject o)
    {
        pointReward.tweenScale.eventReceiver = null;
        pointReward.tweenScale.callWhenFinished = null;
        Utils.SetActive(pointReward.gameObject, true);
        pointReward.tweenScale.Play(true);
    }
    private void OnBoxRelease(GameObject o)
    {
        pointReward.tweenScale.eventReceiver = gameObject;
        pointReward.tweenScale.callWhenFinished = "EndCloseDetail";
        pointReward.tweenScale.Play(false);
    }
    private void EndCloseDetail()
    {
        Utils.SetActive(pointReward.gameObject, false);
    }
    //发送服务器请求
    public void SendDungeon(byte dungeonType,int dungeonId, int generalId, int dungeonMapID, bool ischecked, bool checkLoading)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, false, 0, checkLoading);
    } 
}
