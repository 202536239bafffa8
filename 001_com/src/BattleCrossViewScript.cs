/*
 * Holds the cross-server view's widget references. Assigning Response only stores it, because Init
 * and OnClick are empty. OnBack is redeclared with new and simply forwards to the base.
 */
using UnityEngine;
using com.think.messages;

public class BattleCrossViewScript : SceneViewer {
	public UILabel[] ballPlayersName;
	public UITexture[] ballPlayersTexture;
	public GameObject[] ballPlayers;
	public UIButtonEventScript[] btnSupport;
	public UILabel[] labelBtnSupport;
	public GameObject btnBack;
	public UIButtonEventScript btnJoin;
	public UILabel labelBtnJoin;

	private NewCrossServerKingsFightResponse response;
	public NewCrossServerKingsFightResponse Response {
		get {
			return response;
		}
		set {
			response=value;
			Init();
		}
	}

	private void Init()
	{
	}

	private void OnClick(int keyEvent)
	{
	}

	public new void OnBack()
	{
		base.OnBack();
	}
}
