/*
 * Fills a boss-fight result panel from an ExpeditionFightResultResponse. Assigning Response writes
 * the player's own ranking into row 0 and up to five fight-ranking entries into rows 1 to 5, then
 * fills the fail and win award labels. An award missing from the response hides its label pair,
 * and a missing win award also replaces the title with a failure message. getRankString turns a
 * ranking byte into display text by substituting it into the RANK template.
 */
using UnityEngine;

public class BossWorldResultScript : MonoBehaviour
{
    public UILabel labelTitle;

    public UILabel[] labelRanks;

    public UILabel[] labelNames;

    public UILabel[] labelHarms;

    public UILabel labelAward1;

    public UILabel labelAward2;

    public UILabel labelAward1T;

    public UILabel labelAward2T;

    public BossFightViewScript parentView;

    private com.think.messages.ExpeditionFightResultResponse response;

    /// <summary>
    /// Template whose "%" placeholder getRankString replaces with the ranking number.
    /// </summary>
    private readonly string RANK = "第%名";

    public com.think.messages.ExpeditionFightResultResponse Response
    {

        // There is only a setter, and it rewrites the whole panel on every assignment. labelRanks,
        // labelNames and labelHarms need at least six entries each.
        set
        {
            response = value;
            labelRanks[0].text = getRankString(response.Self_ranking.RankingID);
            labelNames[0].text = response.Self_ranking.Name;
            labelHarms[0].text = System.Convert.ToString(response.Self_ranking.Harm);

            // Row 0 holds the player's own ranking, so i walks rows 1 to 5 while j walks
            // Fight_ranking from index 0. With 8 ranking entries only the first 5 appear; with 2
            // entries, rows 3 to 5 keep their previous text.
            int j = 0;
            for (int i = 1, len = response.Fight_ranking.Count; j < len && i < 6; j++, i++)
            {
                labelRanks[i].text = getRankString(response.Fight_ranking[j].RankingID);
                labelNames[i].text = response.Fight_ranking[j].Name;
                labelHarms[i].text = System.Convert.ToString(response.Fight_ranking[j].Harm);
            }

            if (response.__isset.fail_award)
            {
                if (response.Fail_award.Type > 0)
                {
                    // A positive Type indexes Param.SOURCE_NAME from one, so Type 1 reads element
                    // 0. The name's last character is dropped and the rest is appended after the
                    // converted amount.
                    string port = Param.SOURCE_NAME[response.Fail_award.Type - 1];
                    port = port.Substring(0, port.Length - 1);
                    labelAward1.text = Utils.dataConversion(response.Fail_award.Num) + port;
                }
                else if (response.Fail_award.Num > 1)
                {
                    // For an untyped award the resource name is shown, followed by " +" and the
                    // count only when Num is above 1.
                    labelAward1.text = response.Fail_award.Resource + " +" + response.Fail_award.Num;
                }
                else
                {
                    labelAward1.text = response.Fail_award.Resource;
                }
            }
            else
            {
                Utils.SetActive(labelAward1T.gameObject, false);
                Utils.SetActive(labelAward1.gameObject, false);
            }

            if (response.__isset.win_award)
            {
                if (response.Win_award.Type > 0)
                {
                    string port2 = Param.SOURCE_NAME[response.Win_award.Type - 1];
                    port2 = port2.Substring(0, port2.Length - 1);
                    labelAward2.text = Utils.dataConversion(response.Win_award.Num) + port2;
                }
                else if (response.Win_award.Num > 1)
                {
                    // Same rule as the fail award, but with " x" before the count.
                    labelAward2.text = response.Win_award.Resource + " x" + response.Win_award.Num;
                }
                else
                {
                    labelAward2.text = response.Win_award.Resource;
                }
            }
            else
            {
                Utils.SetActive(labelAward2T.gameObject, false);
                Utils.SetActive(labelAward2.gameObject, false);
                labelTitle.text = "[ff0000]战斗失败[-]";
            }
        }
    }

    /// <summary>
    /// For example, rank 3 returns the template with "%" replaced by "3".
    /// </summary>
    private string getRankString(byte rank)
    {
        string res = RANK.Replace("%", System.Convert.ToString(rank));
        return res;
    }
}
