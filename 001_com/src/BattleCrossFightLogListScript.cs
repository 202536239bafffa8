/*
 * Shows one trophy entry. Assigning Response fills the activity and player labels and picks a cup
 * sprite by trophy type, and OnCheck opens the winner's player view.
 */
using com.think.messages;
using Think;
using UnityEngine;

public class BattleCrossFightLogListScript : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelName;
    public UISprite cupSprite;

    private NewCrossServerKingsTrophyResponse response;
    public NewCrossServerKingsTrophyResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        if (response != null)
        {
            labelTitle.text = response.Activity_num;
            labelName.text = response.UserName;
            // Types 2 and 3 also resize the cup, type 1 keeps the prefab's scale, and any other
            // type leaves the sprite as it was.
            switch (response.Trophy_type)
            {
                case 1:
                    cupSprite.spriteName = Param.BATTLE_CROSS_CUP_1ST;
                    break;
                case 2:
                    cupSprite.spriteName = Param.BATTLE_CROSS_CUP_2ND;
                    cupSprite.transform.localScale = new Vector3(65f, 130f);
                    break;
                case 3:
                    cupSprite.spriteName = Param.BATTLE_CROSS_CUP_3RD;
                    cupSprite.transform.localScale = new Vector3(74, 119f);
                    break;
            }
        }
    }

    void OnCheck()
    {
        // Needs Response to have been set, since it reads User_id.
        PlayerViewer playerViewer = Think.SceneManager.Instance.loadScene<PlayerViewer>(60085);
        playerViewer.UserID = response.User_id;
    }
}
