// Replacement for the effects pack's timed-destroy script that the skill-effect prefabs carry (from
// outside the game), written from its callers: the effect lasts destroyTime seconds; skillTime is how
// long the attacker's skill plays; eventReceiver, if set, gets callWhenFinish(lineIndex) after
// skill_wait_time.
using UnityEngine;

public class SM_destroyThisTimedC : MonoBehaviour
{
    public float destroyTime = 0.5f;
    public float skillTime = 0.5f;
    public GameObject eventReceiver;
    public string callWhenFinish;
    public int lineIndex;
    public float skill_wait_time;

    void Start()
    {
        if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinish))
        {
            Invoke("Finish", skill_wait_time);
        }
        Destroy(gameObject, destroyTime);
    }

    void Finish()
    {
        if (eventReceiver != null)
        {
            eventReceiver.SendMessage(callWhenFinish, lineIndex, SendMessageOptions.DontRequireReceiver);
        }
    }
}
