/*
 * Drives one tollgate on a route: its name label, the fighter figure, the passed marker and
 * floating tip texts. Setting Response fills the name, picks the fighter type from ImageID and
 * marks the gate passed when it can no longer be fought. IsCurrentTollgate spawns or removes a
 * marker instance, and Tips queues messages shown one every half second. EndAction hides the
 * fighter and marks the gate passed. OnTollFight sends a request only when a response exists and
 * the view allows fighting.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;

public class TollgateItemScript : MonoBehaviour
{

    public UILabel labelName;
    public Transform objTallgate;
    public UISprite activeTween;
    public UISprite spriteStrategyIcon;
    public TollgateFightScript fight;
    public GameObject objPrfabsFight;
    private GameObject currentTollgate;
    
    /// <summary>
    /// 每个城的管理类
    /// </summary>
    public TollgateViewScript View { get; set; }
    /// <summary>
    /// 城的地图ID
    /// </summary>
    public int DungeonMapID { get; set; }
    /// <summary>
    /// 关卡信息
    /// </summary>
    private ThroughDungeonGeneralResponse response;
    public ThroughDungeonGeneralResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            if (response != null)
                Init();
        }
    }

    public GameObject prefabsTips;

    private void Init()
    {
        labelName.text = response.GeneralName;
        // ImageID 10004 selects fighter type 1 and any other value type 2; type 0 is never chosen
        // here.
        fight.PlayerType = (byte)(response.ImageID == 10004?1:2);
        IsPassTollgate = !response.IsCanFight;
    }
    /// <summary>
    /// 是否是当前道路
    /// </summary>
    public bool IsCurrentTollgate
    {
        set { 
            // The alpha tween is toggled only when it is assigned.
            if(fight.playerAlpha)
            fight.playerAlpha.enabled = value;
            if (value)
            {
                // One marker is kept; setting true again reuses it.
                if (currentTollgate == null)
                {
                    currentTollgate = Utils.getInst(gameObject, objPrfabsFight);
                    Utils.SetActive(currentTollgate,true);
                }
            }
            else if (currentTollgate != null)
            {
                Utils.SetActive(currentTollgate,false);
                // Once destroyed, Unity's null check on currentTollgate passes, so a later true
                // spawns a new marker.
                Destroy(currentTollgate);
            }
        }
    }
    private List<string> tips;
    public List<string> Tips { 
        set {
            tips = value;
            if (tips.Count >0)
            {                
                // The first tip appears after 0.1 s and then one every 0.5 s; an empty list starts
                // nothing.
                InvokeRepeating("AddTips", 0.1f, 0.5f);
            }
    } 
    }

    private void AddTips()
    {
        // Each call shows the oldest tip 60 units up and removes it; once the list is empty the
        // repetition is cancelled.
        if (tips.Count > 0)
        {
            Vector3 v = Vector3.zero;
            v.y = 60;
            GameObject obj = Utils.getInst(gameObject, prefabsTips);
            obj.transform.localPosition = v;
            UILabel label = obj.GetComponentInChildren<UILabel>();
            if (label)
            {
                label.text = tips[0];
                tips.RemoveAt(0);
            }
        }
        else
        {
            CancelInvoke("AddTips");
        }
    }

    /// <summary>
    /// 是否是通过的关卡
    /// </summary>
    public bool IsPassTollgate
    {
        set { 
            // Only true has an effect: it shows the passed sprite, hides the strategy icon and
            // removes the current marker.
            if (value)
            {
                Utils.SetActive(activeTween.gameObject ,true);
                Utils.SetActive(spriteStrategyIcon.gameObject ,false);
                IsCurrentTollgate = false;
            }
        }
    }
    /// <summary>
    /// 开战Action寏处理
    /// </summary>
    /// <param name="player"></param>
    internal void EndAction(TollgateFightScript player)
    {        
        // Called when the fight animation ends; hides the fighter and marks the gate passed.
        Utils.SetActive(fight.gameObject,false);
        IsPassTollgate = true;
    }

	private void OnTollFight()
	{
        if (response != null && View.IsCanFight)
        {
            // The general id comes from the response and the map id from DungeonMapID.
            RequestFactory.SendThroughDungeonRequest(2, 20000, DungeonMapID, response.General_id);
        }
    }

}
