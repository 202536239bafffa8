/*
 * Drives a three-reel dice event for a dungeon general. OnStartDiceEvent hides the intro and
 * starts every EventTickItem, then stops them 1.5s later. Each reel reports back through EndMove
 * once it settles. After the third report a shine plays, and a matching-icons tip is shown if all
 * three reels landed on the same index. The result is then sent to the server with 1-based indexes
 * before the view closes. The public duration fields at the end are the timing values the reels
 * read.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;

public class FightEventViewScript : SceneViewer
{
    public EventTickItem[] tickItems;
    public UILabel labelTip;
    public GameObject objReward;
    public TweenAlpha tAlpha;
    public GameObject maxTip;
    private bool isStart = false;
    public int General_Id { get; set; }

    public GameObject objDice;
    public GameObject diceCg;
    public UITexture textureBg;
    public UISprite spriteBackgroundFrame;
    private bool isStartDice = false;
    private void OnStop()
    {
        foreach (EventTickItem eti in tickItems)
        {
            eti.StopMove();
        }
    }
    int count = 0;
    /// <summary>
    /// The shine starts only once three reels have reported, so this code assumes exactly three
    /// tickItems.
    /// </summary>
    public void EndMove()
    {
        count++;
        if (count >= 3)
        {
            Utils.SetActive(tAlpha.gameObject, true);
            tAlpha.eventReceiver = this.gameObject;
            tAlpha.callWhenFinished = "EndShine";
            tAlpha.Play(true);
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
    }

    void EndShine()
    {
        Utils.SetActive(tAlpha.gameObject, false);
        Utils.SetActive(maxTip, tickItems[0].ItemIndex == tickItems[1].ItemIndex && tickItems[1].ItemIndex == tickItems[2].ItemIndex);
        Invoke("CloseView", 1.5f);
    }

    /// <summary>
    /// Packs the result as type 1 with each reel's 1-based icon index, marks the general as beaten
    /// on the map viewer, and goes back after 3s.
    /// </summary>
    void CloseView()
    {
        RequestFactory.SendDungeonEventRequest(9, GameCache.CurrentDungeonId, this.General_Id,GameCache.dungeonMapID,true,0,true,Utils.GetIntData(1,(byte)(tickItems[0].ItemIndex+1), (byte)(  tickItems[1].ItemIndex+1), (byte)(tickItems[2].ItemIndex + 1)));
        SceneManager.Instance.getSceneViewer<DungeonMapViewScript>(60220).SetDungeonGeneralIsSucc(this.General_Id);
        Invoke("OnBack", 3);
    }

    /// <summary>
    /// Guarded by isStartDice, so repeated triggers start the reels only once.
    /// </summary>
    void OnStartDiceEvent()
    {
        if (isStartDice == false)
        {
            Utils.SetActive(diceCg, false);
            Utils.SetActive(textureBg.gameObject, false);
            Utils.SetActive(spriteBackgroundFrame.gameObject, false);
            Utils.SetActive(objDice, true);
            foreach (EventTickItem eti in tickItems)
            {
                eti.StartMove();
            }
            Invoke("OnStop", 1.5f);
            isStartDice = true;
        }

    }

    protected override void EndViewTips()
    {
        Invoke("OnBack", 1);
    }

    public float duration_min_fresh = 1.2f;
    public float duration = 1.5f;
    public float duration_min = 0.1f;
    public float duration_minus = 0.1f;
    public float duration_delay = 0.1f;
    public float duration_addition = 0.1f;
}
