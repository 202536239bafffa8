/*
 * Draws a short tap-marker animation at the pointer in OnGUI and passes Escape or Home key
 * releases to the scene manager's back-key handling. A press released within MaxDelayBetweenTaps
 * seconds records the mouse position and restarts the frames. Each texture is drawn for
 * maxFrameCount + 1 GUI calls before the next one, and the marker clears after the last texture,
 * or at once while a scene loads or an exit dialog shows.
 */
using UnityEngine;

public class TouchFlagScript : MonoBehaviour {
   public Texture2D[] textures;
   public int maxFrameCount=8;
   private Vector3 v;
   private int index=0;
   private int frame=0;
   
   // one button or one screen only. No double or multi conditions
   private float MaxDelayBetweenTaps = 0.25f;
   private float lastDownTime;
   private int lastBackFrame=-1;
   
	void Start () {
	}
	
	void OnGUI () {
	
       //android
       if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Home)) {
           Debug.Log("key :::" + Event.current.keyCode+" / "+Event.current.type);
           // OnGUI runs several times per frame, so the frame check handles the back key at most
           // once per frame.
           if(lastBackFrame!=Time.frameCount){
              lastBackFrame=Time.frameCount;
              SceneManager.Instance.ProcessBackKey();
           }
           return;
       }
       
       //PC
	   if (Input.GetButtonDown("Fire1")){
            lastDownTime = Time.time;
       }
   
       if (Input.GetButtonUp("Fire1")){
            if (Time.time - lastDownTime < MaxDelayBetweenTaps){                
                v=Input.mousePosition;
                index=0;
            }
       }else if (Input.touchCount > 0) {
               for (int i = 0; i < Input.touchCount; i++)
               {
                   if (Input.GetTouch(i).phase == TouchPhase.Began) lastDownTime = Time.time;
                   if (Input.GetTouch(i).phase == TouchPhase.Ended &&
                       (Time.time - lastDownTime < MaxDelayBetweenTaps))
                   {
                        v=Input.mousePosition;
                        index=0;
                   }
               }
       }
        
       // An x of 0 means no marker, so a tap exactly at the left screen edge shows nothing.
       if(v.x!=0 && SceneManager.Instance!=null){
          if(!com.think.manager.ISceneManager.Instance.IsLoading && !SceneManager.Instance.IsExitDialog){
             // GUI y runs downward, so Screen.height - v.y flips the mouse y; the 40×40 rect is
             // centred on the tap.
             GUI.DrawTexture(new Rect(v.x-20,Screen.height-v.y-20,40,40),textures[index]);
             if(frame++>=maxFrameCount){
                frame=0;
                index++;
                if(index>=textures.Length){
                  v.x=0;
                }
             }
          }else{
             frame=0;
             v.x=0;
          }
       }       
	}
}
