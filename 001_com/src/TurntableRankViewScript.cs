/*
 * Shows one of two turntable ranking lists as text. Setting RankType sets the title and requests
 * that ranking. The Response setter then accepts only replies of the same type that carry a
 * ranking list, and builds one line per entry by filling placeholders in a template.
 */
using com.think.messages;

public class TurntableRankViewScript : SceneViewer
{
    public UILabel labelTitle;
    public UILabel labelRankInfo;

    private byte rankType;

    public byte RankType
    {
        get { return rankType; }
        set
        {
            rankType = value;
            labelTitle.text = rankType == 1 ? "元宝榜" : "珍品榜";
            RequestFactory.SendTurnplateRequest(rankType);
        }
    }

    /// <summary>
    /// For type 1, # becomes the rank and &amp; the name; other types use the second template with
    /// name, amount and award type in that order.
    /// </summary>
    private string rankMeg = "第#名：&";
    private string[] str_keys = new string[] { "#", "&" };

    private string rankMeg2 = "#获得 [ffff00]&@[-]";
    private string[] str_keys2 = new string[] { "#", "&", "@" };
    private string line_N = "\n";

    public TurnplateRankingListResponse Response
    {
        set
        {
            TurnplateRankingListResponse response = value;
            // Replies for a different type, such as one requested before RankType changed, are
            // ignored.
            if (response.Ranking_type == rankType && response.__isset.ranking_list)
            {
                System.Text.StringBuilder vStr = new System.Text.StringBuilder();

                string mag = null;
                string[] keys = null;
                if (rankType == 1)
                {
                    mag = rankMeg;
                    keys = str_keys;
                }
                else
                {
                    mag = rankMeg2;
                    keys = str_keys2;
                }

                int imax = response.Ranking_list.Count;
                for (int i = 0; i < imax; i++)
                {
                    TurnplateRankingResponse msg = response.Ranking_list[i];
                    vStr.Append(Utils.replace(mag, keys, (rankType == 1) ? new string[] { msg.Ranking_id + "", msg.Name } : new string[] { msg.Name, msg.Num + "", msg.Award_type }));
                    // Lines are joined by newlines with no trailing newline.
                    if (i < imax - 1)
                    {
                        vStr.Append(line_N);
                    }
                }
                labelRankInfo.text = vStr.ToString();

                // With more than nine lines, the label gets a collider and UIDragPanelContents so
                // it can be dragged.
                if (imax > 9)
                {
                    UnityEngine.BoxCollider vBoxCollider= NGUITools.AddWidgetCollider(labelRankInfo.gameObject);
                    labelRankInfo.gameObject.AddComponent<UIDragPanelContents>();
                }
            }
        }
    }
}
