/*
 * Sends an add-friend request for the name typed in the input. An empty input does nothing;
 * otherwise the input is cleared and the view closes.
 */
using UnityEngine;


public class FriendAddView : SceneViewer
{
    public UIInput input;

    private void OnSubmit()
    {
        string friendName = input.text;
        if (!string.IsNullOrEmpty(friendName))
        {
            RequestFactory.SendFriendsRequest((byte)com.think.messages.FriendRequestType.VALUE_ADD_FRIEND_3, 0, friendName, null);

            input.text = string.Empty;
            OnBack();
        }
    }
}
