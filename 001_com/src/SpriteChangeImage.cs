/*
 * Each OnChange message shows the next spriteName entry, wrapping around, on the sprite (the first
 * child UISprite if unset); the first call shows entry 1.
 */
using UnityEngine;

public class SpriteChangeImage : MonoBehaviour {

    public UISprite sprite=null;
    public string[] spriteName;
    private int index=0;
    
    private void OnChange(){
      
        if(sprite==null){
          sprite=gameObject.GetComponentInChildren<UISprite>();
        }
        if(spriteName!=null && spriteName.Length>0){
          index=(index+1)%spriteName.Length;
          sprite.spriteName=spriteName[index];
        }
    }
}
