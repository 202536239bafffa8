/*
 * Shows another player's profile, a grid of their generals and one of four tabs, chosen through
 * OnSwitch: general detail, ordnance (卦象), army card (军牌) and comparison. Assigning UserID or
 * UserIDLong sends the type 0 query, and the result is handed in through Response, which fills the
 * info panel and builds the general grid. Picking a general in the grid calls OnActivateGeneral by
 * name. Whenever the active tab lacks data, a query of type 1, 2, 3 or 4 is sent, and the reply is
 * merged back through UpdatePlayerGeneral. The ordnance, army-card and comparison panels are
 * created lazily from prefabs, beside the general detail panel under its parent.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using System.Collections.Generic;

/**
 * @class <code>PlayerViewer<code> 玩家详情Viewer
 */
public class PlayerViewer : SceneViewer
{
	private GeneralDetail							generalDetail;					// 武将详情
	private GeneralGuaXiang							generalGuaXiang;				// 武将卦象
	private GeneralJunPai							generalJunPai;					// 武将军牌
	private GeneralDuiBi							generalDuiBi;					// 武将对比
	
	private PlayerDetailInfo						PlayerInfo;						// 右侧玩家信息
	
	public UILabel									labelPlayerName;				// 玩家名字
	
	public UIGrid									grid;							// 武将列表
	
	/// <summary>
	/// Stays null until a general is picked. Tab switches guard against null here, so a tab opened
	/// first shows an empty panel.
	/// </summary>
	private QueryPlayerGeneralDetailResponse		currentGeneral;					// 当前武将
	
	private int										playerDetailType;				// 玩家详情查看类型	0:武将详情 1:卦象详情 2:军牌详情 3:对比详情
	
	public GameObject								mGeneralList;
	
	
	private QueryPlayerDetailResponse				response;						// 玩家详情
	
	private void OnActivateGeneral(GeneralResponse general) {
		// If no list entry matches the picked general, currentGeneral keeps its previous value.
		foreach (QueryPlayerGeneralDetailResponse qpgdr in response.GeneralList)
		{
			if (qpgdr.GeneralId == general.General_id) {
				currentGeneral = qpgdr;
				break;
			}
		}
		
		if (playerDetailType == 0) {
			generalDetail.Response		= currentGeneral.General;
			if (generalDetail.Response.EquipmentOnBody == null) {
				// Every query picks one id form: a nonzero User_id is sent with -1L as the long
				// id; otherwise 0 is sent and User_id_long carries the id.
				if (response.User_id != 0) {
					RequestFactory.SendQueryPlayerDetailRequest(1, response.User_id, general.General_id, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(1, 0, general.General_id, response.User_id_long);										
				}
			}
		}
		else if (playerDetailType == 1) {		//武将卦象
			// This lazy creation mirrors the one in OnSwitch, so whichever path runs first creates
			// the single panel.
			if (generalGuaXiang == null) {
				Object objPlayerGeneralGuaXiang = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_GUAXIANG);
				GameObject goPlayerGeneralGuaXiang = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, (Object)objPlayerGeneralGuaXiang);
				generalGuaXiang = goPlayerGeneralGuaXiang.GetComponent<GeneralGuaXiang>();
			}
			generalGuaXiang.Response	= currentGeneral;
			if (currentGeneral.PlayerOrdnanceBag == null) {
				if (response.User_id != 0) {
					RequestFactory.SendQueryPlayerDetailRequest(2, response.User_id, general.General_id, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(2, 0, general.General_id, response.User_id_long);										
				}
			}
		}
		else if (playerDetailType == 2) {		//武将军牌
			if (generalJunPai == null) {
				Object objPlayerGeneralJunPai = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_JUNPAI);
				GameObject goPlayerGeneralJunPai = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, (Object)objPlayerGeneralJunPai);
				generalJunPai = goPlayerGeneralJunPai.GetComponent<GeneralJunPai>();
			}
			// This tab receives the GeneralResponse from the clicked list item itself, not
			// currentGeneral.General. Its missing star data triggers query type 3.
			generalJunPai.Response	= general;
			if (generalJunPai.Response.GeneralStar == null) {
				if (response.User_id != 0) {
					RequestFactory.SendQueryPlayerDetailRequest(3, response.User_id, general.General_id, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(3, 0, general.General_id, response.User_id_long);										
				}
			}
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		
		PlayerInfo		= gameObject.GetComponentInChildren<PlayerDetailInfo>();
		generalDetail	= gameObject.GetComponentInChildren<GeneralDetail>();
		// Marking the detail panel as not the player's own. generalDetail must exist among the
		// children, because all lazily created panels are parented to its parent.
		generalDetail.IsSelf = false;
		
	}

	/// <summary>
	/// Write-only trigger: assigning an int id sends the type 0 player query and stores nothing.
	/// </summary>
	public int UserID {
		set { 
			RequestFactory.SendQueryPlayerDetailRequest(0, value, 0, -1L); 
		}
	}
	
	/// <summary>
	/// Same trigger for players identified only by a long id, which is sent in the last argument
	/// with 0 as the int id.
	/// </summary>
	public long UserIDLong {
		set {
			RequestFactory.SendQueryPlayerDetailRequest(0, 0, 0, value);
		}
	}
	
	protected override void _OnDestroy()
	{
		// The shared upgrade general id is reset to 0 before the base teardown.
		GameCache.upgradeGeneralId = 0;
		base._OnDestroy();
	}
	
	public QueryPlayerDetailResponse Response {
		set { 
			response							= value;
			// Needs _OnStart to have run already, since PlayerInfo is found there.
			PlayerInfo.Response					= value;
			labelPlayerName.text				= response.Name;
			
			GeneralList = response.GeneralList;
		}
	}
	
	public void UpdatePlayerGeneral(QueryPlayerGeneralDetailResponse general){
		// Entry data is merged only for a reply about the player shown here. Only fields the reply
		// marks as set and that are non-null are copied into the cached list entry, so a partial
		// reply never wipes data fetched earlier.
		if (general.User_id == response.User_id) {
			
			foreach (QueryPlayerGeneralDetailResponse qpgdr in response.GeneralList) {
				if (qpgdr.GeneralId == general.GeneralId) {
					if (general.__isset.PlayerOrdnanceBag && general.PlayerOrdnanceBag != null) {
						qpgdr.PlayerOrdnanceBag = general.PlayerOrdnanceBag;
					}
					if (general.__isset.equipmentOnBody && general.EquipmentOnBody != null) {
						qpgdr.General.EquipmentOnBody = general.EquipmentOnBody;
					}
					if (general.__isset.general && general.General != null) {
						// From the general section, only the star data is copied; the rest of the
						// cached general stays as it was.
						qpgdr.General.GeneralStar = general.General.GeneralStar;
					}
					// The refreshed entry is pushed to the visible panel only when it is the
					// currently selected general and its tab is active.
					if (qpgdr.GeneralId == currentGeneral.GeneralId) {
						currentGeneral = qpgdr;
						if (playerDetailType == 0) {
							generalDetail.Response	= qpgdr.General;
						} else if(playerDetailType == 1) {
							generalGuaXiang.Response = qpgdr;
						} else if (playerDetailType == 2) {
							generalJunPai.Response = qpgdr.General;
						}
					}	
					break;
				}
			}
		}
		
		// Comparison data is applied whenever the comparison tab is active, whatever the user-id
		// check above decided.
		if (playerDetailType == 3) {
			generalDuiBi.CompareResponse 	= general.PlayerCompareResponse;
			generalDuiBi.CompareResponse2	= general.PlayerCompare2Response;
		} 
	}
	
	protected override void OnSwitch(int index)
	{
		playerDetailType	= index;
		
		// Each branch keeps the general list active, shows only its own panel and hides the
		// others. It then requests that tab's data if the current general lacks it.
		if (index == 1) {
			Utils.SetActive(mGeneralList, true);
			mGeneralList.transform.localPosition = Vector3.zero;	
			if (PlayerInfo != null)	Utils.SetActive(PlayerInfo.gameObject, true);
			if (generalDetail != null) Utils.SetActive(generalDetail.gameObject, false);
			if (generalJunPai != null) Utils.SetActive(generalJunPai.gameObject, false);
			if (generalDuiBi != null) Utils.SetActive(generalDuiBi.gameObject, false);
			
			if (generalGuaXiang == null) {
				Object objPlayerGeneralGuaXiang = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_GUAXIANG);
				GameObject goPlayerGeneralGuaXiang = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, (Object)objPlayerGeneralGuaXiang);
				generalGuaXiang = goPlayerGeneralGuaXiang.GetComponent<GeneralGuaXiang>();
			}
			
			Utils.SetActive(generalGuaXiang.gameObject, true);
				
			generalGuaXiang.Response	= currentGeneral;
			
			if (currentGeneral != null && currentGeneral.PlayerOrdnanceBag == null) {
				if (response.User_id != 0) {
					RequestFactory.SendQueryPlayerDetailRequest(2, response.User_id, currentGeneral.General.General_id, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(2, 0, currentGeneral.General.General_id, response.User_id_long);										
				}
			}
		}
		else if (index == 0) {
			Utils.SetActive(mGeneralList, true);
			mGeneralList.transform.localPosition = Vector3.zero;	
			if (PlayerInfo != null)	Utils.SetActive(PlayerInfo.gameObject, true);
			if (generalDetail != null) {
				Utils.SetActive(generalDetail.gameObject, true);
				if (generalGuaXiang != null) Utils.SetActive(generalGuaXiang.gameObject, false);
				if (generalJunPai != null) Utils.SetActive(generalJunPai.gameObject, false);
				if (generalDuiBi != null) Utils.SetActive(generalDuiBi.gameObject, false);
				
				generalDetail.Response = (currentGeneral == null) ? null : currentGeneral.General;
				
				if (currentGeneral != null && currentGeneral.General.EquipmentOnBody == null) {
					if (response.User_id != 0) {
						RequestFactory.SendQueryPlayerDetailRequest(1, response.User_id, currentGeneral.General.General_id, -1L);
					} else {
						RequestFactory.SendQueryPlayerDetailRequest(1, 0, currentGeneral.General.General_id, response.User_id_long);										
					}
				}
			}
		} 
		else if (index == 2) {
			Utils.SetActive(mGeneralList, true);
			mGeneralList.transform.localPosition = Vector3.zero;	
			if (PlayerInfo != null)	Utils.SetActive(PlayerInfo.gameObject, true);
			
			if (generalDetail != null) Utils.SetActive(generalDetail.gameObject, false);
			if (generalGuaXiang != null) Utils.SetActive(generalGuaXiang.gameObject, false);
			if (generalDuiBi != null) Utils.SetActive(generalDuiBi.gameObject, false);
			
			if (generalJunPai == null) {
				Object objPlayerGeneralJunPai = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_JUNPAI);
				GameObject goPlayerGeneralJunPai = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, (Object)objPlayerGeneralJunPai);
				generalJunPai = goPlayerGeneralJunPai.GetComponent<GeneralJunPai>();
			}
			
			Utils.SetActive(generalJunPai.gameObject, true);
			
			generalJunPai.Response = (currentGeneral == null) ? null : currentGeneral.General;
			
			if (currentGeneral != null && currentGeneral.General.GeneralStar == null) {
				if (response.User_id != 0) {
					RequestFactory.SendQueryPlayerDetailRequest(3, response.User_id, currentGeneral.General.General_id, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(3, 0, currentGeneral.General.General_id, response.User_id_long);										
				}
			}
		}  else {
			Utils.SetActive(mGeneralList, true);
			// On the comparison tab, the general list stays active but is moved to x = 4000, and
			// the player info panel is hidden.
			mGeneralList.transform.localPosition = new Vector3(4000, 0, 0);	
			if (PlayerInfo != null)	Utils.SetActive(PlayerInfo.gameObject, false);
			
			if (generalDetail != null) Utils.SetActive(generalDetail.gameObject, false);
			if (generalGuaXiang != null) Utils.SetActive(generalGuaXiang.gameObject, false);
			if (generalJunPai != null) Utils.SetActive(generalJunPai.gameObject, false);
			
			if (generalDuiBi == null) {
				Object objPlayerGeneralDuiBi = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_DUIBI);
				GameObject goPlayerGeneralDuiBi = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, (Object)objPlayerGeneralDuiBi);
				generalDuiBi = goPlayerGeneralDuiBi.GetComponent<GeneralDuiBi>();
				// Target ids are set only when the comparison panel is first created; later tab
				// switches reuse them.
				generalDuiBi.TargetPlayerId	= response.User_id;
				generalDuiBi.TargetPlayerIdLong = response.User_id_long;
			}
			Utils.SetActive(generalDuiBi.gameObject, true);
			
			generalDuiBi.CompareResponse = (currentGeneral == null) ? null : currentGeneral.PlayerCompareResponse;
			
				
			if (generalDuiBi.CompareResponse == null) {
				if (response.User_id != 0) {
					// With an int user id, the comparison query always sends general id 0. With
					// only a long id, it sends the current general's id, or 0 if none is picked.
					RequestFactory.SendQueryPlayerDetailRequest(4, response.User_id, 0, -1L);
				} else {
					RequestFactory.SendQueryPlayerDetailRequest(4, 0, (currentGeneral == null) ? 0 : currentGeneral.General.General_id, response.User_id_long);										
				}
			}
		}
	}
	
	private List<QueryPlayerGeneralDetailResponse> GeneralList {
		set {
			bool isFirst = true;
			foreach (QueryPlayerGeneralDetailResponse respose in value) {
				// The list-item prefab key is offset by the general's type, so each type gets its
				// own item layout. Type 2 uses key GENERAL_LIST_ITEM_TRAIT1 + 2.
				Object objGeneralListItem	= PrefabComponentManager.instance.
				GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + respose.General.General_type); 
				GameObject goGeneralListItem	= Utils.getInst (grid.gameObject, objGeneralListItem);
				GeneralListItemViewScript script	=  goGeneralListItem.GetComponent<GeneralListItemViewScript>();
				script.SkipDragSelf					= true;
				script.Response						= respose.General;
				script.EventReceiver				= gameObject;
				// The item reports its selection by calling this method name on the viewer's
				// object, which reaches OnActivateGeneral.
				script.FunctionName					= "OnActivateGeneral";
				UICheckbox checkbox	 				= goGeneralListItem.GetComponentInChildren<UICheckbox>();
				checkbox.eventReceiver				= goGeneralListItem;
				// Only the first general starts checked. With every checkbox rooted on the viewer,
				// they form one radio group.
				checkbox.isChecked					= isFirst;
				isFirst								= false;
				checkbox.radioButtonRoot			= gameObject.transform;
			}
			
			// The grid is laid out once, after all items have been added.
			grid.Reposition();
		}
	}
	
}
