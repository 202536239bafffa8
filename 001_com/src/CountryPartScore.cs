/*
 * Fills the clan fight score board with each side's kill streak leader, energy, contribution and
 * score, plus reward amounts and a score-source text, and toggles a detail panel open and closed.
 * Response updates only the labels whose fields the message flags as set, so a partial message
 * leaves the other labels unchanged.
 */
using System;
using UnityEngine;

/// <summary>
/// 积分榜
/// </summary>
public class CountryPartScore : SceneViewer
{
    /// <summary>
    /// labelAttacks and labelDefences share one index layout: 0 and 1 for the country name, 2 kill
    /// streak, 3 energy, 4 contribution, 5 score. labelAwardResourse holds win, draw and
    /// contribution rewards in that order.
    /// </summary>
    public UILabel[] labelAttacks;
    public UILabel[] labelDefences;
    public UILabel[] labelAwardResourse;
    public UILabel labelZhanDianDetail;
    /// <summary>
    /// 积分榜
    /// </summary>
    public com.think.messages.ClanfightPartScoreResponse Response
    {
        set
        {
            response = value;
            if (response.__isset.attackMaxKillNumName && response.__isset.attackMaxKillNum)
            {
                // lianshaData is one buffer reused for both sides; each label is formatted right
                // after the buffer is filled. sKey and lianshaData are passed in matching order,
                // pairing & with the name and @ with the count.
                lianshaData[0] = response.AttackMaxKillNumName;
                lianshaData[1] = Convert.ToString(response.AttackMaxKillNum);
                labelAttacks[2].text = Utils.replace(lianshaTip, sKey, lianshaData);
            }

            if (response.__isset.defendMaxKillNumName && response.__isset.defendMaxKillNum)
            {
                lianshaData[0] = response.DefendMaxKillNumName;
                lianshaData[1] = Convert.ToString(response.DefendMaxKillNum);
                labelDefences[2].text = Utils.replace(lianshaTip, sKey, lianshaData);
            }

            if (response.__isset.attackEnergy)
            {
                labelAttacks[3].text = Convert.ToString(response.AttackEnergy);
            }
            if (response.__isset.defendEnergy)
            {
                labelDefences[3].text = Convert.ToString(response.DefendEnergy);
            }
            if (response.__isset.attackContribute)
            {
                labelAttacks[4].text = Convert.ToString(response.AttackContribute);
            }
            if (response.__isset.defendContribute)
            {
                labelDefences[4].text = Convert.ToString(response.DefendContribute);
            }
            if (response.__isset.attackScore)
            {
                labelAttacks[5].text = Convert.ToString(response.AttackScore);
            }
            if (response.__isset.defendScore)
            {
                labelDefences[5].text = Convert.ToString(response.DefendScore);
            }
            if (response.__isset.win_money)
            {
                labelAwardResourse[0].text = Convert.ToString(response.Win_money);
            }
            if (response.__isset.draw_money)
            {
                labelAwardResourse[1].text = Convert.ToString(response.Draw_money);
            }
            if (response.__isset.contribute)
            {
                labelAwardResourse[2].text = Convert.ToString(response.Contribute);
            }
            if (response.__isset.scoreSource)
            {
                labelZhanDianDetail.text = response.ScoreSource;
            }
        }
    }
    public void SetCountryname(int selfPlayerCamp, string attackCountryName, string defenceCountryName)
    {
        // The detail button's x is -192 when selfPlayerCamp is 1 and 334 for any other camp.
        buttonDetail.transform.localPosition = new Vector3(selfPlayerCamp == 1 ? -192 : 334, -353, 0);
        labelAttacks[0].text = labelAttacks[1].text = attackCountryName;
        labelDefences[0].text = labelDefences[1].text = defenceCountryName;
    }
    public UIButtonEventScript buttonDetail;
    void CloseDetail()
    {
        // CloseDetail and OpenDetail toggle the parent of the detail label, which hides or shows
        // the whole panel.
        Utils.SetActive(labelZhanDianDetail.transform.parent.gameObject, false);
    }
    void OpenDetail()
    {

        Utils.SetActive(labelZhanDianDetail.transform.parent.gameObject, true);
    }
    private com.think.messages.ClanfightPartScoreResponse response;

    private string lianshaTip = "&（@连杀）";
    private string[] sKey = new string[] { "&", "@" };
    private string[] lianshaData = new string[] { string.Empty, string.Empty };
}
