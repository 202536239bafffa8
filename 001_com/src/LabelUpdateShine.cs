/*
 * Passes an NGUI label a receiver object and a method name at Start, using this object when no
 * receiver is set; the label decides when that method is called.
 */
using UnityEngine;

/// <summary>
///LabelUpdateShine.cs 文字有变动时，通知事件接收对象，调用functionName指定的方法(默认OnShine)
///ShineScript.cs 收到OnShine后，目标对象闪光
///</summary>
public class LabelUpdateShine : MonoBehaviour {
   
   public UILabel labelTarget=null;

   public GameObject eventReceiver=null;
   public string functionName="OnShine";

	void Start () {
      if(eventReceiver==null){
        eventReceiver=this.gameObject;
      }
      if(labelTarget!=null){
         labelTarget.EventReceiver=eventReceiver;
         labelTarget.FunctionName=functionName;
      }
	}
}
