/*
 * Drives one card in a recruit view. Assigning Response fills in the name, colour, icon,
 * fight-type sprite and an optional star widget. Changing IsOpen plays a rotation tween, and when
 * the forward play ends, OnRotation swaps the card between its face-up and face-down look and
 * plays the tween back. When the card closes with IsCallBack set, the reverse play ends in
 * OnRotation2, which asks MViewer to shuffle. Awake records the starting background sprite so that
 * opening the card can restore it.
 */
using System;
using com.think.data.prefab;
using com.think.messages;
using UnityEngine;

public class GeneralRecruitItemScript : MonoBehaviour {
    /// <summary>
    /// The parent view receives recruit operations, selection changes and shuffle requests, so it
    /// must be set before any button event, click or closing tween reaches this card.
    /// </summary>
    public GeneralRecruitViewScript MViewer {
        get;
        set;
    }

    public UILabel labelGeneralName;
    public UISprite spriteGeneralIcon;
    public TweenRotation tweenGeneralIcon;
    private UIButtonEventScript buttonActive;

    public GameObject objFunctionButtons;
    public GameObject objGeneralTraid;
    /// <summary>
    /// This holds the background captured in Awake, which OnRotation puts back after the face-down
    /// background replaced it.
    /// </summary>
    private string backgroundName;
    public UISprite spriteBackground;
    public UISprite spriteGeneralFightType;
    public GameObject objGeneral;


    private GeneralStar generalStar;
    public Transform generalStarOffset;

    void Awake() {
        backgroundName = spriteBackground.spriteName;
    }

    private void OnRecruit(int keyEvent) {
        // Event keys are shifted by 2 before reaching the viewer, so key 0 arrives as operation 2
        // and key 1 as operation 3.
        MViewer.GeneralOperation(keyEvent + 2, this);
    }

    public int General_Index {
        get;
        set;
    }

    private bool isActivite;
    /// <summary>
    /// Setting this also sets IsOpen, so an active card opens and an inactive one closes. When
    /// OnRotation opens the card, this flag decides whether the function buttons show.
    /// </summary>
    public bool IsActivite {
        get { return isActivite; }
        set {
            isActivite = value;
            IsOpen = isActivite;
        }
    }

    /// <summary>
    /// The field starts true, so a first assignment of true plays no tween and only shows the
    /// function buttons.
    /// </summary>
    private bool isOpen = true;
    public bool IsOpen {
        get { return isOpen; }
        set {
            // Only a real change starts the forward tween. The receiver and callback are set again
            // each time because OnRotation clears eventReceiver or redirects callWhenFinished.
            if (isOpen != value) {
                isOpen = value;
                tweenGeneralIcon.eventReceiver = gameObject;
                tweenGeneralIcon.callWhenFinished = "OnRotation";
                tweenGeneralIcon.Play(true);
            } else if (value) {
                Utils.SetActive(objFunctionButtons, true);
            }
        }
    }

    /// <summary>
    /// When this is true, closing the card ends in OnRotation2 and so in the viewer's shuffle.
    /// </summary>
    public bool IsCallBack {
        get;
        set;
    }

    /// <summary>
    /// The tween calls this by name when the forward play ends. It reads response, so Response must
    /// be set before the card opens.
    /// </summary>
    private void OnRotation(TweenRotation tr) {
        if (isOpen) {
            labelGeneralName.text = response.Name;
            labelGeneralName.color = Color_.GetTraitColor(response.General_type);
            spriteGeneralFightType.spriteName = Convert.ToString(10215 + response.Specialty_type);
            Utils.SetActive(spriteGeneralFightType.gameObject, true);

            Utils.SetActive(spriteGeneralIcon.gameObject, true);
            if (generalStar != null) {
                generalStar.Star = response.Star_lvl;
            }
            Utils.SetActive(objFunctionButtons, isActivite);
            spriteBackground.spriteName = backgroundName;
            if (objGeneralTraid != null) {
                Utils.SetActive(objGeneralTraid, true);
            }
            // Clearing the receiver means the reverse play does not call OnRotation again.
            tr.eventReceiver = null;
        } else {
            Utils.SetActive(spriteGeneralFightType.gameObject, false);
            Utils.SetActive(spriteGeneralIcon.gameObject, false);
            spriteBackground.spriteName = "20820";
            if (objGeneralTraid != null) {
                Utils.SetActive(objGeneralTraid, false);
            }
            labelGeneralName.text = string.Empty;
            if (generalStar != null) {
                generalStar.IsOpen = false;
            }

            // This chains the next step, so the reverse play finishes in OnRotation2 instead of
            // back here.
            if (IsCallBack) {
                tr.callWhenFinished = "OnRotation2";
            } else {
                tr.eventReceiver = null;
            }
        }
        // Reverse play turns the card back, now showing the swapped face.
        tr.Play(false);
    }
    private void OnRotation2(TweenRotation te) {
        MViewer.ShuffleFrame();
    }

    private GeneralResponse response;
    public GeneralResponse Response {
        get { return response; }
        // The star widget is created under generalStarOffset the first time Star_lvl is positive
        // and stays hidden until shown. A later response with no stars destroys it. Face fields
        // refresh at once only while the card is open, and this is the only place the icon sprite
        // is set.
        set {
            response = value;
            if (response.Star_lvl > 0) {//灵魂武将做星星处理
                if (generalStar == null) {//创建星星
                    PrefabComponentManager.ComponentConfigItem generalStarPrefab = PrefabComponentManager.instance.GetPrefabComponentConfig(PrefabComponentConst.PREFAB_GENERAL_STAR_ID);
                    GameObject goStar = Utils.getInst(generalStarOffset.gameObject, Resources.Load(generalStarPrefab.Path));
                    generalStar = goStar.GetComponent<GeneralStar>();
                }
                if (generalStar != null) {
                    generalStar.IsOpen = false;
                }
            } else if (generalStar != null) {//删除星星
                GameObject.Destroy(generalStar.gameObject);
                generalStar = null;
            }
            if (isOpen) {
                labelGeneralName.text = response.Name;
                labelGeneralName.color = Color_.GetTraitColor(response.General_type);
                Utils.ChangeGeneralSpriteIcon(spriteGeneralIcon, Convert.ToString(response.Icon));
                spriteGeneralFightType.spriteName = Convert.ToString(10215 + response.Specialty_type);
                if (generalStar != null) {
                    generalStar.Star = response.Star_lvl;
                }
            }
        }
    }

    private int[] backColor = { 255, 255, 255, 139, 255, 99, 36, 218, 255, 255, 99, 99, 255, 129, 243, 242, 244, 65 };

    /// <summary>
    /// Clicking a closed card makes it the viewer's current index. Clicking an open card loads the
    /// attribute scene and hands it this response.
    /// </summary>
    void OnSelectionGeneral() {
        if (IsOpen == false) {
            MViewer.CurrentGeneralIndex = this.General_Index;
        } else {
            GeneralAttributeViewScript view = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60039);
            if (view) {
                view.Response = response;
            }
        }
    }
    public FunctionNotify notifGeneralCard;
    public FunctionNotify notifGeneralRecurit;
    public FunctionNotify notifGeneralLost;
    /// <summary>
    /// This property is write-only and gives the three notifiers consecutive ids. For example, 40
    /// sets card to 40, lost to 41 and recruit to 42.
    /// </summary>
    public int FunctionId {
        set {
            int value1 = value;
            notifGeneralCard.FunctionId = value1;
            notifGeneralLost.FunctionId = notifGeneralCard.FunctionId + 1;
            notifGeneralRecurit.FunctionId = notifGeneralCard.FunctionId + 2;
        }
    }


    /// <summary>
    /// On destroy, this releases the icon sprite of the current response and also a fixed sprite
    /// name.
    /// </summary>
    void OnDestroy() {
        if (response != null) {
            Utils.DelGeneralSpriteIcon(string.Empty + response.Icon);
        }
        Utils.DelGeneralSpriteIcon("11602");
    }
}
