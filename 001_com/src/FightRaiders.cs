/*
 * Fills one player info panel per strategy entry and slides the panel group open or shut, turning
 * the arrow with it.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

public class FightRaiders : MonoBehaviour
{
    public TweenRotation tweenArrow;
    public TweenPosition tweenMove;
    public FightRaidersPlayerInfos[] playerInfos;

    public UITable tabelPlayer;

    private bool isOpenPlayerInfos = false;

    public List<FightStrategyResponse> ListFightStrategy
    {
        set
        {
            // Panels are filled and activated in list order, so the list must not be longer than
            // playerInfos.
            List<FightStrategyResponse> listFight = value;
            for (int i = 0, j = listFight.Count; i < j; i++)
            {
                playerInfos[i].Response = listFight[i];
                Utils.SetActive(playerInfos[i].gameObject, true);
            }
        }
		
    }

    private void OnCheckRaider()
    {
        // Each call flips the state and plays both tweens forward when opening and backward when
        // closing.
        isOpenPlayerInfos = !isOpenPlayerInfos;

        tweenMove.Play(isOpenPlayerInfos);

        tweenArrow.Play(isOpenPlayerInfos);
    }
}
