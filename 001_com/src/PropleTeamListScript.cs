/*
 * Shows the team panel of a multi-player dungeon and keeps its first three member rows up to date.
 * Assigning playerListResponse fills those rows from the full player list and shows the
 * captain-only controls when the local user's id equals the list's User_id. Assigning
 * PlayerResponse applies one player change. The local user's own id resets the whole panel;
 * another id is removed if present, or else placed in the first empty row. With auto fight toggled
 * on, the captain sends READY_FIGHT as soon as three members are present.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;
using System;
using System.Text;

public class PropleTeamListScript : MonoBehaviour
{
    public GameObject objButton;
    public GameObject objTeamList;
    public GameObject objFight;
    public PropleListInfoScript[] listInfo;
    public UISprite spriteAutoFightBackground;
    /// <summary>
    /// Holds the list response's User_id. It is passed to every row as the captain id and compared
    /// with the local id to decide who sees the captain controls.
    /// </summary>
    private int user_id;
    public GameObject objButtonInvite;
    public GameObject parentAutoFight;
    public bool Is_Activity { get; set; }
    void Awake()
    {
        // The team list, the fight button and the invite button stay hidden until a player list is
        // assigned.
        Utils.SetActive(objTeamList, false);
        Utils.SetActive(objFight, false);
        Utils.SetActive(objButtonInvite, false);
    }

    private PersonsDungeonPlayersListResponse response;

    public PersonsDungeonPlayersListResponse playerListResponse
    {
        get { return response; }
        set
        {
            response = value;
            user_id = value.User_id;
            // Only the first three rows are used, so listInfo needs at least three entries.
            // Players beyond the third are ignored, and rows without a player become empty slots.
            for (int i = 0; i < 3; i++)
            {
                listInfo[i].MParnt_Prople = this;
				listInfo[i].SetPropleListInfo((i < value.ListPlayer.Count) ? value.ListPlayer[i] : null,user_id, Is_Activity, value.Dungeon_instance_id, value.Dungeon_id);
            }
            Utils.SetActive(objButton, false);
            Utils.SetActive(objTeamList, true);
            //创建者
            int uid = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
            // The fight button is shown only to the captain, and only when at least two players
            // are listed.
            Utils.SetActive(objFight, uid == user_id && value.ListPlayer.Count > 1);
            Utils.SetActive(objButtonInvite, Is_Activity && uid == user_id);
            // If auto fight is already on when the captain receives a full list of three,
            // READY_FIGHT is sent at once.
            if (uid == user_id && isAutoFight && value.ListPlayer.Count == 3)
            {
                RequestFactory.SendPersonsDungeonRequest((int)PersonType.READY_FIGHT, response.Dungeon_instance_id, response.Dungeon_id);
            }
            Utils.SetActive(parentAutoFight, uid == user_id);
        }
    }

    public PersonsDungeonPlayersResponse PlayerResponse
    {
        set
        {
            int uid = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
            if (uid == value.User_id)
            {
                DissolutionTeam();
            }
            else
            {
                PropleListInfoScript listInfoWinTemp = null;
                bool isContain = false;
                // The first empty row is remembered only while no match has been found. A match
                // clears that row and ends the loop. With rows [A, empty, B], B is removed, while
                // a new player C fills the middle row.
                foreach (PropleListInfoScript prople in listInfo)
                {
                    if (prople.Response == null && listInfoWinTemp == null)
                    {
                        listInfoWinTemp = prople;
                    }
                    if (prople.Response != null && prople.Response.User_id == value.User_id)
                    {
                        prople.DelPlayer();
                        isContain = true;
                        break;
                    }
                }
                // When all rows are full and the player is new, nothing changes.
                if (!isContain && listInfoWinTemp != null)
                {
                    listInfoWinTemp.MParnt_Prople = this;
                    // This reads response, so playerListResponse must have been assigned earlier.
                    listInfoWinTemp.SetPropleListInfo(value, user_id, Is_Activity, response.Dungeon_instance_id, response.Dungeon_id);
                }
                int countNum = 0;
                // Members are counted again after the change to decide the fight button and auto
                // fight.
                foreach (PropleListInfoScript prople in listInfo)
                {
                    if (prople.Response != null)
                    {
                        countNum++;
                    }
                }
                if (uid == user_id)
                {
                    Utils.SetActive(objButtonInvite, Is_Activity);
                    Utils.SetActive(objFight, countNum > 1);
                    if (countNum > 1)
                    {
                        if (isAutoFight && countNum == 3)
                        {
                            RequestFactory.SendPersonsDungeonRequest((int)PersonType.READY_FIGHT, response.Dungeon_instance_id, response.Dungeon_id);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// OnAutoFight toggles this flag, and both setters read it.
    /// </summary>
    private bool isAutoFight = false;
    void OnAutoFight()
    {
        isAutoFight = !isAutoFight;
        spriteAutoFightBackground.spriteName = isAutoFight ? "10116" : "10115";
    }

    void OnInvite()
    {
        var builder = new StringBuilder();
        // The chat text is the local user name followed by the fixed invitation, sent with an
        // empty target string.
        builder.Append(PlayerManager.instance.GetProperty(Property.userName));
        builder.Append("发起多人副本战！快来参加。");
        RequestFactory.sendChatRequest((int)ChatChannelType.CHAT_CHANNEL_S,string.Empty, builder.ToString());
    }

    private void OnCreateTeam()
    {
        SceneManager.Instance.loadScene(SceneIndex.PERSIONSDUNGEON);
    }

    void OnFight()
    {
        // Sends READY_FIGHT with the ids of the last player list, which must already be assigned.
        RequestFactory.SendPersonsDungeonRequest((int)PersonType.READY_FIGHT, response.Dungeon_instance_id, response.Dungeon_id);
    }

    internal void DissolutionTeam()
    {
        // Shows the create button and hides the list and the fight button. Every row is emptied;
        // rows call this method themselves after a quit or kick.
        Utils.SetActive(objButton, true);
        Utils.SetActive(objTeamList, false);
        Utils.SetActive(objFight, false);
        foreach (PropleListInfoScript prople in listInfo)
        {
            prople.DelPlayer();
        }
    }
}
