/*
 * Shows one day cell of a sign-in calendar. Type 1 hides the button and shows the stamp sprite.
 * Types 0 and 2 show the button with their own label and button sprite. Data picks the day sprite,
 * and CanQianDao sets the highlight and the guide animation. A tap sends request 1 for type 0,
 * request 2 otherwise, along with the day.
 */
using System;
using UnityEngine;
using com.think.messages;

public class QianDaoDataScript : MonoBehaviour {
    public GameObject objButton;
    public UILabel labelButtonName;
    public UISprite spriteBack;
    public UISprite spriteButtonBack;
    public UISprite spriteZhang;

    public UISprite spriteData;
    public Animation anim;

    private byte type;

    public byte Type {
        get { return type; }
        set {
            type = value;

            if (type == 1) {
                Utils.SetActive(objButton, false);
                Utils.SetActive(spriteZhang.gameObject, true);
                CanQianDao = false;
                spriteBack.color = Color_.GetColor(255, 255, 255);
            } else {
                Utils.SetActive(objButton, true);
                Utils.SetActive(spriteZhang.gameObject, false);
                if (type == 0) {//签到
                    labelButtonName.text = "签到";
                    spriteButtonBack.spriteName = "10090";
                } else if (type == 2) {//补签
                    labelButtonName.text = "补签";
                    spriteButtonBack.spriteName = "10095";
                }
            }
        }
    }

    private byte _data;
    public byte Data {
        get { return _data; }
        set {
            _data = value;
            // The day sprite name is 10621 plus the day, so day 5 gives "10626".
            spriteData.spriteName = Convert.ToString(10621 + value);
        }
    }

    public bool CanQianDao {
        set {
            // && binds tighter than ||, so the button shows when value is true and type isn't 1,
            // or whenever type is 2. Type-2 cells therefore always stay highlighted and animated.
            Utils.SetActive(objButton, value && type != 1 || type == 2);
            if (type == 0 && value || type == 2) {
                spriteBack.color = Color_.GetColor(255, 251, 0);
                anim.Play("guide_up");
            } else {
                spriteBack.color = Color_.GetColor(255, 255, 255);
                anim.Stop("guide_up");
            }
        }
    }

    void OnPressData() {
        RequestFactory.SendQianDaoRequest((byte)(type == 0 ? 1 : 2), Data);
    }
}
