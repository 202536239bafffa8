/*
 * Plays a skill announcement. OnStart loads the role portrait from the guide textures, sets the
 * skill-name sprite from its id, speeds up the animation group by fasterRate and starts it.
 */
using UnityEngine;

public class SkillDeclaration : MonoBehaviour {
	public UITexture textureRole;						//人物头像
	public UISprite  spriteSkillName;					//技能名称
	public iTweenGroup itgAnimation;					//动画
	public float fasterRate = 1f;						//速度

	public void OnStart(int roleId, int skillNameId){
		Texture tex = Utils.LoadTextureAsResource ("guide/" + roleId);
		Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
		material.mainTexture = tex;
		textureRole.material = material;
		spriteSkillName.spriteName = System.Convert.ToString (skillNameId);

		// The speed factor is applied before OnStart, so a change to fasterRate takes effect only
		// on the next call.
		itgAnimation.Faster (fasterRate);
		itgAnimation.OnStart ();
	}
}
