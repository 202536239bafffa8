/*
 * A soldier cooldown button: StartCd fills the shadow and drains it every 0.1 seconds over
 * CdDuration, which gives about 80 ticks at the default of 8.
 */
using UnityEngine;

public class GvgSoilder : MonoBehaviour {

	public GvgSceneView ParentView;
	public UISprite spriteIcon;
	public UISprite spriteShadow;

	public int iconId;

	public float CdDuration = 8;

	private float cd = 0;
	// Use this for initialization
	void Start () {
		if(iconId > 0){
			Utils.ChangeGeneralSpriteIcon(spriteIcon, string.Empty + iconId);
		}
	}
	
	public void StartCd () {
		spriteShadow.fillAmount = 1f;
		cd = CdDuration;
		InvokeRepeating("updateCd",0.1f, 0.1f);
	}
	
	/// <summary>
	/// Becomes true only after the final updateCd tick has set cd to exactly 0.
	/// </summary>
	public bool IsFree(){
		return cd == 0; 
	}
	
	private void updateCd(){
		if(cd > 0){
			cd -= 0.1f;
			spriteShadow.fillAmount = cd / CdDuration;
		}else{
			cd = 0;
			spriteShadow.fillAmount = 0;
			CancelInvoke("updateCd");
		}
	}
}
