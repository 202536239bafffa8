/*
 * Renders one exit reward entry from a MorrowAwardResponse and forwards checkbox toggles to the
 * owning ExitViewScript. That script decides whether the pick is accepted and calls back into
 * SetSelectionState to play or reverse the highlight tweens.
 */
using UnityEngine;
using com.think.messages;
using com.think.manager.chat;
using com.think.data.cache.player;
public class ExitAwardItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelNum;

    public UISprite spriteIcon;

    public UICheckbox checkbox;

    public TweenAlpha tweenSelection;
    public TweenScale tweenSelectionS;

    public ExitViewScript MParnt;

    private MorrowAwardResponse response;
    public MorrowAwardResponse Response { get { return response; } set {
            response = value;
            // The icon shows for any non-zero resource type, and for type 0 only when its Icon is
            // non-zero.
            Utils.SetActive(spriteIcon.gameObject, (response.Resource.Type != 0 || (response.Resource.Type == 0 && response.Resource.Icon != 0)));
            if (response.Resource.Type == 0)
            {
                labelName.text = response.Resource.Resource;
                spriteIcon.spriteName = System.Convert.ToString(response.Resource.Icon);
            }
            else
            {
                // Other types index the Param name and icon tables at Type - 1, so type 1 reads
                // element 0. The name drops its last character, so a four-character entry shows
                // its first three.
                labelName.text = Param.SOURCE_NAME[response.Resource.Type - 1].Substring(0, Param.SOURCE_NAME[response.Resource.Type - 1].Length - 1);
                spriteIcon.spriteName = Param.SOURCE_ICON[response.Resource.Type - 1];
            }
            labelNum.text = "+" + response.Resource.Num;

            checkbox.isChecked = response.IsChecked;
        } }

    public void SetSelectionState(bool isActivate)
    {
        tweenSelection.Play(isActivate);
        tweenSelectionS.Play(isActivate);
    }

    private void OnActivate(bool isActivate)
    {
        MParnt.SelectionAward(this, isActivate);
    }
}
