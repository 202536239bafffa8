/*
 * Shows a reward box whose look follows its state byte. In state 0 a tap opens a detail view. In
 * state 1 the tween group runs and a tap sends request 3 with the box type. In state 2 the box
 * shows as opened with its animation stopped.
 */
using System;
using UnityEngine;

public class QianDaoBoxScript : MonoBehaviour {
    public ActiveTweenGroup activeGroup;
    private com.think.messages.QianDaoAwardResponse response;
    public com.think.messages.QianDaoAwardResponse Response {
        get { return response; }
        set {
            response = value;
            BoxState = response.State;
        }
    }


    /// <summary>
    /// This is write-only and writes into response so the state persists. It reads response.State
    /// afterwards, so a response must already be set.
    /// </summary>
    public byte BoxState {
        set {
            if (response != null) {
                response.State = value;
            }
            if (response.State == 2) {
                OldBox();
                activeGroup.enabled = false;
                activeGroup.OnStop();
            } else if (response.State == 1) {
                activeGroup.OnStart();
            }
        }
    }

    public GameObject boxClose;
    public UISprite spriteBox;

    void OnPressBox() {
        if (response != null) {
            if (response.State == 0) {
                QianDaoItemDetailViewScript view = SceneManager.Instance.loadScene<QianDaoItemDetailViewScript>(60046);
                if (view) {
                    view.Response = response;
                }
            } else if (response.State == 1) {
                RequestFactory.SendQianDaoRequest(3,response.Type);
            } else if (response.State == 2) {
            }
        }
    }

    /// <summary>
    /// The sign-in view also calls this for boxes that have no award entry.
    /// </summary>
    internal void OldBox() {
        Utils.SetActive(boxClose, true);
        spriteBox.spriteName = "box_2";
    }
}
