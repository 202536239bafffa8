/*
 * Keeps up to two record slots and a list of log rows for the detail view of the ore and farmland
 * areas. AddInfo fills slot one, then slot two. After both are full, it only refreshes a slot
 * whose index and area type match the incoming response. Each slot is an instance of tPrfabes
 * under t1 or t2, holding a TinOreInfo that shows the record and its countdown. AddAttacInfo
 * appends a log row and repositions the grid. Clean and OnDisable destroy slots and rows, and
 * UpdateFightInfo clears the rows when the area type changes.
 */
using System;
using System.Collections.Generic;
using com.think.messages;
using UnityEngine;

public class TinOreDetailScript : SceneViewer
{
    public GameObject t1;
    public GameObject t2;
    public GameObject tPrfabes;
    /// <summary>
    /// Set once a slot holds an instance; with pr1 and pr2 it decides whether AddInfo creates a new
    /// slot or reuses one.
    /// </summary>
    private bool t1Add = false;
    private bool t2Add = false;

    private GameObject tO1;
    private GameObject tO2;

    public GameObject labelObj;
    public GameObject labelInfoParnt;
    
    private PositionResponse pr1;
    private PositionResponse pr2;
    private List<GameObject> infoList;
    /// <summary>
    /// Area type of the last response passed to AddInfo, compared by UpdateFightInfo.
    /// </summary>
    byte araeType;

    /// <summary>
    /// While false, the next Update calls LoadFightInfo, which sets it back to true.
    /// </summary>
    bool isLoad = false;

    /// <summary>
    /// 向记录中心添加数据
    /// </summary>
    /// <param name="pr"></param>
    public void AddInfo(PositionResponse pr, float duration)
    {
        GameObject obj = null;
        if (!t1Add)
        {
            obj = Utils.getInst(t1, tPrfabes, t1.transform);
            t1Add = true;
            tO1 = obj;
            pr1 = pr;
        }
        else if (!t2Add)
        {
            obj = Utils.getInst(t2, tPrfabes, t2.transform);
            t2Add = true;
            tO2 = obj;
            pr2 = pr;
        }
        else
        {
            // With both slots full, a response matching neither leaves obj null, so nothing is
            // shown, though araeType is still updated.
            if (pr.Index == pr1.Index && pr.AreaType == pr1.AreaType)
            {
                obj = tO1;
            }
           else if (pr.Index == pr2.Index && pr.AreaType == pr2.AreaType)
            {
                obj = tO2;
            }
        }
        if (obj != null)
        {
            // z of -10 pulls the record in front of its parent.
            obj.transform.localPosition = new Vector3(0,0, -10);
            TinOreInfo info = obj.GetComponentInChildren<TinOreInfo>();
            // Prs is assigned before Duration because the Duration setter reads prs.OwnerId.
            info.Prs = pr;
            info.Duration = duration;
            // The details label stays hidden in this view.
            info.SetTips(false);
        }
        araeType = pr.AreaType;
    }


    void OnDisable()
    {
        // Clean also resets isLoad and clears the rows, so the loop below finds the list empty.
        Clean();
        isLoad = false;
        if (infoList != null)
        {
            foreach (GameObject obj in infoList)
            {
                GameObject.DestroyImmediate(obj);
            }
            infoList.Clear();
        }
    }

    void Update()
    {
        if (!isLoad)
        {
            LoadFightInfo();
        }
    }

    private void LoadFightInfo()
    {
        isLoad = true;
    }

    public void Clean()
    {
        // Unity's null check also treats already destroyed objects as null.
        if (tO1 != null)
        {
            GameObject.DestroyImmediate(tO1);
        }
        if (tO2 != null)
        {
            GameObject.DestroyImmediate(tO2);
        }
        // Resetting the flags makes the next AddInfo start again at slot one.
        t1Add = t2Add = false;
        pr1 = pr2 = null;
        if (infoList != null)
        {
            foreach (GameObject obj in infoList)
            {
                GameObject.DestroyImmediate(obj);
            }
            infoList.Clear();
        }
        isLoad = false;
    }

    private void CleanFightInfo()
    {
        if (infoList != null)
        {
            foreach (GameObject obj in infoList)
            {
                GameObject.DestroyImmediate(obj);
            }
            infoList.Clear();
        }
    }
    public void UpdateFightInfo(byte _araeType)
    {
        // Rows are only cleared on a real change; repeating the same area type keeps them.
        if (araeType != _araeType )
        {
            araeType = _araeType;
            CleanFightInfo();
            LoadFightInfo();
        }
    }

    public void AddAttacInfo( FarmlandOreLogResponse resp)
    {
        GameObject obj = Utils.getInst(labelInfoParnt, labelObj,labelObj.transform);        
        UIButtonEventScript buttons =  obj.GetComponentInChildren<UIButtonEventScript>();
        // The fight button shows only for a nonzero fight id, which is stored as keyEvent and
        // later passed to OnPressFight.
        Utils.SetActive(buttons.gameObject, resp.Fight_id != 0);
        buttons.keyEvent = resp.Fight_id;
        UILabel[] title = obj.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < title.Length; i++)
        {
            if (title[i].name == "Label - Time")
            {                
                title[i].text = resp.Fight_date;
            }
            else if (title[i].name == "Label - Tips")
            {
                title[i].text = resp.Content;
            }
        }
        UIGrid grid = labelInfoParnt.GetComponentInChildren<UIGrid>();
        // Asks the grid to lay out its rows again so the new row takes its place.
        grid.repositionNow = true;
        if (infoList == null)
        {
            infoList = new List<GameObject>();
        }
        infoList.Add(obj);
    }

    private void OnPressFight(int keyEvent)
    {
        // Sends a request for the fight record identified by the row's keyEvent.
        RequestFactory.sendInquiresFightRequest(keyEvent, 0);
    }
}
