/*
 * A tab button for one announcement type. The type's byte value serves as the button's key event
 * and as a 1-based index into the sprite tables. setCurrent hides and disables the tab that is
 * current and restores the others. setLockState only enables or disables the button.
 */
using UnityEngine;

public class AnnouncementButtonItem : MonoBehaviour {
	public UISprite spriteBackground, spriteForce;
	UIButtonEventScript btnEvent;
	private AnnouncementViewer2.AnnouncementType mAnnType;
	
	public AnnouncementViewer2.AnnouncementType AnnType {
		get{
			return mAnnType;
		}
	}
	
	private float darker = 0.5f;
	
	void Awake()
	{
		btnEvent = GetComponent<UIButtonEventScript>();
	}
	
	public void setAnnouncementType(AnnouncementViewer2.AnnouncementType announceType)
	{
		mAnnType = announceType;
		byte type = (byte)announceType;
		if(btnEvent != null)
			btnEvent.keyEvent = type;
		// Type 1 reads index 0. A type value of 0 would index -1 and throw.
		spriteBackground.spriteName = AnnouncementViewer2.SPRITES_BACKGROUND_SMALL[type - 1];
		if(spriteForce != null)
			spriteForce.spriteName = AnnouncementViewer2.SPRITES_NAME[type - 1];
	}
	
	public void setCurrent(bool isCurrent)
	{
		if(isCurrent){
			spriteBackground.alpha = 0;
			if(spriteForce != null)
				spriteForce.alpha = 0;
			if(btnEvent != null)
				btnEvent.setEnable(false);
		}else{
			spriteBackground.alpha = 1;
			if(spriteForce != null)
				spriteForce.alpha = 1;
			if(btnEvent != null)
				btnEvent.setEnable(true);
		}
	}
	
	public void setLockState(bool isLock)
	{
		if(btnEvent != null)
			btnEvent.setEnable(!isLock);
	}
}
