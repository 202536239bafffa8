/*
 * Animates one die. It bounces between points 160 units from the centre, slowing by 100 per leg,
 * until the parent view sets EndMove; it then makes a last move to a landing point supplied by the
 * parent and reports back through GetTouZiValue. Each leg is a new TweenPosition whose finish
 * callback is named by string. A separate reroll mode only plays the sprite animation, for at
 * least maxTime seconds, before reporting.
 */
using UnityEngine;

public class TouZiItwmScript : MonoBehaviour 
{
    private readonly int radiusX = 205;
    private readonly int radiusY = 145;
    public UISprite sprite;
    public TouZiViewScript mParnt { get; set; }
    private int count = -1;
    private int maxCount = 5;

    public UISpriteAnimation spriteAin;
    private bool isSpriteAnimatio = false;
    /// <summary>
    /// Setting this also enables or disables the sprite animation component, so the flag and the
    /// animation stay in step.
    /// </summary>
    public bool IsSpriteAnimation
    {
        get
        {
            return isSpriteAnimatio;
        }
        set
        {
            isSpriteAnimatio = value;
            spriteAin.enabled = isSpriteAnimatio;
        }
    }

	public byte TIndex {get;set;}
	public int roll {get; set;}
    private float lastTime;
    private float maxTime = 2.0f;
    private string touZiSpriteName;
    public string TouZiSpriteName
    {
        get
        {
            return touZiSpriteName;
        }
        set
        {
            touZiSpriteName = value;
            sprite.spriteName = touZiSpriteName;
            // Showing a fixed face always stops the animation.
            IsSpriteAnimation = false;
        }
    }


    private Vector3 vP;
    private int oldDirection;

    public void StartTouZiMove()
    {
        // count of -1 means idle, so a die that is already moving ignores a second start.
        if (count == -1)
        {
            count = 0;
            sped = 1400;
            AddTweenMove("EndRemove", Vector3.zero);
        }
    }
    private void AddTweenMove(string callBackString, Vector3 tV)
    {
        TweenPosition tp = gameObject.AddComponent<TweenPosition>();
        vP = tp.gameObject.transform.localPosition;
        tp.from = vP;
        if (tV == Vector3.zero)
        {
            // Point 160 units out in direction oldDirection: 90 degrees gives (0, 160, 0).
            tp.to = getUnlockTexturePosition(160.0f, oldDirection);
            // The next direction is drawn from the other half-circle, so consecutive legs cross
            // over the centre area.
            if (oldDirection < 180)
            {
                oldDirection = Utils.GetRand(180, 360);

            }
            else
            {
                oldDirection = Utils.GetRand(0, 180);
            }
        }
        else
        {
            tp.to = tV;
        }

        var distance = Vector3.Distance(tp.from, tp.to);
        // Dividing by speed keeps the pace per unit of distance the same, whatever the length of
        // the leg.
        tp.duration = distance / sped;
        tp.enabled = true;
        tp.eventReceiver = gameObject;
        tp.callWhenFinished = callBackString;
    }

    public bool EndMove { get; set; }
    private int sped = 1400;
    private void EndRemove(TweenPosition tw)
    {
        // The final leg needs both the parent's EndMove and a speed down to 600; starting from
        // 1400, that takes at least eight slowed legs.
        if (EndMove && sped <= 600)
        {
            AddTweenMove("EndRemoveLast", mParnt.getEndLastMovePoint());
        }
        else
        {
            sped -= 100;
            DestroyImmediate(tw);
            AddTweenMove("EndRemove", Vector3.zero);
        }
    }
    private void EndRemoveLast(TweenPosition tw)
    {
        DestroyImmediate(tw);
        // Back to idle, so StartTouZiMove works again for the next roll.
        count = -1;
        mParnt.GetTouZiValue(this);
    }

    private Vector3 getUnlockTexturePosition(float distance, int direction)
    {
        Quaternion quat = Quaternion.Euler(0, 0, direction);
        Vector3 tmp2 = quat * new Vector3(distance, 0, 0);
        tmp2.z = 0;
        return tmp2;
    }

    public bool IsCanMove()
    {
        return count < maxCount;
    }

    bool isUpdate;
    public bool IsUpdate
    {
        get
        {
            return isUpdate;
        }
        set
        {
            isUpdate = value;
            if (isUpdate)
            {
                lastTime = Time.time;
                UpdateTouZi();
            }
            else
            {
                // Keeps the reroll animation visible for at least two seconds: started at 10.0 and
                // stopped at 11.2, the report comes 0.8 seconds later.
                if (Time.time > (lastTime + maxTime))
                {
                    EndSpriteAni();
                }
                else
                {
                    Invoke("EndSpriteAni", lastTime + maxTime - Time.time);
                }
            }
        }
    }

    void UpdateTouZi()
    {
        EndMove = false;
        IsSpriteAnimation = true;
    }
    private void EndSpriteAni()
    {
        mParnt.GetTouZiValue(this);
    }
    
    
}
