/*
 * A TweenPosition that, once the tween factor enters a band of ±0.15 around a positive
 * eventFactor, sets duration to 0.5 and sends mesgEventName to mesgEventPrent a single time. For
 * example, an eventFactor of 0.5 fires between 0.35 and 0.65. isSendMesg is never reset, so the
 * message goes out once per component.
 */
using UnityEngine;

public class TweenPositionStep : TweenPosition {

    // 大于0就发送协议
    public float eventFactor;

    // 发送事件控制
    private bool isSendMesg = true;

    // 发送事件对象
    public GameObject mesgEventPrent { get; set; }

    // 发送事件名称
    public string mesgEventName { get; set; }

    protected override void OnUpdate(float factor, bool isFinished) {
        base.OnUpdate(factor, isFinished);
        if (eventFactor > 0 && factor >= eventFactor - 0.15 && factor <= eventFactor + 0.15) {
            duration = 0.5f;
            if (isSendMesg) {
                isSendMesg = false;
                if (mesgEventPrent != null && mesgEventName != null) {
                    mesgEventPrent.SendMessage(mesgEventName, this, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
