/*
 * Shows one fight-log line; activating it hides the parent's log panel, stores its fight id in
 * GameCache and requests that fight.
 */
using UnityEngine;
using com.think.messages;

public class Pve3FightLogItem : MonoBehaviour
{

	public UILabel labelLog;
	
	private int fightId;

	public Pve3FightView ParentView {get;set;}

	public void init (string log, int fightId)
	{
		this.fightId = fightId;
		this.labelLog.text = log;
	}

	void OnActive ()
	{
		this.ParentView.gameObject.SendMessage ("hideFightLogPanel",SendMessageOptions.DontRequireReceiver);
		GameCache.bloodBattleFightLogId = this.fightId;
		RequestFactory.sendInquiresFightRequest (this.fightId, 0);
	}
}
