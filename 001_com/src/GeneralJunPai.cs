/*
 * Shows a general's star item, soldier frame, category name and six attribute bonuses. The star
 * item is created lazily from a prefab under transGeneralStar on the first non-null Response. Each
 * later Response only updates that item's star detail. The six bonus labels are rebuilt on every
 * assignment from the star's attribute map.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class GeneralJunPai : MonoBehaviour {
	public UILabel[] generalAttribute;
	
	public GeneralSoliderViewScript currentGeneralSolider;
	
	public UILabel labelCurrentStarName;
	
	public Transform transGeneralStar, transSoliderAmi;
	
	private GeneralResponse response;
	
	private GeneralStarItem currentGeneralStar;
	
	private int[] generalAttributeAdd = new int[6];

	public GeneralResponse Response {
		get { return response; }
		set {
			response = value;
			// Assigning null (no general picked) keeps the previous display unchanged.
			if (response != null) {
				Init();
			}
		}
	}
	
	private void Init() {
		if (currentGeneralStar == null) {
			// The star item is created only once; later calls reuse it, so transGeneralStar holds
			// at most one instance.
			Object objGereralStar = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM);
			GameObject goStar = Utils.getInst(transGeneralStar.gameObject, objGereralStar);
			
			currentGeneralStar = goStar.GetComponent<GeneralStarItem>();
			currentGeneralStar.CloseBackground = false;
			currentGeneralStar.StarDetail = response.GeneralStar;
		}
		else if (currentGeneralStar != null) {
			currentGeneralStar.StarDetail = response.GeneralStar;
		}
		
		// Without star data, both the soldier frame and the star item are hidden, but the category
		// label and the attribute bonuses (all "+0") are still written.
		if (response.GeneralStar != null)
		{
			Utils.SetActive(currentGeneralSolider.gameObject, true);			
			Utils.SetActive(currentGeneralStar.gameObject, true);
			// CategoryImage is narrowed to short before it is handed to the soldier view.
			currentGeneralSolider.Category_id = (short)response.GeneralStar.CategoryImage;
			currentGeneralSolider.ActivateFrame = true;
		}
		else
		{
			Utils.SetActive(currentGeneralSolider.gameObject, false);			
			Utils.SetActive(currentGeneralStar.gameObject, false);
		}
		labelCurrentStarName.text = response.Category;
		
		UpdateGeneralAttribute();
	}
	
	private void UpdateGeneralAttribute() {
		// Resetting to zero first means any attribute missing from the map shows as "+0" instead
		// of keeping the previous general's value.
		for (int i = 0, len = generalAttributeAdd.Length; i < len; i++) {
			generalAttributeAdd[i] = 0;
		}
		
		int physicalAtk = 0,
			skillAtk = 0,
			physicalDef = 0,
			skillDef = 0,
			HP = 0,
			speed = 0;
		
		if (response.GeneralStar != null && response.GeneralStar.AttributeMap != null) {
			foreach (byte key in response.GeneralStar.AttributeMap.Keys) {
				int generalAttributeIndex = -1;
				// Keys 7 through 12 map in order onto slots 0 through 5, and any other key is
				// ignored. For example, a map of {7:30, 11:200} yields "+30", "+0", "+0", "+0",
				// "+200", "+0".
				switch (key) {
					case 7:
						generalAttributeIndex 	= 0;
						physicalAtk 			= response.GeneralStar.AttributeMap[key];
						break;
					case 8:
						generalAttributeIndex 	= 1;
						skillAtk 				= response.GeneralStar.AttributeMap[key];
						break;
					case 9:
						generalAttributeIndex 	= 2;
						physicalDef 			= response.GeneralStar.AttributeMap[key];
						break;
					case 10:
						generalAttributeIndex 	= 3;
						skillDef 				= response.GeneralStar.AttributeMap[key];
						break;
					case 11:
						generalAttributeIndex 	= 4;
						HP 						= response.GeneralStar.AttributeMap[key];
						break;
					case 12:
						generalAttributeIndex 	= 5;
						speed 					= response.GeneralStar.AttributeMap[key];
						break;
				}
				
				if (generalAttributeIndex > -1) {
					generalAttributeAdd[generalAttributeIndex] = response.GeneralStar.AttributeMap[key];
				}
					
			}
		}
		
		// generalAttribute must hold at least six labels, in the same slot order as the switch
		// above.
		generalAttribute[0].text = System.Convert.ToString("+" + generalAttributeAdd[0]);
		generalAttribute[1].text = System.Convert.ToString("+" + generalAttributeAdd[1]);
		generalAttribute[2].text = System.Convert.ToString("+" + generalAttributeAdd[2]);
		generalAttribute[3].text = System.Convert.ToString("+" + generalAttributeAdd[3]);
		generalAttribute[4].text = System.Convert.ToString("+" + generalAttributeAdd[4]);
		generalAttribute[5].text = System.Convert.ToString("+" + generalAttributeAdd[5]);
	}
	
	
}
