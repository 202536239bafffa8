/*
 * Blinks target after an OnShine message: every duration seconds it toggles the target's active
 * state, for count ticks, then leaves it active. When target was left unset, the first child
 * UIWidget's colour is saved, alternated from shineColor and restored at the end.
 */
using UnityEngine;

/// <summary>闪光效果，可以传入颜色数组及闪动次数</summary>
public class ShineScript : MonoBehaviour {
   public GameObject target; 
   public Color[] shineColor;
   public float duration=0.1f;   
   public int count=10;  
   
   Color tColor;
   UIWidget widget;
   
    private float last=0;
    private bool startFlag = false;
    private int _count=0;

    void Start () {
       if(target==null){
           target=this.gameObject;
           widget=target.GetComponentInChildren<UIWidget>();
           if(widget!=null){              
              tColor=widget.color;              
           }
       }       
    }
   
     void Update () {
        if(startFlag && Time.time>=last+duration){
           last=Time.time;
           _count++;
           if(_count>=count){
             Utils.SetActive(target,true);
             startFlag=false;
             if(widget!=null){
                widget.color=tColor;
             }
           }else{
             // Odd ticks give sel 1 (hidden, shineColor[1]) and even ticks give 0 (shown,
             // shineColor[0]), so shineColor needs at least two colours.
             int sel=_count%2;
             Utils.SetActive(target,sel==0);
             if(widget!=null && shineColor!=null){
               widget.color=shineColor[sel];
             }
           }
        }
     }
     
    private void OnShine(){            
        startFlag=true;
        _count=0; 
    }     
}
