/*
 * Shows tip strings from the static listTips one at a time in objTips, removing each tip from the
 * list as it is shown. Each tip is animated by a repeating OnMoveByY call that scrolls
 * labelTips[0] upward. When an animation ends, StartTips either schedules showMessage for the next
 * tip or hides the panel. isStartTips and moveCount keep a second tip from starting while one is
 * animating.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;

public class HelpMMScript : ComponentViewer
{

    #region 成员

    public GameObject objTips;
    public UILabel[] labelTips;

    #endregion

    private int count;

    private Vector3 saveLv2;

    private bool isStartTips = true;

    public static List<string> listTips = new List<string>();

    void Start()
    {
        saveLv2 = labelTips[1].gameObject.transform.localPosition;
        OnReset_();
    }

    public void AddHelpTips(string tips)
    {

    }

    void showMessage()
    {
        isStartTips = false;
        Utils.SetActive(objTips, true);
        labelTips[0].text = listTips[0];
        listTips.RemoveAt(0);
        if (count == 0)
        {
            count = 1;
            moveCount = 0;
            InvokeRepeating("OnMoveByY", 0.3f, 0.1f);
        }
        else
        {
            moveCount = 0;
            InvokeRepeating("OnMoveByY", 0.3f, 0.1f);
        }
    }
    #region tips
    private void StartTips()
    {
        if (isStartTips)
        {
            // Tips start only while the top viewer is scene 50110 or 50104. Otherwise, once no
            // animation is running, the panel is hidden.
            if (listTips.Count > 0 && (SceneManager.Instance.getTopViewer().SceneId == 50110 || SceneManager.Instance.getTopViewer().SceneId == 50104))
            {
                isStartTips = false;
                Invoke("showMessage", 0.1f);
            }
            else
            {
                if (moveCount == -1)
                {

                    Utils.SetActive(objTips, false);
                    isStartTips = true;
                }
            }
        }
    }

    private void CloseTips()
    {
        Utils.SetActive(objTips, false);
    }
    #endregion
    public void OnReset_()
    {
    }

    /// <summary>
    /// -1 means no tip is animating.
    /// </summary>
    private int moveCount = -1;
    private void OnMoveByY()
    {
        // Runs every 0.1 s after a 0.3 s delay. Ticks 0–3 and 26–29 each lift the label by 9, so
        // it rises 36, holds for 22 ticks, then rises another 36. At tick 30 the label returns to
        // labelTips[1]'s starting position, the repeat stops, and StartTips runs.
        if (moveCount < 30)
        {
            if (moveCount < 4 || moveCount > 25)
            {
                Vector3 lv1 = labelTips[0].transform.localPosition;
                lv1.y += 9f;
                labelTips[0].transform.localPosition = lv1;
            }
            moveCount++;
        }
        else
        {
            moveCount = -1;

            isStartTips = true;
            labelTips[0].gameObject.transform.localPosition = saveLv2;
            CancelInvoke("OnMoveByY");
            StartTips();

        }
    }

    void OnHelpMM()
    {
        SceneManager.Instance.loadScene(60074);
    }


}
