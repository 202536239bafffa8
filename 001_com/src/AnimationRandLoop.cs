/*
 * When resetAnimation runs, the cached Animation plays once after a random wait between 0 and
 * delay seconds.
 */
using UnityEngine;

public class AnimationRandLoop : MonoBehaviour {
	
	Animation mAnimation;
	
	public float delay = 5.0f;
	
	void Awake()
	{
		mAnimation = this.animation;
	}
	
	void resetAnimation(){
		float delayTime = Random.value * delay;
		Invoke("playAnimation",delayTime);
	}
	
	void playAnimation(){
		mAnimation.Play();
	}
	
}
