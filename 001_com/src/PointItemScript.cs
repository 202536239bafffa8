/*
 * Shows one dungeon map entry with its name, state text, icon and lock marker. On click it routes
 * by DungeonType: locked entries open the lock tip, while playable ones store their ids in
 * GameCache and send the matching dungeon request. The general views read those cached ids for
 * their own type 2 requests.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.io;

public class PointItemScript : MonoBehaviour
{
    public UILabel labelPointName;
    public UILabel labelPointInfo;
    public UISprite spriteLock;
    public UISprite spriteMapIcon;

    public GameObject objMM;
    public UITexture textureMM;

    public DungeonMapViewScript MParnt { get; set; }
    public PointListScript MParnt_ { get; set; }

    DungeonModelResponse response;
    public DungeonModelResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        labelPointName.text = response.DungeonMapName;
        labelPointInfo.text = response.StateDesc;
        // Locked entries get one marker sprite and type 4 entries another; every other entry hides
        // the marker.
        if (!response.IsCanFight)
        {
            Utils.SetActive(spriteLock.gameObject, true);
            spriteLock.spriteName = "10337";//锁定图标
        }
        else if (response.DungeonType == 4)
        {
            Utils.SetActive(spriteLock.gameObject, true);
            spriteLock.spriteName = "10309";
        }
        else
            Utils.SetActive(spriteLock.gameObject, false);
        spriteMapIcon.spriteName = Convert.ToString(response.ImageID);
    }

    public void OnFight()
    {
        // Recorded on the list before any branch, whether the entry is locked or not.
        MParnt_.CurrentMapMode = response;
        // Type 3 skips the lock tip even when IsCanFight is false.
        if (!response.IsCanFight && response.DungeonType != 3)
        {
            if (response != null)
            {
                var item = com.think.scene.dungeonMap.EventManager.instance.GetPointItemById(response.DungeonMapID);
                MParnt.SetLockTip(response.StateDesc, true, item);
            }
        }
        else
        {
			MParnt.SetLockTip(response.StateDesc, false,null);
            if (response.DungeonType == 0 || response.DungeonType == 4)//普通及精英
            {
                GameCache.dungeonMapID = response.DungeonMapID;
                GameCache.CurrentDungeonId = response.DungeonId;
                // Sends type 1, with the last flag false only for type 4.
                MParnt_.SendDungeon(1, response.DungeonId, 0, response.DungeonMapID, false, response.DungeonType != 4);
            }
            else if (response.DungeonType == 1)
            {
                RequestWrapper rw;
                RequestFactory.GetGVE_FightCreateRequest(out rw, 0, 0, response.DungeonMapID, 0, 0);
                QueueCache.instance.sendRequest(rw);
            }
            else if (response.DungeonType == 3 || response.IsCanFight)
            {
                // Reached by type 3 and by any other playable type not handled above, such as a
                // playable type 2 entry; all of these send type 7.
                GameCache.dungeonMapID = response.DungeonMapID;
                GameCache.CurrentDungeonId = response.DungeonId;
                MParnt_.SendDungeon(7, response.DungeonId, 0, response.DungeonMapID, false,true);
            }
        }
    }
}
