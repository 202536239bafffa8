/*
 * Shows a general for the first pick. It has the same layout as SixSecGeneralInfomation but shows
 * generalTalk. On choice it sends the recruit request, advances the guide, makes scene 50110 the
 * default and locks it, then removes scene 50125.
 */
using UnityEngine;

public class SixSecGeneralView : SceneViewer {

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
        this.labelTalk.text = this.mGeneral.generalTalk;
        this.labelType.text = this.mGeneral.generalSpecialDesc;
        // Each call to Init creates a fresh Material for the texture "guide/" + generalImage.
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
        RequestFactory.SendPlayerRecruitGeneralRequest(8, mGeneral.generalId, 255);
        // GuideItem is used without a null check, so it must be set before the choice is made.
        com.think.manager.guide.GuideManager.instance.handleGuide(GuideItem);
		this.OnBack();
		// The default and the lock for scene 50110 are set before scene 50125 is removed.
		SceneManager.Instance.defaultSceneId = 50110;
		SceneManager.Instance.AddLockScene(50110, 0);
        SceneManager.Instance.RemoveSceneId(50125);
        SceneManager.Instance.RemoveScene(50125);
	}
}
