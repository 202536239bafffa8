/*
 * Shows the daily activity screen. It holds a list of tasks, up to transBox.Length reward boxes, a
 * progress slider and a claim button highlight. It requests data with type 0 on start and type 1
 * when claiming. Server replies arrive through the Response setter. That setter merges into the
 * stored response and redraws only the parts whose isset flags are set. The task list is rebuilt
 * from scratch on each refresh. The boxes and slider are recomputed from ActiveAwardList and
 * Active_degree.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class DialySceneView : SceneViewer
{

    public UIGrid grid;
    public GameObject prefabItem;
    public UILabel labelActivityData;
    public UILabel labelNeedActivity;
    public DialyAward[] transBox;
    public UISprite spriteLingJiang;
    public UISlider sliderActivity;
    private List<DialyViewItem> dialyList;
    private ActiveDegreeResponse response;
    /// <summary>
    /// Id of the highlight effect now shown on the claim button, or 0 when none is shown.
    /// </summary>
    private int lightId = 0;

    protected override void _OnStart()
    {
        base._OnStart();
        RequestFactory.SendActiveDegreeRequest(0);
    }

    public ActiveDegreeResponse Response
    {
        set
        {
            bool isLight = false;
            // The first reply is stored whole. Later replies overwrite only the fields flagged as
            // set, so unflagged fields keep their previous values.
            if (response == null)
            {
                response = value;
            }
            else
            {
                ActiveDegreeResponse temp = value;
                if (temp.__isset.active_degree)
                {
                    response.Active_degree = temp.Active_degree; 
                }
                if (temp.__isset.activeMsgResponseList)
                {
                    response.ActiveMsgResponseList = temp.ActiveMsgResponseList;
                }
                if (temp.__isset.activeAwardList)
                {
                    response.ActiveAwardList = temp.ActiveAwardList;
                }
                // A type 1 reply carries a single updated award. It replaces the stored award with
                // the same Id, and the box redraw is forced through isLight even if the reply sent
                // no full list.
                if(temp.RespType==1&&temp.__isset.ActiveAwardResponse)
                {
                    bool isFind = false;
                    if (response.__isset.activeAwardList)
                    {
                        for (int i = 0, iMax = response.ActiveAwardList.Count; i < iMax; i++)
                        {
                            if (response.ActiveAwardList[i].Id == temp.ActiveAwardResponse.Id)
                            {
                                response.ActiveAwardList[i] = temp.ActiveAwardResponse;
                                isLight = true;
                                break;
                            }
                        }
                    }

                    CreateLightByBox(isFind);
                }
            }
            

            if (response.__isset.activeMsgResponseList)
            {
                InitDialyList();
            }

            if (response.__isset.activeAwardList||isLight)
            {
                InitDialyAward();
            }

            if (response.__isset.active_degree)
            {
                labelActivityData.text = System.Convert.ToString(response.Active_degree);
            }

        }
    }

    //刷新活跃值宝箱信息
    private void InitDialyAward()
    {

        List<ActiveAwardResponse> listAwardResponse = response.ActiveAwardList;
        //初始化所以未激活
        for (int i = 0, iMax = transBox.Length; i < iMax; i++)
        {
            Utils.SetActive(transBox[i].gameObject, false);
        }

        int max = (listAwardResponse == null ? 0 : listAwardResponse.Count);
        if (max > 0)
        {
            float maxValue = listAwardResponse[max - 1].Required_active;
            // Fixed slider positions for the first three boxes. The slider is interpolated
            // linearly between the position of the previous box (0 before the first) and that of
            // the first box the player has not yet exceeded.
            float[] aValue = { 0.222f, 0.545f, 0.856f };
            int currentValueIndex = -1;
            bool isLight = false;
            for (int i = 0, iMax = transBox.Length, count = 0; i < iMax && count < max; i++, count++)
            {
                transBox[i].Response = listAwardResponse[i];
                Utils.SetActive(transBox[i].gameObject, true);
                // currentValueIndex becomes the first award whose requirement is still at or above
                // Active_degree. A box counts as claimable when its requirement is reached but
                // Had_got is false.
                if (response.Active_degree <= listAwardResponse[i].Required_active && currentValueIndex == -1)
                {
                    currentValueIndex = i;
                }
                if (response.Active_degree >= transBox[i].Response.Required_active && !transBox[i].Response.Had_got)
                {
                    isLight = true;
                }
            }

            CreateLightByBox(isLight);

            // Index -1 means every shown requirement is below Active_degree, so the slider is
            // full.
            if (currentValueIndex == -1)
            {
                sliderActivity.sliderValue = 1;
            }
            else
            {
                float minValue = 0, minActivity = 0;
                if (currentValueIndex > 0)
                {
                    minValue = aValue[currentValueIndex - 1];
                    minActivity = listAwardResponse[currentValueIndex - 1].Required_active;
                }
                // Example: requirements 30, 60 and 100 with Active_degree 45 give index 1. That
                // yields 0.222 + (0.545 − 0.222) × (45 − 30) / (60 − 30), about 0.384.
                sliderActivity.sliderValue = minValue + (aValue[currentValueIndex] - minValue) * (response.Active_degree - minActivity) / (listAwardResponse[currentValueIndex].Required_active - minActivity);
            }
        }
        else
        {
            sliderActivity.sliderValue = 1;
        }
    }

    //刷新活跃值列表信息
    private void InitDialyList()
    {

        if (dialyList == null)
        {
            dialyList = new List<DialyViewItem>();
        }
        else
        {
            // DestroyImmediate removes the old rows right away, before grid.Reposition runs below.
            // Destroy would defer removal to the end of the frame.
            for (int i = 0, max = dialyList.Count; i < max; i++)
            {
                Utils.SetActive(dialyList[i].gameObject, false);
                DestroyImmediate(dialyList[i].gameObject);
            }
            dialyList.Clear();
        }

        for (int i = 0, max = response.ActiveMsgResponseList.Count; i < max; i++)
        {
            // Instances whose prefab has no DialyViewItem are left in the grid but not tracked in
            // dialyList.
            DialyViewItem script = Utils.getInst(grid.gameObject, prefabItem).GetComponent<DialyViewItem>();
            if (script != null)
            {
                script.ParentView = this;
                script.Response = response.ActiveMsgResponseList[i];
                dialyList.Add(script);
            }
        }

        grid.Reposition();
    }

    //创建闪光或者关闭特效
    private void CreateLightByBox(bool clearLight)
    {
        // True shows sprite 10288 and starts a highlight if none is running. False shows 10296 and
        // closes the running highlight. lightId guards against starting or closing twice.
        spriteLingJiang.spriteName = (clearLight) ? "10288" : "10296";
        Vector3 temp = spriteLingJiang.transform.localPosition;
        temp.z = -.04f;
        spriteLingJiang.transform.localPosition = temp;

        if (clearLight && lightId == 0)
        {
            // The id is the low 24 bits of the current time, so it is non-zero in most cases and
            // fits an int.
            lightId = (int)(Utils.getCurrentTime() & 0xffffff);
            SceneManager.createHighLight(lightId, spriteLingJiang.transform.parent, 1, 0, 0f);
        }
        else if(!clearLight&&lightId!=0)
        {
            SceneManager.closeHightLight(lightId);
            lightId = 0;
        }
    }

    //列出指定盒子index
    private List<ActiveAwardResponse> GetActivateAwardList(int index)
    {
        // Returns a window of three awards starting at index when any of them is still unclaimed.
        // Otherwise it recurses three further. It returns null once index passes the end or when
        // there is no list. Example: six awards with the first three claimed recurse to index 3.
        int max=3;
        if (response.ActiveAwardList != null && index < response.ActiveAwardList.Count)
        {
            for (int i = index, count = 0; i < response.ActiveAwardList.Count && count < max; i++, count++)
            {
                if (!response.ActiveAwardList[i].Had_got)
                {
                    return response.ActiveAwardList.GetRange(index, max);
                }
            }

            return GetActivateAwardList(index + max);
        }

        return null;
    }

    private void OnLingJiang()
    {
        if (response != null)
        {
            // Claiming sends request type 1, whereas _OnStart sends type 0. Nothing is sent before
            // the first reply has arrived.
            RequestFactory.SendActiveDegreeRequest(1);
        }
    }
}
