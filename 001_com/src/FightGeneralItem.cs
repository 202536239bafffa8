/*
 * Drives one map point that groups a run of generals. It shows the point's background, name and
 * portrait, plus an animated slider of how many generals have been beaten. The owning
 * FightGeneralList gives it a ModeList slice, may lock it with LockPoint, and later pushes
 * per-general updates through UpdateDungeon. Each progress change goes through SliderValue, which
 * animates the slider on repeated invokes, blocks clicks, and when done calls back into the list
 * to place the go button. A click sends the current general to a battle request, an event scene or
 * a story scene, chosen by PointEvent, after checking forces and tokens.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.manager.guide;
using System.Collections.Generic;
using System;

public class FightGeneralItem : MonoBehaviour
{
    public UILabel labelName;
    public UISlider sliderGneral;
    public UISprite spritePo;
    public UISprite spriteNameBackground;
    public UIButtonEventScript buttonFight;
	/// <summary>
	/// Image id last applied by SetBackgroundColor; a change of id is what makes the next call
	/// destroy the previous background material.
	/// </summary>
	private string oldPointBackgroundName;
    public GameObject dungeonItems;
    public bool isBossPoint;

    public int DungeonMapId { get; set; }

    /// <summary>
    /// Per-general event codes, indexed like modeList: 0 fights directly, 1 opens the fight event
    /// scene, 2 opens the story dialogue. Null means every general fights directly.
    /// </summary>
    public int[] PointEvent { get; set; }

    public FightGeneralList mFight;

    public UILabel LabelDungeonState;

    public UITexture textureDungeonIcon;

    public string GeneralIcon { get; set; }

    public string GeneralName { get; set; }

    public UILabel labemGeneralName;

    public UISprite spriteTaskTarget;

    public string pointBackgroundName = "1050";


    public UITexture textureBackground;

    /// <summary>
    /// Number of generals counted as beaten, shown as fightNum/count in LabelDungeonState once the
    /// slider animation ends.
    /// </summary>
    private int fightNum;

    public GameObject objSaoDang;

    List<DungeonGeneralResponse> modeList;
    private Color[] saveColor;
    /// <summary>
    /// Grey tint applied to the background texture of a locked point.
    /// </summary>
    private Color lockColor = Color_.GetColor(100, 100, 100);

    /// <summary>
    /// A value of "0" is ignored, so the default "1050" or the last real id stays in use.
    /// </summary>
    public string PointBackgroundName
    {
        set
        {
            if (!value.Equals("0"))
                pointBackgroundName = value;
        }
    }


    /// <summary>
    /// Assigning a name also reveals the name label and its backing sprite, which Init hides.
    /// </summary>
    public string PointName
    {
        set
        {
            Utils.SetActive(labelName.gameObject, true);
            Utils.SetActive(spriteNameBackground.gameObject, true);
            labelName.text = value;
        }
    }
    /// <summary>
    /// Setting the list resets the point and then derives progress from it. GeneralName,
    /// GeneralIcon and PointBackgroundName must be assigned before this, because they are read
    /// here.
    /// </summary>
    public List<DungeonGeneralResponse> ModeList
    {
        get
        {
            return modeList;
        }
        set
        {
            Init();
            modeList = value;
            // Only the last entry that has a model decides the final value: 1 if that entry is not
            // the current general, 2 if it is.
            int isLastActive = 0;
            //攻克过标记位1
            isLock = false;
            for (int i = 0, count = modeList.Count; i < count; i++)
            {
                if (modeList[i].DungeonGeneralModelResponse != null)
                {
                    isLastActive = 1;
                    if (modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
                    {
                        isLastActive = 2;
                        // Example: 4 generals with the current one at index 2 give SliderValue 0.5
                        // and fightNum 2.
                        SliderValue = (float)i / (float)count;
                        fightNum = i;
                        //当前据点为第一个点，且未被攻克，则播放当前动画位置条
                        if (i == 0)
                        {
                            // Index 0 gives SliderValue 0, which the setter treats as no change
                            // after Init, so the slider is shown and the 0/count label is written
                            // here instead.
                            Utils.SetActive(sliderGneral.gameObject, true);
                            LabelDungeonState.text = fightNum + "/" + modeList.Count;
                        }
                    }
                }
            }
            if (labemGeneralName != null && GeneralName != null && !GeneralName.Equals("0"))
            {
                labemGeneralName.text = GeneralName;
            }
            if (GeneralIcon != null && !GeneralIcon.Equals("0"))
            {
                // A fresh material per assignment carries the portrait loaded from Look/ plus
                // GeneralIcon.
                Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
                m.mainTexture = Utils.LoadTextureAsResource("Look/" + GeneralIcon) as Texture2D;
                textureDungeonIcon.material = m;
                Utils.SetActive(dungeonItems, true);
            }
            // When the last entry with a model is not current, the point counts as finished. For
            // example, 4 entries that all have models and none current animate the slider to 1,
            // and fightNum becomes 4.
            if (isLastActive == 1) {
                SliderValue = isLastActive;
                fightNum = modeList.Count;
            }
            // Always uses the unlocked tint here; LockPoint is the path to the grey version.
            SetBackgroundColor(pointBackgroundName, false);
        }
    }

    /// <summary>
    /// Returns the point to a hidden, locked base state: slider at 0 without animation, and
    /// portrait, badge, sweep object, name and label hidden, with isLock true.
    /// </summary>
    private void Init()
    {
        sliderValue = 0;
        isLock = true;
        sliderGneral.sliderValue = 0;
        Utils.SetActive(dungeonItems, false);
        Utils.SetActive(sliderGneral.gameObject, false);
        if (spritePo != null)
            Utils.SetActive(spritePo.gameObject, false);
        if (modeList != null)
            LabelDungeonState.text = string.Empty;
        Utils.SetActive(labelName.gameObject, false);
        Utils.SetActive(spriteNameBackground.gameObject, false);
        if (objSaoDang != null)
            Utils.SetActive(objSaoDang, false);
    }
    /// <summary>
    /// Builds a new material with the texture pve/background/ plus imageId. When the id differs
    /// from the previous call, the old material on textureBackground is destroyed first and
    /// saveColor is dropped. The isLock parameter only picks the tint and hides the field of the
    /// same name.
    /// </summary>
    private void SetBackgroundColor(string imageId, bool isLock)
    {
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
		if (oldPointBackgroundName!=null&&!oldPointBackgroundName.Equals(imageId))
		{
			m.mainTexture = null;
			Destroy(textureBackground.material);
			textureBackground.material=null;
			saveColor=null;
		}
		oldPointBackgroundName=imageId;
        Texture2D tex = Utils.LoadTextureAsResource("pve/background/" + imageId) as Texture2D;
        m.mainTexture = tex;

        textureBackground.material = m;
        textureBackground.color = isLock ? lockColor : Color.white;
    }
    /// <summary>
    /// Hides everything via Init, which leaves isLock true so OnFight2 ignores clicks, and greys
    /// the background.
    /// </summary>
    public void LockPoint()
    {
        Init();
        SetBackgroundColor(pointBackgroundName, true);
    }
    /// <summary>
    /// True when any general in the list carries a model flagged as current; FightGeneralList uses
    /// this to decide where the go button goes.
    /// </summary>
    public bool IsCurrentGeneral
    {
        get
        {
            if (modeList != null)
                foreach (DungeonGeneralResponse dgr in modeList)
                {
                    if (dgr.DungeonGeneralModelResponse != null && dgr.DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
                    {
                        return true;
                    }
                }
            return false;
        }
    }
    /// <summary>
    /// Marks the first general that has a model and this id as beaten. It clears the current flag
    /// and animates progress to (i + 1)/count; for example, index 4 of 5 reaches 1.0, which makes
    /// DelayCheckView show the finished state. Returns false if the id is not held here or modeList
    /// is null.
    /// </summary>
    public bool UpdateDungeon(int generalId)
    {
        if (modeList != null)
            for (int i = 0, count = modeList.Count; i < count; i++)
            {
                if (modeList[i].DungeonGeneralModelResponse != null && modeList[i].General_id == generalId)
                {
                    modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral = false;
                    SliderValue = (float)(i + 1) / (float)count;
                    fightNum = i + 1;
                    return true;
                }

            }
        return false;
    }
    /// <summary>
    /// Stores the new model on the first entry whose General_id matches, even if that entry had no
    /// model. If the new model is current, progress moves to i/count, except at index 0, where the
    /// slider is only shown with 0/count. Returns whether the id was found.
    /// </summary>
    public bool UpdateDungeon(DungeonGeneralModelResponse modeResponse)
    {
        bool isFind = false;
        if (modeList != null)
            for (int i = 0, count = modeList.Count; i < count; i++)
            {
                if (modeList[i].General_id == modeResponse.General_id)
                {
                    isFind = true;
                    modeList[i].DungeonGeneralModelResponse = modeResponse;
                    if (modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
                    {
                        if (i == 0)
                        {
                            Utils.SetActive(sliderGneral.gameObject, true);
                            LabelDungeonState.text = "0/" + modeList.Count;
                        }
                        else
			{
                        	SliderValue = (float)i / (float)count;
                        	fightNum = i;
			}
                    }
                    break;
                }
            }
        return isFind;
    }
    /// <summary>
    /// Target progress from 0 to 1; changed only through SliderValue, except for the direct reset
    /// in Init.
    /// </summary>
    private float sliderValue;
    public float SliderValue
    {
        get
        {
            return sliderValue;
        }
        set
        {
	
            // Equal values do nothing, so no animation, lock or tip close happens.
            if (sliderValue != value)
            {
                IsSliderMove = true;
                Utils.SetActive(sliderGneral.gameObject, true);
                // Moves in steps of 0.01 per tick toward the target; going from 0.25 to 0.75 gives
                // about 50 ticks. The backing value jumps to the target at once while sliderGneral
                // catches up.
                updateValue = value > sliderValue ? 0.01f : -0.01f;
                maxCount = (int)(Mathf.Abs(value - sliderValue) / 0.01f);
                updateCount = 0;
                InvokeRepeating("UpdateSliderValue", 0, 0.01f);
                sliderValue = value;
                // Clicks stay blocked until DelayCheckView or the 3-second DelayCheckView2 clears
                // the flag, and the go button is hidden meanwhile.
                isLock = true;
                mFight.CloseFightTip();
                Invoke("DelayCheckView2", 3);
            }

        }
    }
    //点击后r3秒点击无效
    private void DelayCheckView2()
    {
        // If this runs before the animation finishes, DelayCheckView later skips its label and
        // completion work.
        isLock = false;
    }

    /// <summary>
    /// Ends the slider animation by stopping the repeat. Only while still locked does it write
    /// fightNum/count, switch to the finished look once the slider has reached 1, clear
    /// IsSliderMove and ask the list to reposition the go button.
    /// </summary>
    private void DelayCheckView()
    {
        CancelInvoke("UpdateSliderValue");
        if (isLock)
        {
            LabelDungeonState.text = fightNum + "/" + modeList.Count;
            //攻克已完成
            if (sliderGneral.sliderValue >= 1)
            {
                Utils.SetActive(mFight.buttonGo, false);
                if (spritePo != null)
                    Utils.SetActive(spritePo.gameObject, true);
                if (objSaoDang != null)
                    Utils.SetActive(objSaoDang.gameObject, true);
                Utils.SetActive(sliderGneral.gameObject, false);
                LabelDungeonState.text = string.Empty;
            }
            IsSliderMove = false;
            mFight.UpdateGeneralFightTip();
            isLock = false;
        }
    }
    float updateValue = 0.01f;
    int updateCount;
    int maxCount;
    /// <summary>
    /// The post-increment means the finish check passes on tick maxCount + 1, so the slider moves
    /// maxCount + 1 steps.
    /// </summary>
    private void UpdateSliderValue()
    {
        sliderGneral.sliderValue += updateValue;
        if (updateCount++ >= maxCount)
        {
            DelayCheckView();
        }
    }

    /// <summary>
    /// True from the start of an animation until DelayCheckView finishes it; FightGeneralList reads
    /// it to decide whether to refresh the go button itself.
    /// </summary>
    public bool IsSliderMove { get; set; }
    bool isLock;

    void OnFight()
    {
        OnFight2(true);
    }

    /// <summary>
    /// Ignored while locked. Acts on the first current general; with isCheckj set and no current
    /// general, it requests the last general if that one has a model.
    /// </summary>
    void OnFight2(bool isCheckj)
    {
        if (isLock)//点击也会发生锁定
            return;
        if (modeList != null)
        {
            bool hasCurrentDungeon = false;
            for (int i = 0; i < modeList.Count; i++)
            {
                if (modeList[i].DungeonGeneralModelResponse != null && modeList[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
                {
                    hasCurrentDungeon = true;
                    OperationDungeon(i);
                    break;
                }
            }
            //所有关已被打完给出最后一关挑战
            if (isCheckj && !hasCurrentDungeon && modeList[modeList.Count - 1].DungeonGeneralModelResponse != null)
            {
                SendDungeon(2, GameCache.CurrentDungeonId, modeList[modeList.Count - 1].General_id, GameCache.dungeonMapID, false);
            }
        }
    }
    /// <summary>
    /// Refuses to start when forces or tokens are 0 and shows a tip. When tokens are 0, it also
    /// sets a guide state and highlights the token button on the dungeon map scene if that scene
    /// exists.
    /// </summary>
    void OperationDungeon(int dungeonIndex)
    {
        if (Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
        {
            SceneManager.Instance.AddTips("兵力不足，无法进入战斗");
            return;
        }
        int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
        if (token == 0)
        {
            GuideManager.instance.setFunctionState(60022201, 3, 1.5f, true);
            SceneManager.Instance.AddTips("军令不足，无法进入战斗");
            DungeonMapViewScript scene =SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220);
			if(scene)
				SceneManager.Instance.createHighLight(scene.SceneId, scene.buttonJunLing.transform, 1, 0, 3f);
            return;
        }
        // PointEvent picks the action by index. A value other than 0, 1 or 2, such as the 999
        // written below, matches no branch, so only the go button is hidden.
        if (PointEvent == null || PointEvent[dungeonIndex] == 0)
            SendDungeon(2, GameCache.CurrentDungeonId, modeList[dungeonIndex].General_id, GameCache.dungeonMapID, false);
        else if (PointEvent[dungeonIndex] == 1)
            SceneManager.Instance.loadScene<FightEventViewScript>(60219).General_Id = modeList[dungeonIndex].General_id;
        else if (PointEvent[dungeonIndex] == 2)//故事背景对话
        {
            // Overwriting the 2 makes the story dialogue open only once for this general.
            PointEvent[dungeonIndex] = 999;
            SceneManager.Instance.loadScene<FightEventMoraViewScript>(60218).ModeResponse = modeList[dungeonIndex].DungeonGeneralModelResponse;
        }
        Utils.SetActive(mFight.buttonGo.gameObject, false);
    }

    /// <summary>
    /// Passes the request on with fixed trailing arguments 0 and true; general fights in these
    /// files use type 2.
    /// </summary>
    void SendDungeon(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0, true);
    }

    /// <summary>
    /// Only boss points open the auto-fight scene, handing it the last general in the list.
    /// </summary>
    void UpAutoFight()
    {
        if(isBossPoint)
            SceneManager.Instance.loadScene<DungeonAutoFightViewScript>(60217).Response=modeList[modeList.Count-1];
    }


}
