/*
 * Runs one spinning reel of icons for the dice event. The reel grows its sprite list in Awake so
 * there is one sprite per dice icon from EventManager. StartMove and StopMove are called by the
 * owning FightEventViewScript (MParnt), which also supplies the timing values. The spin is two
 * copies of the strip looping one strip-height apart, so the reel looks seamless. The spin speeds
 * up under faster, then slows down under faster2 and settles on a preset ItemIndex. When it
 * settles, _StopMove reports back through MParnt.EndMove.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.scene.dungeonMap;

public class EventTickItem : MonoBehaviour {

    public GameObject tickItems;
    public FightEventViewScript MParnt;
     TweenPosition tp1;
     TweenPosition tp2;
    public byte ItemIndex { get; set; }

    public List<UISprite> sprite_items;

    private float duration = 1.5f;
    private int resourseNum;
    /// <summary>
    /// Pixel height of one icon slot. Each sprite sits vH lower than the one before, and every
    /// strip offset below is a multiple of this value.
    /// </summary>
    private int vH = 105;
    public TweenAlpha tAlpha;

    /// <summary>
    /// Clones the first sprite until there is one sprite per icon, each placed one slot below the
    /// list's current end, and then assigns icon names in order. If the prefab already has at least
    /// as many sprites as there are icons, no clones are made.
    /// </summary>
    void Awake()
    {
        string[] diceIcon = EventManager.instance.GetDiceIcon;
        resourseNum = diceIcon.Length;
        if (diceIcon != null) {
            for (int i = 0, length = diceIcon.Length - sprite_items.Count; i < length; i++)
            {
                UISprite spriteItem = (GameObject.Instantiate(sprite_items[0].gameObject)as GameObject).GetComponent<UISprite>();
                spriteItem.transform.parent = sprite_items[0].transform.parent;
                spriteItem.transform.localPosition = new Vector3(0, -sprite_items. Count * vH, -0.03f);
                sprite_items.Add(spriteItem);
                spriteItem.name = "sprite - item - " + sprite_items. Count;
            }

            for (int i = 0, length = sprite_items.Count, j = 0, jlength = diceIcon.Length; i < length && j < jlength; i++, j ++)
            {
                sprite_items[i].spriteName = diceIcon[i];
            }
        }
    }
    

    public void StartMove()
    {
        Invoke("_StartMove", (float)Utils.GetRand(10, 50) / 100);
    }

    /// <summary>
    /// Picks the final icon before any slowdown starts, so the settle target is fixed while faster2
    /// runs.
    /// </summary>
    public void StopMove()
    {
        ItemIndex = (byte)Utils.GetRand(0, resourseNum - 1);
        Invoke("faster2", MParnt.duration_delay);
    }

    /// <summary>
    /// Dims the strip and clones it. The original loops from y down to y-moveH, and the clone loops
    /// from y+moveH down to y, so one copy always fills the gap the other leaves. For example, with
    /// 6 icons moveH is 630: tp1 runs 0→-630 and tp2 runs 630→0.
    /// </summary>
    public void _StartMove()
    {
        setActive(false);
        duration = 1.5f;
        GameObject objClone = Utils.getInst(tickItems.transform.parent.gameObject, tickItems);
        objClone.name = tickItems.name + " - clone";
        int moveH = resourseNum * vH;
        Vector3 from = tickItems.transform.localPosition;
        Vector3 to = tickItems.transform.localPosition;
        to.y -= moveH;

        tp1 = AddTweenPosition(tickItems, from, to, UITweener.Style.Loop, null, string.Empty);

        from.y += moveH;
        to = from;
        to.y -= moveH;
        tp2 = AddTweenPosition((GameObject)objClone, from, to, UITweener.Style.Loop, null, string.Empty);

        Invoke("faster", MParnt.duration_delay);
    }

    /// <summary>
    /// Called as the callWhenFinished of the final tp1 tween. Only a reel that has both tweens
    /// restores its brightness, plays the light and counts toward the parent's three EndMove calls.
    /// </summary>
    public void _StopMove()
    {
        if (tp1 != null && tp2 != null)
        {
            setActive(true);
            StartRewardLight();
            MParnt.EndMove();
        }
        CancelInvoke("faster");
        CancelInvoke("faster2");

    }

    /// <summary>
    /// Half alpha marks a spinning reel and full alpha a stopped one. The alpha is applied to every
    /// UISprite under the strip, including the cloned icons.
    /// </summary>
    void setActive(bool isActive)
    {
        float alp = isActive ? 1 : 0.5f;

        UISprite[] s = tickItems.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < s.Length; i++)
        {
            s[i].alpha = alp;
        }
    }

    /// <summary>
    /// Adds a fresh TweenPosition using the current duration field, so callers must set duration
    /// before calling this.
    /// </summary>
    TweenPosition AddTweenPosition(GameObject o, Vector3 from, Vector3 to, UITweener.Style style, GameObject eventReceiver, string callWhenFinished)
    {
        TweenPosition tween = o.AddComponent<TweenPosition>();
        tween.from = from;
        tween.to = to;
        tween.eventReceiver = eventReceiver;
        tween.callWhenFinished = callWhenFinished;
        tween.style = style;
        tween.duration = duration;
        tween.Play(true);
        return tween;
    }


    /// <summary>
    /// Lengthens each loop by 0.01s every 0.02s, which slows the reel, until duration reaches 0.5.
    /// It then replaces both loop tweens with one-shot tweens to the final spot. The strip moves to
    /// ItemIndex*vH, which puts sprite ItemIndex at zero, and the clone moves a full strip below
    /// it. Example: with ItemIndex 2 and 6 icons, the targets are 210 and -420. When ItemIndex is
    /// 0, the clone instead goes a full strip above, to 630.
    /// </summary>
    void faster2()
    {
        duration += 0.01f;
        tp1.duration = duration;
        tp2.duration = duration;
        if (duration < 0.5)
        {
            Invoke("faster2", 0.02f);
        }
        else
        {
            GameObject o1 = tp1.gameObject;
            GameObject o2 = tp2.gameObject;
            tp1.enabled = false;
            UnityEngine.Object.DestroyImmediate(tp1);
            tp2.enabled = false;
            UnityEngine.Object.DestroyImmediate(tp2);

            Vector3 to = Vector3.zero;
            to.y = ItemIndex * vH;
            tp1 = AddTweenPosition(o1, o1.transform.localPosition, to, UITweener.Style.Once, this.gameObject, "_StopMove");

            to = Vector3.zero;
            to.y = vH * (ItemIndex - resourseNum);
            if (ItemIndex == 0)
                to.y = resourseNum * vH;
            tp2 = AddTweenPosition(o2, o2.transform.localPosition, to, UITweener.Style.Once, null, string.Empty);
        }
        
    }

    /// <summary>
    /// Shortens the loop duration by duration_minus every duration_delay until it reaches
    /// duration_min, then clamps it there, so the reel spins at its fastest.
    /// </summary>
    void faster()
    {
        if (duration > MParnt.duration_min)
        {
            duration -= MParnt.duration_minus;
            tp1.duration = duration;
            tp2.duration = duration;
            Invoke("faster", MParnt.duration_delay);
        }
        else
        {
            duration = MParnt.duration_min;
            tp1.duration = duration;
            tp2.duration = duration;
        }

    }

    void StartRewardLight()
    {
        Utils.SetActive(tAlpha.gameObject, true);
        tAlpha.eventReceiver = this.gameObject;
        tAlpha.callWhenFinished = "EndShine";
        tAlpha.Play(true);
    }

    void EndShine()
    {
        Utils.SetActive(tAlpha.gameObject, false);
    }
}
