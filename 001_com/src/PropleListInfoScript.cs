/*
 * Drives one member row of a multi-player dungeon team. The row shows a name, a level, a captain
 * marker and one action button. SetPropleListInfo first stores the dungeon context (captain id,
 * activity flag, instance id, dungeon id) and then sets the marker and the button caption by
 * comparing the row's user, the local user and the captain. DelPlayer turns the row back into an
 * empty slot. ClertPlayer is the button action: it sends a dungeon request chosen from that same
 * state. MParnt_Prople must be set before ClertPlayer runs on the local player's own row.
 */
using UnityEngine;
using com.think.data.cache.player;
using System;
using com.think.messages;

public class PropleListInfoScript : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelDuiZhang;
    public UILabel labelLv;
    public UILabel labelButton;
    public GameObject objButton;
    /// <summary>
    /// A null value means the row is an empty slot.
    /// </summary>
    public PersonsDungeonPlayersResponse Response { get; set; }

    public int CaptainId { get; set; }

    /// <summary>
    /// This is filled only when a non-null player is set. A row that never held a player keeps 0
    /// here.
    /// </summary>
    public int PlayerUserId { get; set; }

    public bool Is_Activity { get; set; }

    public int DungeonId { get; set; }

    /** 多人副本实例ID **/
    public int DungeonInstanceId { get; set; }

    public PropleTeamListScript MParnt_Prople { get; set; }

    public void SetPropleListInfo(PersonsDungeonPlayersResponse response,int captainId, bool is_Activity, int dungeonInstanceId,int dungeonId)
    {
        SetDungeonId(captainId, is_Activity, dungeonInstanceId, dungeonId);
        Response = response;
        if (response != null)
        {
            labelName.text = response.User_name;
            labelLv.text = "Lv." + response.Level;
            PlayerUserId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
            // A second check follows this one and decides the final button state. The captain
            // marker shown here survives only when the captain row is not the local player.
            if (response.User_id == CaptainId)
            {
                Utils.SetActive(labelDuiZhang.gameObject, true);
                Utils.SetActive(objButton, false);
            }
            else if (PlayerUserId == CaptainId)
            {
                Utils.SetActive(objButton, true);
                Utils.SetActive(labelDuiZhang.gameObject, false);
                labelButton.text = "踢出";
            }
            else
            {
                Utils.SetActive(objButton, false);
            }
            // The local player's own row always gets the leave button. Another player's row shows
            // the kick caption only when the local player is captain.
            if (response.User_id == PlayerUserId)
            {
                Utils.SetActive(labelDuiZhang.gameObject, false);
                Utils.SetActive(objButton, true);
                labelButton.text = "退出";
            }
            else if (PlayerUserId == CaptainId)
            {
                Utils.SetActive(objButton, true);
                Utils.SetActive(labelDuiZhang.gameObject, false);
                labelButton.text = "踢出";
            }
            else
            {
                Utils.SetActive(objButton, false);
            }
        }
        else
        {
            // An empty slot shows the recruit button in any non-activity dungeon, whoever the
            // local player is.
            if (is_Activity) //活动副本
            {
                Utils.SetActive(objButton, false);
            }
            else
            {
                Utils.SetActive(objButton, true);
                labelButton.text = "招募";
            }
        }
    }

    public void SetDungeonId(int captainId, bool is_Activity, int dungeonInstanceId, int dungeonId)
    {
        CaptainId = captainId;
        Is_Activity = is_Activity;
        DungeonId = dungeonId;
        DungeonInstanceId = dungeonInstanceId;
    }

    public void DelPlayer()
    {
        Response = null;
        labelName.text = "?等待加入";
        labelLv.text = "......";
        Utils.SetActive(labelDuiZhang.gameObject, false);
        // This relies on PlayerUserId from an earlier fill. For a row that never held a player it
        // is 0, so the recruit button appears only if CaptainId is also 0.
        if (PlayerUserId == CaptainId && !Is_Activity)
        {
            Utils.SetActive(objButton, true);
            labelButton.text = "招募";
        }
        else
        {
            Utils.SetActive(objButton, false);
        }
    }

    void OnOperation()
    {
        // Opens the profile of another player's row. Empty rows and the local player's own row do
        // nothing.
        if (Response != null && Response.User_id != PlayerManager.instance.Player_UserId)
        {
            PlayerViewer scene = SceneManager.Instance.loadScene<PlayerViewer>(SceneIndex.Player);
            scene.UserID = Response.User_id;
        }
    }

     public void ClertPlayer()
    {
        // An empty slot sends SEARCH_FRIEND with the instance and dungeon ids.
        if (Response == null)
        {
            RequestFactory.SendPersonsDungeonRequest((int)PersonType.SEARCH_FRIEND, DungeonInstanceId, DungeonId);
        }
        else if (Response.User_id == PlayerUserId)
        {
            // On the player's own row, the captain sends QUIT_PERSONS_DUNGEON and a member sends
            // KICK_MEMBER, both with their own user id.
            if (PlayerUserId == CaptainId)
            {
                RequestFactory.SendPersonsDungeonRequest((int)PersonType.QUIT_PERSONS_DUNGEON, DungeonInstanceId, DungeonId, Response.User_id);
            }
            else
            {
                RequestFactory.SendPersonsDungeonRequest((int)PersonType.KICK_MEMBER, DungeonInstanceId, DungeonId, Response.User_id);
            }
            // The team panel is reset locally right after the request is sent.
            MParnt_Prople.DissolutionTeam();
        }
        else
        {
            // Another player's row sends SEARCH_TEAMMATES with that player's id.
            RequestFactory.SendPersonsDungeonRequest((int)PersonType.SEARCH_TEAMMATES, DungeonInstanceId, DungeonId, Response.User_id);
        }
    }
}
