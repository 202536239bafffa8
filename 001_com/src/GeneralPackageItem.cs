/*
 * Displays one bag item as an icon inside a radio group and opens the item detail scene when the
 * item becomes checked. Set mParnt before Response, because Init hands it to the checkbox as the
 * radio root.
 */
using UnityEngine;
using com.think.messages;

public class GeneralPackageItem : MonoBehaviour {
	public UISprite icon;
	
	private BagResponse response;
	
	public Transform mParnt {
		get;
		set;
	}

	public BagResponse Response {
		set { 
			response = value;
			Init();
		}
	}
	
	private void Init() {
		// Entries with no count or no item detail are left untouched, keeping whatever icon and
		// group the object already had.
		if (response != null && response.Nums > 0 && response.ItemDetail != null) {
			icon.spriteName			= System.Convert.ToString(response.ItemDetail.IconID);
			var checkbox 			= gameObject.GetComponent<UICheckbox>();
			checkbox.radioButtonRoot= mParnt;
		}
	}
	
	/// <summary>
	/// Invoked with the checkbox state; only the transition to checked opens the detail scene.
	/// </summary>
	private void OnActivate(bool isChecked)
	{
		/** 显示详情 */
		if(isChecked)
		{
			ItemDetailViewScript itemDetailScript = SceneManager.Instance.loadScene<ItemDetailViewScript> (60008);
			if (itemDetailScript) {
				itemDetailScript.ItemType	= 100;	//item type is packag item
				itemDetailScript.Response	= response;
			}
		}
		
		
	}

}
