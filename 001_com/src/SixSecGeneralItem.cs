/*
 * One general card in SixSecView. Setting General shows the name, the spec sprite and the icon.
 * Tapping the card closes the parent's guide and opens the general's detail scene.
 */
using System;
using UnityEngine;

public class SixSecGeneralItem : MonoBehaviour {

    public UILabel labelName;
    public UISprite spriteSpecial;
    public UISprite spriteIcon;
    private SSGeneralItem mGeneral;

    public SixSecView ParentView
    {
        get;
        set;
    }

    public com.think.manager.guide.GuideItem GuideItem
    {
        get;
        set;
    }

    public SSGeneralItem General
    {
        set
        {
            this.mGeneral = value;
            this.Init();
        }
    }

    private void Init()
    {
        this.labelName.text = this.mGeneral.generalName;
        this.spriteSpecial.spriteName = Convert.ToString(mGeneral.generalSpec);
        Utils.ChangeGeneralSpriteIcon(this.spriteIcon, Convert.ToString(mGeneral.generalIcon));
    }

    private void OnActive()
    {
        // ParentView is used without a null check, so the creator must set it before the card can
        // be tapped.
        this.ParentView.OnCloseGuide();
        SixSecGeneralInfomation v = SceneManager.Instance.loadScene<SixSecGeneralInfomation>(SceneConfig.SCENE_60305);

        if (v != null)
        {
            // GuideItem is passed on before General, so the detail view has it ready for OnChoice.
            v.GuideItem = GuideItem;
            v.General = this.mGeneral;
        }
    }
}
