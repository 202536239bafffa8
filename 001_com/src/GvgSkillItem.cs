/*
 * A skill button. Clicks are passed to the scene view unless the shadow still shows a cooldown,
 * which drains in 0.1-second steps over skillCdDuration and is skipped entirely when auto-clear is
 * on.
 */
using UnityEngine;

public class GvgSkillItem : MonoBehaviour {

	public GvgSceneView ParentView;
	
	public UISprite spriteIcon;
	
	public UISprite spriteShadow;
	
	public UILabel labelCost;
	
	public int skillId;

	public float skillCdDuration = 1.5f;
	
	private float cd;

	private void OnSelecSkill () {
		if(spriteShadow.fillAmount > 0){
			return ;
		}
		ParentView.OnSelecSkill(skillId);
	}
	
	public void StartCd(){
		if(ParentView.IsAutoClearSkillCd){
			return ;
		}
		spriteShadow.fillAmount = 1f;
		cd = skillCdDuration;
		InvokeRepeating("updateCd",0.1f, 0.1f);
	}
	
	private void updateCd(){
		if(cd > 0){
			cd -= 0.1f;
			spriteShadow.fillAmount = cd / skillCdDuration;
		}else{
			cd = 0;
			spriteShadow.fillAmount = 0;
			CancelInvoke("updateCd");
		}
	}
}
