/*
 * Menu for one selected position: a TinOreInfo display plus a give-up button and an action button.
 * Setting Pr fills the display and InitView decides which buttons show. Duration also drives the
 * countdown and can reveal the action button. Each button closes the menu and sends a request
 * carrying an operation type, the area type and pr.Index.
 */
using com.think.io;
using com.think.messages;
using System;
using UnityEngine;
using com.think.data.cache.player;

public class TinOreMenuInfoScript : SceneViewer
{
    public TinOreInfo tin;
    public GameObject giveUp;
    public GameObject qiangShou;
    PositionResponse pr;

    private bool isAttack;
    /// <summary>
    /// 1 锡矿 2 农田
    /// </summary>
    byte type = 1;
    public byte Type { 
        get { return type; }
        set { type = value; }
    }

    public PositionResponse Pr
    {
        get { return pr; }
        set {
            pr = value;
            tin.Prs = pr;            
            InitView();
        }
    }

    public float Duration { 
        set {
            tin.Duration = value;
            // The button also shows once elapsed time SumTime minus value is at most 600; e.g.
            // SumTime 3600 with 3100 left gives 500, so it shows. Pr must be set first.
            NGUITools.SetActive(qiangShou, isAttack || (((pr.SumTime - value) <= 600)));
        }
    }

    public void InitView()
    {
        NGUITools.SetActive(giveUp,pr.IsSelf);

        // Reduces to: shown unless the position is the player's own and doubled.
        NGUITools.SetActive(qiangShou.gameObject, (!pr.IsDouble && pr.IsSelf)||!pr.IsSelf);
        isAttack = !pr.IsSelf;
        if (Utils.IsActive(qiangShou,false))
        {
            UILabel  lb =  qiangShou.GetComponentInChildren<UILabel>();
            // Another player's position gets the first label, the player's own the second.
            lb.text = !pr.IsSelf ? "占领" : "抢收";
            isAttack = !pr.IsSelf;
        }
    }

    private void OnPressGiveUp()
    {
        OnBack();
        // Operation type 2 is used for giving up.
        Send((byte)2);
    }

    private void OnPressQiangShou()
    {
        OnBack();
        // Operation 1 when attacking another player's position, 3 otherwise.
        Send((byte)(isAttack ? 1 : 3));

    }

    private void Send(byte operationType)
    {
        int id = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.where_id));
        RequestWrapper request;
        // type minus one follows the same area mapping as the map view; the slot index is narrowed
        // to a byte.
        RequestFactory.GetFarmlandOreRequest(out request, operationType, id, type, (byte)(type - 1), (byte)pr.Index);
        QueueCache.instance.sendRequest(request);       
    }

}
