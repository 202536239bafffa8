/*
 * Shows a general's troop type: a kind label, a row of troop figures loaded into textures, and an
 * optional effect prefab under transEffect. Assigning Response sets the label and Category_id.
 * Category_id replaces the figures, and ActivateFrame then starts a repeating attack animation.
 * Changing Category_id stops that animation.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.manager.solider;

public class GeneralSoliderViewScript : MonoBehaviour {
	private const string Kind = "兵种:";
	public bool IsEnemy = true;
	/// <summary>
	/// Seconds between UpdateFrame calls. The first call comes 2 seconds after ActivateFrame is
	/// turned on.
	/// </summary>
	public float frameWaitTime = 8f;
	public Transform[] textures;
	public Transform transGeneral;
	public UILabel labelSoliderKind;
	public Transform transEffect;
	public UISprite spriteIconBackground;
	public UISprite spriteFire;
	public UITexture spriteIcon;

	public GeneralResponse Response{
		set{ Init(value);}
	}

	private SigleSoliderItem[] soliders;
	private bool activateFrame;
	private int countFrame;

	public bool ActivateFrame{
		set{ 
			// Only a change from off to on does anything. Setting false never stops the animation;
			// Category_id does that.
			if(!activateFrame && value){
				activateFrame = value;
				if(activateFrame && soliders != null){
					InvokeRepeating("UpdateFrame", 2f, frameWaitTime);
				}
			}
		}
	}

	public void SetGeneralInfo(string iconName, byte Category_type, bool IsMaxDander){
		// A Category_type of 0 leaves the background colour as it is.
		if(Category_type > 0){
			spriteIconBackground.color = Color_.GetTraitColor(Category_type);
		}
		Utils.SetActive(spriteFire.gameObject, IsMaxDander);
		if(spriteIcon != null){
			// Each call builds a new material around the texture loaded from Resources under
			// "Look/".
			Object a = Resources.Load("Look/" + iconName);
			Material c = new Material(Shader.Find("Unlit/Transparent Colored"));
			c.mainTexture = a as Texture;
			spriteIcon.material = c;	
		}
	}
	
	void UpdateFrame(){
		for(int i = 0, length = soliders.Length; i < length; i++){
			// countFrame alternates 0 and 1, so Attack is false on the first tick and true on the
			// second. On the default timing each state lasts 8 seconds.
			soliders[i].setState("Attack", countFrame == 1);
		}
		countFrame = (countFrame + 1) % 2;
	}
	
	void Init(GeneralResponse response) {
		// A null response resets the label to the bare prefix and hides the figures. It returns
		// before Category_id, so the old figures stay loaded.
		if(response == null){
			if(labelSoliderKind){
				labelSoliderKind.text = Kind;
			}
			foreach(Transform t in textures){
				Utils.SetActive(t.gameObject, false);
			}
			return;
		} else {
			foreach(Transform t in textures){
				Utils.SetActive(t.gameObject, true);
			}
		}
		if(labelSoliderKind){
			labelSoliderKind.text = Kind + response.Category;
		}
		Category_id = (short)response.Category_id;
	}
	
	public short GeneralId {
		set{
			if(transGeneral != null){
				// The loaded figure is not kept, so a second assignment adds another one under
				// transGeneral.
				SoliderItem an = SoliderManager.instance.getSoliderItem(value);
				if(an != null){
					SoliderGroup
						.loadSoliderItem(transGeneral.transform, an.Image, IsEnemy);
				}
			}
		}
		
	}

	private short category_id;
	public short Category_id {
		get{ return category_id;}
		set{
			// Cancelling happens before the equality check, so setting the same id still stops the
			// animation. ActivateFrame must then be set again.
			CancelInvoke("UpdateFrame");
			activateFrame = false;
			if(soliders != null){
				if(category_id == value){return;}
				for(int i = 0, length = soliders.Length; i < length; i++){
					Utils.SetActive(soliders[i].gameObject, false);
					Destroy(soliders[i].gameObject);
				}
				SoliderManager.instance.clearSoliderTexture();
				soliders = null;
			}
			category_id = value;
			SoliderItem an = SoliderManager.instance.getSoliderItem(value);
			if(an != null){
				// One figure is loaded per texture slot. An unknown id leaves soliders null, and
				// ActivateFrame will not start the timer.
				int l = textures.Length;
				soliders = new SigleSoliderItem[l];
				for(int i = 0; i < l; i++){
					textures[i].gameObject.layer = LayerMask.NameToLayer ("Default");
					soliders[i] = SoliderGroup
						.loadSoliderItem(textures[i], an.Image, IsEnemy);
				}
			}
		}
	}
	
	/// <summary>
	/// The field starts at 0xFE, so a first assignment of any other value runs the setup.
	/// </summary>
	private byte generalEffectType = 0xFE;
	private GameObject objEffect;
	public byte GeneralEffectType {
		set{ 
			if(generalEffectType != value){
				generalEffectType = value;
				if(transEffect){
					if(objEffect != null){
						Utils.SetActive(objEffect.gameObject, false);
						DestroyImmediate(objEffect);
						objEffect = null;
					}
					if(generalEffectType > 0){
						Object gO = PrefabComponentManager
							.instance.GetPrefabComponent(Param.WEIPAI_EFFECT + generalEffectType - 1);
						if(gO != null){
							objEffect = Utils.getInst(transEffect.gameObject, gO);
						}
					}
				}
			}

		}
	}
}
