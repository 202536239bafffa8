/*
 * One chat line in the ChatView table. Viewer and IsOdd must be set before Response, because
 * assigning Response runs Init, which reads Viewer for the radio group and IsOdd for the
 * background colour. Activating the line opens the chat menu scene and passes it the same
 * response.
 */
using UnityEngine;

using com.think.data.cache.player;
using com.think.messages;

public class ChatItemView : MonoBehaviour
{
    public UITexture spriteLook;
    public UILabel labelContent;
    public UISlicedSprite spriteBackground;
    public UISprite spriteIcon;

    public UnityEngine.Transform transformButtonRoot;
    
	private ChatResponse response;

    public ChatView Viewer { get; set; }

    public bool IsOdd { get; set; }
    
	public ChatResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        UICheckbox uiCheck = this.GetComponent<UICheckbox>();
        // All lines share the viewer's transform as radio root, so only one line is checked at a
        // time, and their events go to OnActivate on this object.
        uiCheck.radioButtonRoot = Viewer.transform;
        uiCheck.eventReceiver = this.gameObject;

        response.Icon = 0;
        if (response.Icon == 0)
        {
        }
        else
        {
            Object obLook = Resources.Load("Look/" + response.Icon);
            Material matLook = new Material(Shader.Find("Unlit/Transparent Colored"));
            matLook.mainTexture = obLook as Texture;
            spriteLook.material = matLook;
        }
        // Odd rows, as counted by ChatView, get a grey background.
        if (IsOdd && spriteBackground != null)
        {
            spriteBackground.color = new Color(148f / 255f, 144f / 255f, 144f / 255f);
        }

        // content text
        string tmpContent = response.Content;
        labelContent.text = tmpContent;

        Utils.SetActive(spriteIcon.gameObject, false);
        // The collider lets the row receive input.
        NGUITools.AddWidgetCollider(this.gameObject);
    }

    private void OnActivate()
    {
        // If loadScene returns null, the response is not passed on.
        ChatMenuView view = SceneManager.Instance.loadScene<ChatMenuView>(60056);
        if (view != null)
        {
            view.Response = response;
        }
    }
}
