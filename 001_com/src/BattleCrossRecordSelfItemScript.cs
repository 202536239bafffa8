/*
 * One row of a fight-log list. Assigning Responce shows the opponent's name and a coloured win or
 * loss mark. ShowFightLog requests that fight's replay, closes the parent list and then closes a
 * BattleCrossViewScript.
 */
using UnityEngine;
using com.think.messages;

public class BattleCrossRecordSelfItemScript : MonoBehaviour {

    public UILabel labelFightName;
    public UILabel labelUserName;
    public UILabel labelResult;

    private NewCrossServerKingsFightLogResponse response;

    public BattleCrossRecordSelfScript MParnt { get; set; }

    public NewCrossServerKingsFightLogResponse Responce
    {
        set {
            this.response = value;
            Init();
        }
    }

    private void Init() {
        if (response != null)
        {
            labelUserName.text = response.Target_name;
            labelResult.color = GetWinOrLoseColor(response.State);
            labelResult.text = GetWinOrLose(response.State);
        }
    }

    private string GetWinOrLose(byte state)
    {
        string result = string.Empty;
        // State 1 gives "胜", 2 gives "负" and anything else an empty string. GetWinOrLoseColor uses
        // the same cases, falling back to new Color() with all channels zero.
        switch (state)
        {
            case 1:
                result = "胜";
                break;
            case 2:
                result = "负";
                break;
        }
        return result;
    }

    private Color GetWinOrLoseColor(byte state)
    {
        Color result = new Color();
        switch (state)
        {
            case 1:
                result = Color.green;
                break;
            case 2:
                result = Color.red;
                break;
        }
        return result;
    }

    private void ShowFightLog() {
        RequestFactory.SendNewCrossServerKingsFightRequest(7, response.Fight_id, -1, -1, -1, null);
        MParnt.OnBack();
        // Relies on sibling order: the third child of the parent list's parent must carry
        // BattleCrossViewScript.
        MParnt.transform.parent.GetChild(2).GetComponent<BattleCrossViewScript>().OnBack();
    }
}
