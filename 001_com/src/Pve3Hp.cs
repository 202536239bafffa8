/*
 * Shows a floating hit-point number. startHpAnim sets the text and colour, stores a receiver and
 * message name, and starts the scale and position tweens. EndPosition waits waitTime seconds
 * before the fade starts. EndAlpha sends the stored message, if any, and destroys the object.
 */
using System;
using UnityEngine;

public class Pve3Hp : MonoBehaviour {
    public TweenAlpha tweenAlpha;
    public TweenScale tweenScale;
    public TweenPosition tweenPosition;
    public UILabel labelHp;
    public GameObject eventReceiver;
    public String callWhenFinished;
    public float waitTime = 0.2f;

    public void startHpAnim(int hp,bool isEnemy, GameObject eventReceiver, String callWhenFinished) {
        this.eventReceiver = eventReceiver;
        this.callWhenFinished = callWhenFinished;
        labelHp.text = Convert.ToString(hp);
        // Negative values show red, and zero or positive values show green.
        if (hp < 0) {
            labelHp.color = Color.red;
        } else {
            labelHp.color = Color.green;
        }

        if (isEnemy) {
            // This mirrors the horizontal travel for enemies by negating the tween's stored
            // target, so each enemy call on the same instance flips it again.
            tweenPosition.to.x *= -1;
        }

        tweenScale.Play(true);
        tweenPosition.Play(true);

    }

    void EndPosition() {
        Invoke("beginAlpha", waitTime);
    }

    void beginAlpha() {
        tweenAlpha.Play(true);
    }

    void EndAlpha() {
        // Both a receiver and a non-empty message name are needed before anything is sent.
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) {
            eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
        }
        Utils.SetActive(gameObject, false);
        GameObject.Destroy(gameObject);
    }
}
