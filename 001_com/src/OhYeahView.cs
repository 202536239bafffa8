/*
 * Fills a reward view. Each write-only property sets a sprite or label and shows it, or hides it
 * when the value is null or empty. OnGet sends a one-time present request for the bloody battle
 * action type and then closes the view.
 */
using com.think.messages;
using UnityEngine;

public class OhYeahView : SceneViewer
{
    public UISprite spriteRewardIcon;
    public UILabel labelTitle;
    public UILabel labelRewardName;
    public UILabel labelRewardDesc;

    public string RewardIcon
    {
        set
        {
            string _value = value;
            if (!string.IsNullOrEmpty(_value))
            {
                spriteRewardIcon.spriteName = _value;

                Utils.SetActive(spriteRewardIcon.gameObject, true);
            }
            else
            {
                // Hiding the sprite leaves spriteName at its previous value.
                Utils.SetActive(spriteRewardIcon.gameObject, false);
            }
        }
    }

    public string RewardName
    {
        set
        {
            string _value = value;
            if (!string.IsNullOrEmpty(_value))
            {
                labelRewardName.text = _value;

                Utils.SetActive(labelRewardName.gameObject, true);
            }
            else
            {
                Utils.SetActive(labelRewardName.gameObject, false);
            }
        }
    }

    public string RewardDesc
    {
        set
        {
            string _value = value;
            if (!string.IsNullOrEmpty(_value))
            {
                labelRewardDesc.text = _value;

                Utils.SetActive(labelRewardDesc.gameObject, true);
            }
            else
            {
                Utils.SetActive(labelRewardDesc.gameObject, false);
            }
        }
    }


    private void OnGet()
    {
        RequestFactory.sendBloodyBattleRequest(BloodyBattleActionType.REQ_PRESENT_ONCE);
        // The view closes right after sending, without waiting for a reply.
        OnBack();
    }
}
