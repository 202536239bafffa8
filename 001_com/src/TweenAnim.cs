using UnityEngine;

/// <summary>动画控制类</summary>
/// <remarks>
/// 使动画灵活运用
/// </remarks>
public class TweenAnim : MonoBehaviour {
    
    public GameObject target=null;
        
	void Awake () {
	    if(target==null){
          target=this.gameObject;
        }
	}
	
    /// <summary>动画效果-隐藏, 使用SetActive(false)</summary>
	public void alphaDeactivate(float duration){
        
        // Each call adds a new TweenAlpha; repeated calls stack several tweens on the same target.
        TweenAlpha alpha=target.AddComponent<TweenAlpha>();
        alpha.from=1;
        alpha.to=0;
        alpha.duration=duration;
        // NGUI calls Deactivate by name through SendMessage on eventReceiver, so the receiver is
        // this object, which carries the TweenAnim that hides target.
        alpha.callWhenFinished="Deactivate";
        alpha.eventReceiver=this.gameObject;        
    }
	
    /// <summary>动画效果-出现</summary>
	public void alphaAcivate(float duration){
        Utils.SetActive(target,true);
        TweenAlpha alpha=target.AddComponent<TweenAlpha>();
        alpha.from=0;
        alpha.to=1;
        alpha.duration=duration;
        alpha.callWhenFinished="DestroyTween";
        alpha.eventReceiver=target;        
    }
	
    void Deactivate(){
      Utils.SetActive(target,false);
    }
	
	/// <summary>
	/// Empty on purpose: it exists only as the finish callback name, so the message sent at the end
	/// has a receiver.
	/// </summary>
	void DestroyTween(){
    }
}
