/*
 * Draws one training slot. Lvl above 0 shows the open group with a building sprite per level, the
 * assigned general's icon and a cooldown; otherwise the closed group is shown. The cooldown is
 * copied into cdTime and counted down by OnUpdate once the slot is registered with the scene's
 * second updater. Button events become training requests for Site, and activating an open slot
 * with no cooldown opens the general selection view.
 */
using UnityEngine;

using com.think.messages;
using com.think.data.cache.general;
using com.think.data.prefab;

public class TrainItemView : MonoBehaviour, ISecondUpdate {
	public GameObject openGroup;
	public GameObject closeGroup;
	
	public GameObject generalGroup;
	public GameObject cdGroup;
	public GameObject upgradeGroup;
	
	
	public Transform transGeneral;
	
	public UILabel labelCd;
	public UILabel labelUpgradeDesc;
	
	public UISprite spriteBuilding;
	
	
	
	private PlayerTrainResponse response;
	private int cdTime;
	
	private GeneralListItemViewScript selectionGeneral;
	
	private string[] TIBS = new string[]
	{
		"10147",
		"10148",
		"10149",
		"10150",
		"10151",
		"10152",
		"10153",
		"10154",
		"10155"
	};
	
	public TrainView ParentViewer{get;set;}
	
	public byte Site{get;set;}
	
	public PlayerTrainResponse Response{
		get{
			return response;
		}
		set{
			response = value;
			Init();
		}
	}
	
	public void Init(){
	    UnityEngine.Debug.Log("训练位: " + response);	
		if(response != null && response.Lvl > 0){
			Utils.SetActive(closeGroup,false);
			Utils.SetActive(openGroup,true);
			Utils.SetActive(upgradeGroup,false);
			
			
			// Levels 1 to 9 map to the nine TIBS entries.
			spriteBuilding.spriteName = TIBS[response.Lvl - 1];
			
			//清理已有的
			if(selectionGeneral != null){
				// The old icon is destroyed first, so a redraw never leaves two generals in the
				// slot.
				Utils.SetActive(selectionGeneral.gameObject,false);
				Object.Destroy(selectionGeneral.gameObject);
			}
			
			
			//武将
			if(response.General_id != 0){
				Utils.SetActive(generalGroup,true);
				GeneralResponse general = GeneralManager.instance.GetGeneralById(response.General_id);
				
				if (general != null)
				{
				    // The prefab is picked by appending the general's type to
				    // GENERAL_LIST_ITEM_TRAIT1.
				    Object obj = PrefabComponentManager.instance.GetPrefabComponent(
				                    Param.GENERAL_LIST_ITEM_TRAIT1 + general.General_type
					                );
				    GameObject o = Utils.getInst(transGeneral.gameObject, obj);
				    selectionGeneral = o.GetComponent<GeneralListItemViewScript>();
                    // The collider is turned off so the icon does not catch touches.
                    selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
				    selectionGeneral.Response = general;
				    selectionGeneral.IsActivateLv = false;
				    selectionGeneral.IsActivateName = false;	
				}

			}else{
				Utils.SetActive(generalGroup,false);
			}
			
			
			if(response.Cd_time > 0){
				Utils.SetActive(cdGroup,true);
				cdTime = response.Cd_time;
				labelCd.text = Utils.GetDurationTimeString(cdTime);
				SceneManager.Instance.SecondUpdater.Regist(this);
			}
			else
			{
				cdTime = 0;
				Utils.SetActive(cdGroup, false);
				SceneManager.Instance.SecondUpdater.Unregist(this);
			}
			
			UICheckbox t = openGroup.GetComponent<UICheckbox>();
			
			// All slots share the parent view as radio root, so checking one unchecks the others.
			t.radioButtonRoot = ParentViewer.transform;
		}else{
			Utils.SetActive(closeGroup,true);
			Utils.SetActive(openGroup,false);
			if(selectionGeneral != null){
				Utils.SetActive(selectionGeneral.gameObject,false);
				Object.Destroy(selectionGeneral.gameObject);
				selectionGeneral = null;
			}
			
		}
	}
	public void ShowUpgrade(){
		// Level 9 is the top, so no upgrade text is shown there.
		if(response != null && response.Lvl > 0 && response.Lvl < 9){
			Utils.SetActive(upgradeGroup,true);
			Utils.SetActive(generalGroup,false);
			Utils.SetActive(cdGroup,false);
			// % becomes the level and # the next level, inside NGUI colour tags: Lvl 3 gives
			// [00ff00]3[-]级升[ff0000]4[-]级.
			string upgrade = "[00ff00]%[-]级升[ff0000]#[-]级";
			string upgradeX = upgrade.Replace("%",System.Convert.ToString(response.Lvl));
			upgradeX = upgradeX.Replace("#",System.Convert.ToString(response.Lvl+1));
			labelUpgradeDesc.text = upgradeX;
		}
	}
	
	/// <summary>
	/// 选将界面.
	/// </summary>
	private void OnActivate(){
		if(response != null && response.Lvl > 0 && cdTime == 0){
			TrainSelectView view = SceneManager.Instance.loadScene<TrainSelectView>(60036);
			if(view){
				view.Response = response;
			}
		}
	}
	
	
    private void OnFunction(int keyEvent)
    {
		// Only case 2 sends the general id; the other cases send 0.
		switch(keyEvent){
		case 1:
				RequestFactory.GetPlayerTrainRequest(5, Site, 0);
				break;
		case 2:
				RequestFactory.GetPlayerTrainRequest(3, Site, response.General_id);
			break;
		case 3:
				RequestFactory.GetPlayerTrainRequest(8, Site, 0);
			break;
		case 4:
				RequestFactory.GetPlayerTrainRequest(4, Site, 0);
			break;
		}
	}

	//CD
    public void OnUpdate()
    {
		// Ticks once per second: starting from 2, the label shows 1, then 0, and the next tick
		// hides the group and unregisters.
		if(cdTime > 0){
			cdTime -- ;
			labelCd.text = Utils.GetDurationTimeString(cdTime);
		}else{
			Utils.SetActive(cdGroup,false);
			SceneManager.Instance.SecondUpdater.Unregist(this);
		}
    }
}
