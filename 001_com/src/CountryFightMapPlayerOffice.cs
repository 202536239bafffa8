/*
 * Shows a unit's name and icon on the country-fight map and, for big bosses, a kill-streak counter
 * with a tween. CountryFightMapPlayer assigns Response before KillNum, which matters because
 * KillNum relies on IsBigBoss, which Response sets.
 */
using UnityEngine;
using com.think.messages;
using System;
using com.think.data.cache.player;
using com.think.data.prefab;

public class CountryFightMapPlayerOffice : MonoBehaviour
{

    public UILabel labelName;
    public UILabel labelKill;
    public UISprite spriteIcon;
    public ActiveTweenGroup tG;

     
	public UISprite spriteBack;

    public bool IsBigBoss { get; set; }

    public int PlayerId { get; set; }

    private ClanFightPlayerResponse response;
    public ClanFightPlayerResponse Response
    {
        set
        {
            response = value;
            if (labelName)
            {
                labelName.text = response.PlayerName;
            }
            // This is the same test that picks the HEAD1 and HEAD4 badges.
            IsBigBoss = response.__isset.clan_ranking_id && response.Clan_ranking_id == 0;
            PlayerId = response.Uid;

            if (spriteIcon)
            {
                // The numeric icon id is used directly as the sprite name.
                spriteIcon.spriteName = Convert.ToString( response.Icon);
            }
        }
    }
    public Color BackColor
    {
        set
        {
            if (spriteBack != null)
            {
                spriteBack.color = value;
            }
            if (labelName)
            {
                labelName.color = value;
            }
        }
    }
    /// <summary>
    /// Starts at -1 so a first value of 0 still counts as a change and hides the counter.
    /// </summary>
    int killNum = -1;
    public int KillNum
    {
        get
        {
            return killNum;
        }
        set
        {
            // Non-bosses ignore the value and keep -1; without tG the value is not stored either.
            if (IsBigBoss)
            {
                Debug.Log(" --设置连杀 : " + killNum + " - " + response);
                if (killNum != value && tG != null)
                {
                    killNum = value;
                    // Zero hides the counter; any other value shows it and restarts the tween.
                    if (killNum == 0)
                    {
                        Utils.SetActive(tG.gameObject, false);
                    }
                    else
                    {
                        Utils.SetActive(tG.gameObject, true);
                        if (labelKill)
                        {
                            labelKill.text = Convert.ToString(killNum);
                        }
                        tG.enabled = true;
                        tG.OnStart();
                    }
                }
            }
        }
    }


}
