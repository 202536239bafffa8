/*
 * Plays the sprite animation states of one fighter on the tollgate route and moves it. Setting
 * PlayerType builds a table of states: three for type 0, and two each for types 1 and 2. It then
 * starts state 0, and setting State switches to another entry. The last states do not loop, and
 * when they finish EndToFight sends EndAction to MparntView. Move tweens the object to a point
 * over half a second, after which MoveToBack removes the tween, returns to state 0 and also sends
 * EndAction.
 */
using UnityEngine;
using System.Collections.Generic;

public class TollgateFightScript : MonoBehaviour
{

    public GameObject MparntView;
    public UISpriteAnimation spriteAnimation;
    public TweenAlpha playerAlpha;
    private byte state;
    /// <summary>
    /// Settings for one animation state: sprite name prefix, frames per second, delay and loop
    /// flag.
    /// </summary>
    private class Property
    {
        public string spriteName;
        public int framer;
        public float delay;
        public bool loop;
        public Property(string spriteName,int framer,float delay,bool loop)
        {
            this.delay = delay;
            this.spriteName = spriteName;
            this.framer = framer;
            this.loop = loop;
        }
    }

    private List<Property> players;
    private byte playerType;

    public byte State { 
        get { return state; }
        set { 
            state = value;
            SetGuanYuState(state);
        }
    }

    public byte PlayerType { 
        get { return playerType; }
        set { 
            playerType = value;
            // The list is rebuilt on every set; only types 0, 1 and 2 add entries, and later State
            // values must index into it.
            players = new List<Property>();
            Utils.SetActive(spriteAnimation.gameObject,true);
            switch (playerType)
            {
                case 0:
                    players.Add(new Property("10000",8,0.2f,true));
                    players.Add(new Property("10001",12,0f,true));
                    players.Add(new Property("10002",12,0f,false));
                    break;
                case 1:
                players.Add(new Property("10004",8,0f,true));
                players.Add(new Property("10005",8,0f,false));
                    break;
                case 2:
                players.Add(new Property("10006",12,0f,true));
                players.Add(new Property("10007",16,0f,false));
                    break;
            }
            SetGuanYuState(0);
        }
    }

    private void SetGuanYuState(int state) {
        // The animation is reset before the new settings are applied.
        spriteAnimation.Reset();
        spriteAnimation.delay = players[state].delay;
        spriteAnimation.namePrefix = players[state].spriteName;
        spriteAnimation.framesPerSecond = players[state].framer;
        spriteAnimation.loop = players[state].loop;
        // Example: type 0 at state 2, or type 1 at state 1, registers the finish callback; state 0
        // loops with no receiver.
        if ((PlayerType == 0 && state > 1) || (PlayerType != 0 && state > 0))
        {
            spriteAnimation.eventReceiver = this.gameObject;
            spriteAnimation.callWhenFinish = "EndToFight";
        }
        else
        {
            spriteAnimation.eventReceiver = null;
        }
    }


    public void Move(Vector3 vTo)
    {
        // Only one move tween exists at a time; calls made while one runs are ignored.
        if (tweenFight == null)
        {
            tweenFight = gameObject.AddComponent<TweenPosition>();
            tweenFight.from = gameObject.transform.localPosition;
            tweenFight.to = vTo;
            tweenFight.duration = 0.5f;
            tweenFight.eventReceiver = this.gameObject;
            // When the tween finishes, the method named here is called on eventReceiver.
            tweenFight.callWhenFinished = "MoveToBack";
            tweenFight.enabled = true;
        }
    }

    private TweenPosition tweenFight;

    private void MoveToBack(TweenPosition tween)
    {
        if (tweenFight != null)
        {
            DestroyImmediate(tweenFight);
            tweenFight = null;
            // Assigning through the property restarts the animation at state 0.
            State = (byte)0;
            // DontRequireReceiver means no error is raised if nothing handles EndAction.
            MparntView.SendMessage("EndAction", this, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void EndToFight()
    {
        MparntView.SendMessage("EndAction", this, SendMessageOptions.DontRequireReceiver);
    }
}
