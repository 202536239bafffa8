/*
 * Lists the roles from a server list response in a grid as radio-grouped items and remembers which
 * one is selected. It starts the game with that role. Items are spawned in Init, then the grid is
 * shifted horizontally by the role count.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

public class PlayerListView : SceneViewer {
	public GameObject prefabPlayerListItem;

	public UIGrid grid;
	
	public GameObject parentArrows;
	
	private ServerRole currentPlayer;
	
	private ServerListResponse response;

	private List<PlayerListItem> items 	= new List<PlayerListItem>();

	public ServerListResponse Response {
		get { return response; }
		set { 
			response = value; 
			Init();
		}
	}
	
	private void Init() {
		for (int i = 0, len = response.RoleList.Count; i < len; i++) {
			var obj 			= Utils.getInst(grid.gameObject, (Object)prefabPlayerListItem);
			var script 			= obj.GetComponent<PlayerListItem>();
			// Each item gets this view as its parent, so its checkbox can report the selected role
			// through selectPlayer.
			script.ParentView 	= this;
			script.Response		= response.RoleList[i];
			items.Add(script);
			var checkbox		= obj.GetComponent<UICheckbox>();
			// Rooting every checkbox on the grid makes the items one radio group, so only one role
			// is checked at a time.
			checkbox.radioButtonRoot	= grid.transform;
		}
		grid.Reposition();
		
		// More than four roles shift the grid left by one and a half cells and show the arrows.
		// With cellWidth 200, one to three roles give x = 0, -100 and -200. Exactly four or zero
		// roles match no case, so the position is left as it was.
		if (response.RoleList.Count > 4) {
			setGridTransform(-grid.cellWidth*3/2);
			Utils.SetActive(parentArrows, true);
		} else {
			switch (response.RoleList.Count) {
			case 1:
				setGridTransform(0f);
				break;
			case 2:
				setGridTransform(-grid.cellWidth/2);
				break;
			case 3:
				setGridTransform(-grid.cellWidth);
				break;
			} 
		}	
		}
		
		private void setGridTransform(float x) {
			Vector3 pos = grid.transform.localPosition;
			pos.x = x;
			grid.transform.localPosition = pos;
		}
		
		public void selectPlayer(ServerRole player) {
			currentPlayer = player;
		}
		
		private void OnBeginGame() 
		{
			// Nothing is sent until a role has been checked. The request is type 4 with the cached
			// server id and the chosen role's UserId.
			if (currentPlayer != null) {	
			RequestFactory.sendServerRequest(4,
											GameCache.server_id,
			                               null,
			                               0,
			                               0,
			                               currentPlayer.UserId
			                               );
					}
		}
}
