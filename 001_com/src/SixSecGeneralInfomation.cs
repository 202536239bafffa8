/*
 * Detail view for one general on the pick screen. Setting General fills the name, the information
 * text and the special description, and loads the texture "guide/" + generalImage into a new
 * material. OnChoice saves the chosen id in PlayerPrefs, sends the recruit request, advances the
 * guide, closes this view and scene 50125, and makes the main viewer the default scene. GuideItem
 * must be set before OnChoice runs.
 */
using UnityEngine;

public class SixSecGeneralInfomation : SceneViewer {

    public UITexture texture;
    public UILabel labelName;
    public UILabel labelTalk;
    public UILabel labelType;
    private SSGeneralItem mGeneral;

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
        this.labelTalk.text = this.mGeneral.generalInfomation;
        this.labelType.text = this.mGeneral.generalSpecialDesc;
        // Each call to Init creates a fresh Material for the texture.
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        Texture2D t = Utils.LoadTextureAsResource("guide/" + mGeneral.generalImage) as Texture2D;
        m.mainTexture = t;
        this.texture.material = m;
    }

    private void OnReChoice()
    {
        this.OnBack();
    }

    private void OnChoice()
    {
        PlayerPrefs.SetInt("sixsecgeneralid", mGeneral.generalId);
        RequestFactory.SendPlayerRecruitGeneralRequest(8, mGeneral.generalId, 255);

        // The task guide is fetched only when the Uid is non-empty and not "0".
        if (!string.IsNullOrEmpty(GuideItem.Uid) && GuideItem.Uid != "0")
            SceneManager.Instance.GetTaskGuide(GuideItem.Uid, false);

        // GuideItem is used without a null check; SixSecGeneralItem.OnActive sets it before
        // General.
        com.think.manager.guide.GuideManager.instance.handleGuide(GuideItem);
        this.OnBack();
        SceneManager.Instance.RemoveSceneId(50125);
        SceneManager.Instance.RemoveScene(50125);
        // As SixSecGeneralView does: past the first pick the default scene is the main city (50102), not the player creation.
        SceneManager.Instance.defaultSceneId = global::SceneId.MainViewer;
    }
}
