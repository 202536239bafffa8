/*
 * Renders one clan. The Response setter fills the rule-days label and banner, hides the players
 * slots, then places each officer by ReqType. Types 0 to 2 go to playerGuoWang, playerWangHou and
 * playerChengXiang, and type 3 goes to the next players slot, all through SetPlayerInfo. OnPress
 * compares the panel's x position at press and release to report drag direction to CountryDetail.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.cache.player;

public class CountryInfo : MonoBehaviour {

    public CountryDetail MParnt
    {
        get;
        set;
    }

    public UILabel labelCountryData;
    public CountryPlayer[] players;
    public CountryPlayer playerGuoWang;
    public CountryPlayer playerWangHou;
    public CountryPlayer playerChengXiang;

    public UISprite spriteBanner;

    private float cachedPanelX;

    /// <summary>
    /// The page this view was created on; it is passed along in endDrag.
    /// </summary>
    public int PageIndex;
    private com.think.messages.ClanResponse response;

    /// <summary>
    /// Sprite names for occupied seats: index ReqType for even Sex, ReqType + 4 for odd Sex.
    /// </summary>
    private string[] playerIcon = new string[]{"04","05","06","07","13","14","15","16"};
    
    public com.think.messages.ClanResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            labelCountryData.text = "在位天数:"+response.Rule_days;
            spriteBanner.spriteName = GameCache.bannerName[response.Clan_id - 1];

            // index counts ReqType 3 officers so they fill players in list order; when the second
            // one is occupied, players[1] is mirrored.
            int index = 0;
            for (int i = 0, iMax = players.Length; i < iMax; i++)
            {
                Utils.SetActive(players[i].gameObject, false);
            }
            for (int i = 0, iMax = response.OfficerList.Count; i < iMax; i++)
            {
                if (response.OfficerList[i].ReqType == 0)
                {
                    SetPlayerInfo(playerGuoWang, response.OfficerList[i], response.Clan_id);
                }
                else if (response.OfficerList[i].ReqType == 1)
                {
                    SetPlayerInfo(playerWangHou, response.OfficerList[i], response.Clan_id);
                }
                else if (response.OfficerList[i].ReqType == 2)
                {
                    SetPlayerInfo(playerChengXiang, response.OfficerList[i], response.Clan_id);
                    if(response.OfficerList[i].User_id!=0)
                    {
                        // An occupied seat's sprite is turned 180 degrees around y; SetPlayerInfo
                        // resets the rotation only for vacant seats.
                        playerChengXiang.spritePlayer.transform.localEulerAngles = new Vector3(0, 180, 0);
                    }
                }
                else if (response.OfficerList[i].ReqType == 3)
                {
                    Utils.SetActive(players[index].gameObject, true);
                    SetPlayerInfo(players[index], response.OfficerList[i], response.Clan_id);
                    index++;
                    if (index == 2 && response.OfficerList[i].User_id != 0)
                    {
                        players[1].spritePlayer.transform.localEulerAngles = new Vector3(0, 180, 0);

                    }
                }
            }
        }
    }

    private void SetPlayerInfo(CountryPlayer player, com.think.messages.ClanOfficerResponse response ,int clan_id)
    {
        player.MParnt = this;
        player.Response = response;
        player.ClanId = clan_id;
        if (response.User_id == 0)
        {
            player.spritePlayer.spriteName = "17";
            player.spritePlayer.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            // e.g. ReqType 2 with Sex 1 gives index 6, which is sprite "15"; a vacant seat shows
            // "17".
            player.spritePlayer.spriteName = playerIcon[response.ReqType + (response.Sex % 2 == 0 ? 0 : 4)];
        }

        // MakePixelPerfect restores the sprite's native size first, so the 1.5 factor below does
        // not stack across calls.
        player.spritePlayer.MakePixelPerfect();
        Vector3 v = player.spritePlayer.transform.localScale;

        v.x *= 1.5f;
        v.y *= 1.5f;

        player.spritePlayer.transform.localScale = v;
    }

    void OnPress(bool isPress)
    {

        if (isPress)
        {
            cachedPanelX = MParnt.panelCountry.transform.localPosition.x;
        }
        else if (!isPress)
        {
            float panelX = MParnt.panelCountry.transform.localPosition.x;
            

            // The panel moving left reports forward, and moving right reports back; no movement
            // reports nothing.
            if (cachedPanelX > panelX)
            {
                MParnt.endDrag(PageIndex, true);
            }
            else if (cachedPanelX < panelX)
            {
                MParnt.endDrag(PageIndex, false);
            }

        }
    }

    internal void endDrag(bool forward)
    {
        MParnt.endDrag(PageIndex, forward);
    }

    public bool IsBigBoss
    {
        get
        {
            if(response!=null)
            {
                // True only if the user id matches an officer with ReqType 0 in the current
                // response; false when no response is set.
                int userId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
                for (int i = 0, iMax = response.OfficerList.Count; i < iMax; i++)
                {
                    if (response.OfficerList[i].ReqType == 0 && response.OfficerList[i].User_id == userId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
