/*
 * FightStart enables the Animation component and plays the "boss_solider" clip, and FightStop
 * disables it. UpdateSprite moves obj's material to the next texture in Textrues and wraps to the
 * first after the last.
 */
using UnityEngine;

public class BossSoliderScript : MonoBehaviour
{
    public GameObject obj;
    int fps;
    public Texture[] Textrues;
    public void FightStart()
    {
        gameObject.animation.enabled = true;
        gameObject.animation.Play("boss_solider");
    }
    public void FightStop()
    {
        gameObject.animation.enabled = false;
    }
    void UpdateSprite()
    {
        fps=(fps+1)%Textrues.Length;
        obj.renderer.material.mainTexture= Textrues[fps];
    }
}
