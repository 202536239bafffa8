/*
 * Animates a boss texture through the TextruesFight frames. StartFight plays the "boss_boss_fight"
 * clip. Each OnUpdateFight call waits a random short delay and then advances one frame, and
 * StopFight resets to frame 0 and stops the clip.
 */
using UnityEngine;
using System.Collections;

public class BossUpdateScript : MonoBehaviour
{
    public Texture[] TextruesFight;
    private Material mat;
    private UITexture texture;
    private int fps;
    void Awake()
    {
        texture = GetComponent<UITexture>();
        // copy the material
        mat = new Material(texture.material);
        // Each instance gets its own material, so changing mainTexture does not change other
        // textures that share the original.
        texture.material = mat;
    }
    public void StartFight()
    {
        fps = 0;
        gameObject.animation.Play("boss_boss_fight");
    }
    public void StopFight()
    {
        fps = 0;
        texture.material.mainTexture = TextruesFight[fps];
        gameObject.animation.Stop("boss_boss_fight");
        StopCoroutine("waitThenFight");
    }
    void OnUpdateFight()
    {
    // The random value is in milliseconds: 120 becomes a 0.12 s wait before the frame advances.
    float waitTimer=Utils.GetRand(50,300);
         StartCoroutine(waitThenFight(waitTimer/1000.0f));
    }
    IEnumerator waitThenFight(float time) {
    yield return new WaitForSeconds(time);
      fps = (fps + 1) % TextruesFight.Length;
        texture.material.mainTexture=TextruesFight[fps];
    }
}
