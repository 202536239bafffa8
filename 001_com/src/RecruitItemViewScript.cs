/*
 * Shows one recruitable general in a list. Setting Response fills the name, quality colour, icon,
 * a star prefab when it has stars, and a specialty sprite. OnRecruit asks the server to recruit
 * it, OnGeneralAttribute opens its detail scene, and OnDestroy releases the icons it loaded.
 */
using System;
using com.think.data.cache;
using com.think.data.prefab;
using com.think.data.rule;
using com.think.data.cache.player;
using com.think.messages;

using UnityEngine;
	public class RecruitItemViewScript : MonoBehaviour {

		public UISprite spriteIcon;
		public UILabel labelName;
		public UILabel labelLevel;
		public UIButtonEventScript ubeRecruit;	//招募按钮
		
		public Transform transGeneralStar;	//武将星级
		public UISprite spriteHasRecruit;
		public UISprite spriteGeneralFightType;

		
		private bool mIsCanRecruit;	//是否能够招募
		
		public RecruitViewScript viewer{set;get;}
		private GeneralResponse response;

		private readonly string recruitTip = "君主等级不够，无法招募!";

		void Awake(){
			Utils.SetActive(labelLevel.gameObject, false);
			Utils.SetActive(spriteHasRecruit.gameObject, false);
		}
		
		/**
		 * 设置可不可以招募属性
		 */
		public bool IsCanRecruit{
			set {
				// Stores the flag and sets the button state in one expression.
				ubeRecruit.setState(mIsCanRecruit = value);
			}
		}
		
		public GeneralResponse Response{
			set {
				response = value;
				Init();
			}
			get {
				return response;
			}
		}
		
		
		private void Init(){
			labelName.text = response.Name;
			labelName.color = Color_.GetTraitColor(response.General_type);

            Utils.ChangeGeneralSpriteIcon(spriteIcon, System.Convert.ToString(response.Icon));
			//新需求 武将头像下方增加星级
			if(response.Star_lvl > 0) {
				// A star prefab is added only when Star_lvl is above 0; GeneralStar then lays out
				// that many stars.
				var go = Utils.getInst(transGeneralStar.gameObject, PrefabComponentManager.instance.GetPrefabComponent(PrefabComponentConst.PREFAB_GENERAL_STAR_ID));
				var gss = go.GetComponent<GeneralStar>();
				if(gss != null)
				{
					gss.Star= response.Star_lvl;
				}
			}
			
			// The sprite name is 10215 plus the specialty type; type 2 gives "10217".
			spriteGeneralFightType.spriteName = Convert.ToString(10215 + response.Specialty_type);
		}
		//是否已招募
		public bool IsHasRecruit{set {
				if(spriteHasRecruit != null){
					Utils.SetActive(spriteHasRecruit.gameObject, value);
				}
			}
		}
		
		void OnDestroy()
		{
			if(response != null)
			{
				// Releases this general's icon and also the fixed icon named in the next call.
				Utils.DelGeneralSpriteIcon(""+response.Icon);
			}		
			
			Utils.DelGeneralSpriteIcon("11602");
		}		
		
		//招募武将
		//向服务器申请招募该武将
		private void OnRecruit(){
			// Request type 6 carries 255 in the slot where the recruit view sends 1 or 2.
			RequestFactory.SendPlayerRecruitGeneralRequest((byte)6, response.General_id, (byte)255);
		}
		
		private void OnGeneralAttribute(){
			var scene = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60039);
			// Passes the response on only when the scene load returns the component.
			if(scene) {
				scene.Response = response;
			}
		}
	}
