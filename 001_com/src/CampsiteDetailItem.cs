/*
 * Component holding an item label and icon sprite; its OnGet handler does nothing.
 */
using UnityEngine;

public class CampsiteDetailItem : MonoBehaviour {
    public UILabel labelItem;
    public UISprite spriteIcon;


	private void OnGet () {
	    
	}
	
}
