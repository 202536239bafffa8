/*
 * Shows a general's name, level and the items in its ordnance bag, each in a slot that normally
 * shows a lock sprite. Every new Response first resets the panel, turning all locks back on and
 * destroying the previously spawned items. It then places one item per bag entry in the parent of
 * the matching lock and hides that lock.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;

public class GeneralGuaXiang : MonoBehaviour {
	public UILabel labelGeneralName;
	
	public UILabel labelGeneralLv;
	
	public UISprite[] locks;

	private Object objGuaXiang;
	
	private List<WeiPaiItemInfoScript> items;
	
	private QueryPlayerGeneralDetailResponse response;
	
	public QueryPlayerGeneralDetailResponse Response {
		set {
			response = value;
			
			// The reset runs even when the new response is null, so a null leaves all locks
			// showing and no items.
			Clear();
			
			if (response != null) {
				labelGeneralName.text = response.General.Name;
				labelGeneralLv.text = "Lv." + response.General.Level;
				
				if (response.PlayerOrdnanceBag != null && response.PlayerOrdnanceBag.Count > 0) {
					InitGeneralGuaXiang(response.PlayerOrdnanceBag);
				}
			}
		}
	}
	
	private void Clear() {
		foreach (UISprite lk in locks) {
			Utils.SetActive(lk.gameObject, true);
		}
		
		if (items != null && items.Count > 0) {
			foreach (WeiPaiItemInfoScript item in items) {
				// DestroyImmediate removes the old item objects at once, before new ones are
				// spawned into the same slots.
				DestroyImmediate(item.gameObject);
			}
			items.Clear();
		}
	
	}
	
	private void InitGeneralGuaXiang(List<OrdnanceBagResponse> ordnances) {
		if (objGuaXiang == null) {
            // The prefab is fetched once and reused for every later refresh.
            objGuaXiang = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_ITEM_PACKAGE);
        }
		if (items == null) {
			items = new List<WeiPaiItemInfoScript>();
		}
		var len = ordnances.Count;
		
		for (var i = 0; i < len; i++) {
			// Items whose detail has an exclusive general always go to lock 8; all others use
			// their list position. For three entries where the second is exclusive, locks 0, 8 and
			// 2 are hidden. So locks needs index 8, plus one index per non-exclusive position.
			var lockIndex = ordnances[i].OrdnanceDetail.Exclusive_general != null ? 8 : i;
			Utils.SetActive(locks[lockIndex].gameObject, false);
			var go = Utils.getInst(locks[lockIndex].transform.parent.gameObject, (Object)objGuaXiang);
			var guaxiang = go.GetComponent<WeiPaiItemInfoScript>();
			guaxiang.Response				= ordnances[i];
			// The spawned item's collider is turned off, so it is display-only here.
			guaxiang.gameObject.GetComponent<BoxCollider>().enabled = false;
			
			items.Add(guaxiang);
		}
		
	}
	
	private void OnGeneralAttribute() {
		GeneralAttributeViewScript attributeScript = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60038);
		if (attributeScript) {
			attributeScript.Response = response.General;
		}
	}
}
