/*
 * Fills one row of the legion battle result table. Assigning Player stores the response and writes
 * its name, level and winning streak into the labels; a null player leaves the labels as they
 * were.
 */
using UnityEngine;
using com.think.messages;

public class LegionResultTableItemViewScript : MonoBehaviour {

    public UILabel labelPlayerName;
    public UILabel labelLevel;
    public UILabel labelWin;
    public UILabel labelValue;

    private LegionFightPlayerResponse player;

    public LegionFightPlayerResponse Player {
        set {
            player = value;
            Init();
        }
    }

    private void Init() {
        if (player != null) {
            labelPlayerName.text = player.Role_name;
            labelLevel.text = string.Empty + player.Role_lvl;
            labelWin.text = string.Empty + player.WinningStreak;
        }
    }
}
