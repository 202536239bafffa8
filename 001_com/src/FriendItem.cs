/*
 * One row in the friend list. It shows a friend's name, level, gender and online state, can blink
 * a chat icon, and reports checkbox changes to its owner. Setting Response restyles the row, and
 * checkbox events are forwarded by SendMessage to MParnt, which must be set before those events
 * arrive.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.friend;
using com.think.data.cache.player;
public class FriendItem : MonoBehaviour
{

    public UISprite spriteBackground;
    public UISprite spriteGender;
    public UISprite spriteChat;
    public UILabel labelName;
    public UILabel labelLevel;
    public UICheckbox selectionCheckbox;

    public GameObject MParnt
    {
        get;
        set;
    }

    public FriendResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }

    private FriendResponse response;

    private bool isChatTip;
    /// <summary>
    /// Turning the tip on starts a 0.2 s repeating toggle only when it is not already running, so
    /// repeated true values do not stack invokes; false always cancels it.
    /// </summary>
    public bool IsChatTip
    {
        set
        {
            if (value)
            {
                if (!isChatTip)
                {
                    this.isChatTip = value;
                    InvokeRepeating("ChatTip", 0, 0.2f);
                }
            }
            else
            {
                CancelInvoke("ChatTip");
                this.isChatTip = false;
            }
        }
    }

    private void ChatTip()
    {
        // Each call flips the chat sprite's active state, giving a blink with a 0.4 s period.
        Utils.SetActive(spriteChat.gameObject, !spriteChat.gameObject.active);
    }

    private void Init()
    {
        labelName.text = response.UserName;
        labelLevel.text = "Lv." + response.PlayerLevel;
        // Sex 1 picks one gender sprite, and any other value picks the other.
        spriteGender.spriteName = response.Sex == 1 ? "10221" : "10222";

        // Online rows use warm colours with white icons; offline rows are greyed out.
        if (response.IsOnLine)
        {
            spriteBackground.color = Color_.GetColor(228, 148, 135);
            spriteGender.color = Color.white;
            spriteChat.color = Color.white;
            Color c = Color_.GetColor(255, 234, 141);
            labelName.color = c;
            labelLevel.color = c;
        }
        else
        {
            spriteBackground.color = Color_.GetColor(238, 238, 238);
            spriteGender.color = Color_.GetColor(166, 166, 166);
            spriteChat.color = Color_.GetColor(143, 143, 143);
            Color c = Color_.GetColor(190, 190, 190);
            labelName.color = c;
            labelLevel.color = c;
        }
    }

    void OnActivate(bool isCheck)
    {
        if (isCheck)
        {
            // Only the checked transition is forwarded, so the parent's OnSelectionFriend hears
            // about the newly selected row and unchecking is ignored.
            MParnt.SendMessage("OnSelectionFriend", this, SendMessageOptions.DontRequireReceiver);
        }
    }


    void OnSelection(bool isChecked)
    {
        MParnt.SendMessage(isChecked ? "SelectionFriend" : "UnSelectionFriend", this, SendMessageOptions.DontRequireReceiver);
    }

    public void selection(bool isSelection)
    {
        // Does nothing on rows without a checkbox.
        if (selectionCheckbox != null)
        {
            selectionCheckbox.Set(isSelection,false);
        }
    }
}
