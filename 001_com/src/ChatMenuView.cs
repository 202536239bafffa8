/*
 * Context menu for one chat message. Assigning Response sets up the labels: a fight link turns the
 * check entry into a battle-report viewer, and a message from the player or from user id 0 hides
 * that entry. A message with no link hides the link entry's parent. OnFunction acts on the chosen
 * entry and then always closes the menu.
 */
using UnityEngine;
using com.think.data.cache.player;

public class ChatMenuView : SceneViewer
{
    public UnityEngine.Transform offset;

    public UILabel labelLink;

    public UILabel labelCheckPlayer;

    private com.think.messages.ChatResponse response;

    public com.think.messages.ChatResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        // The current player's id, used to hide the check entry on the player's own messages.
        int userId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        if (response.LinkType == (byte)LinkTypeEnum.FIGHT_LINK)
        {
            labelCheckPlayer.text = "查看战报";
        }
        else if (response.User_id == 0 || response.User_id == userId)
        {
            Utils.SetActive(labelCheckPlayer.gameObject, false);
        }

        // labelLink may be unassigned.
        if (labelLink != null)
        {
            if (response.LinkType == 0)
            {
                Utils.SetActive(labelLink.transform.parent.gameObject, false);
            }
            else
            {
                labelLink.text = response.LinkText;
            }
        }
    }

    private void OnFunction(int keyEvent)
    {
        switch (keyEvent)
        {
            case (int)ChatMenuEnum.CHAT_MENU_SEND_MSG:
                break;
            case (int)ChatMenuEnum.CHAT_MENU_ADD_FD:
                RequestFactory.SendFriendsRequest(1, response.User_id, null, null);
                break;
            case (int)ChatMenuEnum.CHAT_MENU_ADD_BK:
                break;
            case (int)ChatMenuEnum.CHAT_MENU_CHECK:
                // A fight link sends a fight inquiry for LinkId and hides chat scene 60055 if it
                // is loaded. Any other message opens player view 60085 for the sender.
                if (response.LinkType == (byte)LinkTypeEnum.FIGHT_LINK)
                {
                    RequestFactory.sendInquiresFightRequest(response.LinkId, 0);
                    SceneViewer targetViewer = SceneManager.Instance.getSceneViewer<ChatView>(60055);
                    if (targetViewer != null)
                    {
                        Utils.SetActive(targetViewer.gameObject, false);
                    }
                }
                else
                {
                    PlayerViewer playerViewer = SceneManager.Instance.loadScene<PlayerViewer>(60085);
                    playerViewer.UserID = response.User_id;
                }
                break;
            case (int)ChatMenuEnum.CHAT_MENU_LINK:
                this.processLink();
                break;
        }
        
        // Runs for every key, including keys that have no case.
        OnBack();
    }

    private void processLink()
    {
        if (response.LinkType == 0)
        {
            return;
        }
        switch(response.LinkType) {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
        }
    }
}
