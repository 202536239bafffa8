/*
 * Shows one open multi-player dungeon in a list. Assigning Response fills in the dungeon name, the
 * captain, a reward line, the head count and a marker for the player's own team. The join button
 * sends a JOIN request with the dungeon instance id and the dungeon id.
 */
using UnityEngine;
using com.think.messages;

public class PropleListItemScript : MonoBehaviour
{
    public GameObject objButton;
    public UILabel labelJiaRu;
    public UILabel labelDungeonName;
    public UILabel labelDuiZhang;
    public UILabel labelPlayerNum;
    public UILabel labelReward;
    public UISprite spriteMe;

    private PersonsDungeonResponse response;

    public PersonsDungeonResponse Response
    {
        get { return response; }
        set { response = value; Init(); }
    }
    /// <summary>
    /// Holds 7 until Init replaces it with the response's Total_number.
    /// </summary>
    private int MaxPlayerNum = 7;
    private void Init()
    {
        labelDungeonName.text = response.Dungeon_name;
        labelDuiZhang.text = "队长：" + response.User_name;
        // With Prestige 50 and Money 0 the reward line reads "玉石+50,", keeping the trailing comma.
        // With both at 0 the red fallback text is shown.
        var text = new System.Text.StringBuilder();
        if (response.Prestige > 0)
        {
            text.Append("玉石+").Append(response.Prestige).Append(",");
        }
        if (response.Money > 0)
        {
            text.Append("铜钱+").Append(response.Money);
        }
        if (text.ToString().Length > 0)
        {
            labelReward.text = text.ToString();
        }
        else
        {
            labelReward.text = "[ff0000]无奖励，助人为乐！";
        }
        MaxPlayerNum = response.Total_number;
        SetDungeonPlayerNum(response.Number);
        Utils.SetActive(spriteMe.gameObject, response.Is_contain_oneself);
    }

    public void SetDungeonPlayerNum(int playerNum)
    {
        // Two of three players gives "人数：2 / 3" with the button shown as "加入". A full dungeon gets
        // "人满", but the button's active state is left unchanged.
        labelPlayerNum.text = "人数：" + playerNum + " / " + MaxPlayerNum;
        if (playerNum < MaxPlayerNum)
        {
            Utils.SetActive(objButton, true);
            labelJiaRu.text = "加入";
        }
        else
        {
            labelJiaRu.text = "人满";
        }
    }

    void OnPressTaskOperation()
    {
        // Response must be assigned before this is pressed.
        RequestFactory.SendPersonsDungeonRequest((int)PersonType.JOIN, response.Dungeon_instance_id, response.Dungeon_id);
    }
}
