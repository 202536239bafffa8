/*
 * Detail panel for one general: it shows the name, a stats line and the portrait, an animated
 * fight-progress bar with a marker, and a pop-in animation for the general. Progress set before
 * HasInit is animated over 0.01 s ticks and ends by calling GeneralLock(true). OnFight checks
 * forces and tokens, then requests the fight using the dungeon ids cached in GameCache.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.cache.player;
using com.think.manager.guide;

public class PointGeneralListScript : MonoBehaviour
{
    public UILabel labelGeneralName;
    public UILabel labelGeneralInfo;
    public UITexture textureDungeonIcon;
    public UISlider sliderFightSchedule;
    public GameObject objFightSchedule;
    public GameObject objReward;
    public GameObject objGeneral;
    public UIButtonEventScript buttonFight;
    public UIButtonEventScript buttonSaoDang;
    public UILabel labelSaoDangNum;
    public UISprite spritePlayerIcon;

    /// <summary>
    /// Set by GeneralLock(false) and cleared when the unlock tween ends; GeneralLock(true) only
    /// animates while it is set.
    /// </summary>
    bool isGeneralLock = false;
    float updateData;
    int count;
    public bool HasInit { get; set; }
    /// <summary>
    /// With HasInit, the bar and marker jump to the value, so 0.5 puts the marker at x 575.
    /// Otherwise the difference is split into maxCount steps, so going from 0 to 0.5 adds 0.01 per
    /// tick.
    /// </summary>
    public float fightSchedule
    {
        set
        {
            if (HasInit)
            {
                sliderFightSchedule.sliderValue = value;
                objFightSchedule.transform.localPosition = new Vector3(value * 1150, 0, 0);
            }
            else
            {
                updateData = (value - sliderFightSchedule.sliderValue) / maxCount;
                InvokeRepeating("UpdateGeneralData", 0, 0.01f);
            }
        }
    }

    /// <summary>
    /// Key 1 lowers the sweep count but not below 0, and key 2 raises it; any other key only
    /// redraws the label.
    /// </summary>
    private void UpdateFightNum(int keyEvent)
    {
        if (keyEvent == 1 && fightNum > 0)
        {
            fightNum -= 1;
        }
        else if (keyEvent == 2)
        {
            fightNum += 1;
        }
        labelSaoDangNum.text = Convert.ToString(fightNum);
    }
    int fightNum = 20;
    int maxCount = 50;
    private void UpdateGeneralData()
    {
        sliderFightSchedule.sliderValue += updateData;
        objFightSchedule.transform.localPosition = new Vector3(sliderFightSchedule.sliderValue * 1150, 0, 0);
        // The post-increment lets 51 ticks run before the repeat stops and count is reset for the
        // next animation.
        if (count++ >= maxCount)
        {
            count = 0;
            CancelInvoke("UpdateGeneralData");
            GeneralLock(true);
        }
    }

    /// <summary>
    /// False hides the general, shrunk to 0.1 scale. True, only after such a hide, shows it and
    /// tweens the scale up to 1 in 0.3 s, with EndGeneralUnLock removing the tween component.
    /// </summary>
    public void GeneralLock(bool isLock)
    {
        if (!isLock)
        {
            isGeneralLock = true;
            objGeneral.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            Utils.SetActive(objGeneral, false);
        }
        else if (isGeneralLock)
        {
            Utils.SetActive(objGeneral, true);
            TweenScale ts = objGeneral.AddComponent<TweenScale>();
            ts.from = new Vector3(0.1f, 0.1f, 1);
            ts.to = new Vector3(1, 1, 1);
            ts.duration = 0.3f;
            ts.eventReceiver = gameObject;
            ts.callWhenFinished = "EndGeneralUnLock";
            ts.Play(true);
        }
    }

    public void CloseGeneralDetail() 
    {
        Utils.SetActive(objGeneral, false);
        Utils.SetActive(objReward, true);
        sliderFightSchedule.sliderValue = 0;
    }
    private void EndGeneralUnLock(TweenScale ts)
    {
        DestroyImmediate(ts);
        isGeneralLock = false;
    }

    public bool IsHasDungeonBox
    {
        set
        {
            Utils.SetActive(objReward, value);
        }
    }

    DungeonGeneralModelResponse modeResponse;
    public DungeonGeneralModelResponse ModeResponse
    {
        set
        {
            modeResponse = value;
            Init();
        }
    }

    /// <summary>
    /// GeneralName is split on commas: "A,B" shows A as the name and B as the info line. With no
    /// comma, the info label keeps its earlier text.
    /// </summary>
    private void Init()
    {
        Utils.SetActive(objGeneral, true);
        string[] generalName = modeResponse.GeneralName.Trim().Split(new char[] { ',' });
        labelGeneralName.text = generalName[0];
        if (generalName.Length > 1)
            labelGeneralInfo.text = generalName[1];//武力，谋略，统率
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        m.mainTexture = Utils.LoadTextureAsResource("Look/" + modeResponse.ImageID) as Texture2D;
        textureDungeonIcon.material = m;
        //当前玩家头像
        spritePlayerIcon.spriteName = Convert.ToString(PlayerManager.instance.Icon);
    }

    /// <summary>
    /// Key 2 sends the request with ischecked true; every other key sends it false.
    /// </summary>
    void OnFight(int keyEvent)
    {
        if (Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
        {
            SceneManager.Instance.AddTips("兵力不足，无法进入战斗");
            return;
        }
        int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
        if(token==0)
        {
			GuideManager.instance.setFunctionState(60022201,3,1.5f,true);
            SceneManager.Instance.AddTips("军令不足，无法进入战斗");
            return;
        }
        SendDungeon(2, GameCache.CurrentDungeonId, modeResponse.General_id, GameCache.dungeonMapID, keyEvent == 2);
    }
    
    void SendDungeon(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0, true);
    }
}
