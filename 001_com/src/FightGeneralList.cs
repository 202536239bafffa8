/*
 * Splits one dungeon's general list across three FightGeneralItem points and manages the shared go
 * button. GeneralListResponse copies each point's icon, name, background and event data from
 * GeneralEventItem, assigns each slice as a ModeList, then reveals the points one at a time on a
 * 0.1-second Invoke chain. Later updates go through PointModeResponse or SetDungeonGeneralIsSucc
 * to whichever point holds the general. UpdateGeneralFightTip reparents buttonGo onto the point
 * whose general is current, and LockPoint greys all points and plays the lock tip tweens.
 */
using UnityEngine;
using com.think.messages;
using com.think.scene.dungeonMap;
using System;

public class FightGeneralList : MonoBehaviour
{
    public UIGrid grid;

    /// <summary>
    /// The setters below index this array at 0 to 2 directly, so it must hold at least three items.
    /// </summary>
    public FightGeneralItem[] GItems;

    public GameObject buttonGo;
    DungeonGeneralListResponse generalList;

    public TweenPosition tpLockTip;
    public TweenAlpha taLockTip;
    public UILabel labelLockTip;

    public int DungeonMapId { get; set; }

    public PointGeneralItem GeneralEventItem { get; set; }

    public int TaskTargetId { get; set; }

    public DungeonGeneralListResponse GeneralListResponse
    {
        set
        {
            // Resets the field used by SetShowPoint; the local count declared below hides that
            // field inside this setter.
            this.count = 0;
            generalList = value;
            int allCount = generalList.DungeonGeneralResponseList.Count;
            // Each slice gets count generals, and the middle point gets one extra when the
            // remainder is 2. For example, 8 generals give count 2 and yi 1, so the ranges are
            // 0-2, 2-5 and 5-8; 7 generals give 0-2, 2-4 and 4-7.
            int count = allCount / 3;
            int yi = allCount % 3 / 2;

            foreach (FightGeneralItem fgi in GItems)
            {
                Utils.SetActive(fgi.gameObject, false);
            }
            // Icon, name and background must be set before ModeList, because that setter reads
            // them.
            if (GeneralEventItem.GeneralIcon != null)
            {
                GItems[0].GeneralIcon = GeneralEventItem.GeneralIcon[0];
            }
            if (GeneralEventItem.GeneralName != null)
            {
                GItems[0].GeneralName = GeneralEventItem.GeneralName[0];
            }
            if (GeneralEventItem.PointBackgroundName != null)
            {
                GItems[0].PointBackgroundName = GeneralEventItem.PointBackgroundName[0];
            }
            GItems[0].ModeList = SubList(generalList.DungeonGeneralResponseList, 0, count);
            if (GeneralEventItem.GeneralIcon != null)
            {
                GItems[1].GeneralIcon = GeneralEventItem.GeneralIcon[1];
            }
            if (GeneralEventItem.GeneralName != null)
            {
                GItems[1].GeneralName = GeneralEventItem.GeneralName[1];
            }
            if (GeneralEventItem.PointBackgroundName != null)
            {
                GItems[1].PointBackgroundName = GeneralEventItem.PointBackgroundName[1];
            }
            //点事件,名字,背景
            GItems[1].ModeList = SubList(generalList.DungeonGeneralResponseList, count, count * 2 + yi);
            if (GeneralEventItem.GeneralIcon != null)
            {
                GItems[2].GeneralIcon = GeneralEventItem.GeneralIcon[2];
            }
            if (GeneralEventItem.GeneralName != null)
            {
                GItems[2].GeneralName = GeneralEventItem.GeneralName[2];
            }
            if (GeneralEventItem.PointBackgroundName != null)
            {
                GItems[2].PointBackgroundName = GeneralEventItem.PointBackgroundName[2];
            }
            GItems[2].ModeList = SubList(generalList.DungeonGeneralResponseList, count * 2 + yi, allCount);
            //任务将领
            if (GItems[2].spriteTaskTarget != null)
                Utils.SetActive(GItems[2].spriteTaskTarget.gameObject, TaskTargetId > 0);
            // Event codes use the same slice bounds as the general lists, so PointEvent[i] lines
            // up with ModeList[i] in each point.
            if (GeneralEventItem != null)
            {
                GItems[0].PointEvent = SubArray(GeneralEventItem.PointEvent, 0, count);
                GItems[1].PointEvent = SubArray(GeneralEventItem.PointEvent, count, count * 2 + yi);
                GItems[2].PointEvent = SubArray(GeneralEventItem.PointEvent, count * 2 + yi, allCount);
                for (int i = 0; i < 3; i++)
                {
                    GItems[i].PointName = GeneralEventItem.PointName[i];
                }
            }
            //自动移动GItems[0].SliderValue要比实际值延后
            if (GItems[0].SliderValue < 1)
            {
                // Refreshes the go button now when the first point is not full; otherwise the
                // refresh is left to DelayCheckView in the points.
                UpdateGeneralFightTip();
            }
            // Starts the staggered reveal of the points hidden at the top of this setter.
            Invoke("SetShowPoint", 0.1f);
        }
    }

    /// <summary>
    /// Shows the point at count and reschedules itself every 0.1 s until every point is visible.
    /// </summary>
    private void SetShowPoint()
    {
        if (count < GItems.Length)
        {
            Utils.SetActive(GItems[count].gameObject, true);
            Invoke("SetShowPoint", 0.1f);
            count++;
        }
    }
    int count;
    /// <summary>
    /// Copies elements from startIndex up to, but not including, endIndex into a new array.
    /// </summary>
    private int[] SubArray(int[] a, int startIndex, int endIndex)
    {
        int[] newArray = new int[endIndex-startIndex];
        Array.Copy(a, startIndex, newArray, 0, endIndex - startIndex);
        return newArray;
    }

    /// <summary>
    /// The new list holds the same response objects, so updates made through a point also change
    /// the entries in generalList.
    /// </summary>
    private System.Collections.Generic.List<DungeonGeneralResponse> SubList(System.Collections.Generic.List<DungeonGeneralResponse> tList, int startIndex, int endIndex)
    {
        System.Collections.Generic.List<DungeonGeneralResponse> tList2 = new System.Collections.Generic.List<DungeonGeneralResponse>();
        for (int i = startIndex; i < endIndex; i++)
        {
            tList2.Add(tList[i]);
        }
        return tList2;
    }
    /// <summary>
    /// Offers the model to points 0 and 1 in turn, and to point 2 when neither held the general. If
    /// no slider animation started, the go button is refreshed here; otherwise DelayCheckView
    /// refreshes it after the animation.
    /// </summary>
    public DungeonGeneralModelResponse PointModeResponse
    {
        set
        {
            //更新模型

            DungeonGeneralModelResponse modeResponse = value;
            bool IsSliderMove = false;
            if (GItems[0].UpdateDungeon(modeResponse))
            {
                IsSliderMove = GItems[0].IsSliderMove;
            }
            else if (GItems[1].UpdateDungeon(modeResponse))
            {
                IsSliderMove = GItems[1].IsSliderMove;
            }
            else
            {
                GItems[2].UpdateDungeon(modeResponse);
                IsSliderMove = GItems[2].IsSliderMove;
            }
            if (!IsSliderMove)
                UpdateGeneralFightTip();
        }
    }

    /// <summary>
    /// Makes buttonGo a child at the centre of the first point whose general is current, or hides
    /// it when there is none.
    /// </summary>
    public void UpdateGeneralFightTip()
    {
        updateTime = Utils.getCurrentTime();
        foreach (FightGeneralItem fgi in GItems)
        {
            if (fgi.IsCurrentGeneral)
            {
                Utils.SetActive(buttonGo, true);
                buttonGo.transform.parent = fgi.transform;
                buttonGo.transform.localPosition = Vector3.zero;
                return;
            }
        }
        Utils.SetActive(buttonGo, false);
    }
    /// <summary>
    /// Stops at the first point that held the general.
    /// </summary>
    internal void SetDungeonGeneralIsSucc(int generalId)
    {
        foreach (FightGeneralItem fgi in GItems)
        {
            if (fgi.UpdateDungeon(generalId))
                break;
        }
    }

    /// <summary>
    /// When opening, applies the given backgrounds, locks every point, sets the tip text, reruns
    /// the staggered reveal and hides the go button. The tip tweens run forward on open and
    /// backward on close.
    /// </summary>
    internal void LockPoint(string tipInfo, bool isOpen, PointGeneralItem pgi)
    {
        if (isOpen)
        {
            for (int i = 0, count = GItems.Length; i < count; i++)
            {
                if (pgi.PointBackgroundName != null)
                    GItems[i].PointBackgroundName = pgi.PointBackgroundName[i];
                GItems[i].LockPoint();
            }
            labelLockTip.text = tipInfo;
            count = 0;
            Invoke("SetShowPoint", 0.1f);
            Utils.SetActive(buttonGo, false);
        }
        tpLockTip.Play(isOpen);
        taLockTip.Play(isOpen);
    }

    internal void CloseFightTip()
    {
        Utils.SetActive(buttonGo, false);
    }

    float updateTime;
}
