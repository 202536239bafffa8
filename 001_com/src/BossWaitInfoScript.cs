/*
 * Write-only setters fill the waiting labels: max HP as the boss number, the boss name, and the
 * player count with a unit suffix.
 */
using UnityEngine;

public class BossWaitInfoScript : MonoBehaviour
{
    public UILabel labelPlayerNum;
    public UILabel labelBossNum;
    public UILabel labelBossName;
    public com.think.messages.BossFightMenuResponse Response
    {
        set
        {
            labelBossNum.text = System.Convert.ToString(value.MaxHp);
            labelBossName.text = value.BossName;
        }
    }

	public int BossFightPeopleNumber
    {
        set { labelPlayerNum.text = value + "人";
        }
    }
}
