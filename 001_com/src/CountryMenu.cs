/*
 * Popup of actions on an office holder. keyEvent 1 opens a CountryInput under the parent, 2 sends
 * a clan request, and 3 opens that player's profile scene. Every choice then deactivates and
 * destroys the menu.
 */
using UnityEngine;
using com.think.data.prefab;

public class CountryMenu : MonoBehaviour {
	public byte OfficeType{get;set;}
	public int UserId{get;set;}
	public int ClanId{get;set;}
	private GameObject mParnt;
	/// <summary>
	/// Places buttonBack at the parent's origin, then reparents it under this menu, which keeps
	/// that world position. Only its local z is reset to 0.
	/// </summary>
	public GameObject MParnt{set{
			mParnt = value;
			buttonBack.transform.parent = mParnt.transform;
			buttonBack.transform.localPosition = Vector3.zero;
			buttonBack.transform.parent = this.gameObject.transform;
			Vector3 v = buttonBack.transform.localPosition;
			v.z = 0;
			buttonBack.transform.localPosition = v;
		}
	}
	public UIButtonEventScript buttonBack;
	
	private void OnCountryOperation(int keyEvent){
		if(keyEvent == 1){
			UnityEngine.Object info = PrefabComponentManager.instance.GetPrefabComponent(Param.COUNTRY_INPUT);
			if(info != null){
				CountryInput input = Utils.getInst(mParnt,info).GetComponent<CountryInput>();
				input.MParnt = mParnt;
				// Operation codes are OfficeType plus 3, so office type 1 becomes 4 and 2 becomes
				// 5; the same code is used in the request below.
				input.OperationType = (byte)(OfficeType + 3);
			}
		}else if(keyEvent == 2){
			RequestFactory.SendClanRequest((byte)(OfficeType + 3),ClanId,null,null,0,0,0);
		}else if(keyEvent == 3){
			PlayerViewer v = SceneManager.Instance.loadScene<PlayerViewer>(60085);
			v.UserID = UserId;
		}
		CloseMenu();
	}
	
	private void CloseMenu(){
		Utils.SetActive(this.gameObject,false);
		Destroy(this.gameObject);
	}
}
