/*
 * Final-stage result page that stores itself in the static Instance while alive, so Exit is true
 * only between awake and destroy. On start it takes CrossServerWar2ViewScript.weedOutResponse and
 * assigns it to Response, whose setter copies the first three fight logs into mCSResultItems. Both
 * ListFightLog and mCSResultItems need at least three entries.
 */
using UnityEngine;
using com.think.messages;
using com.think.io;


//最终角逐页面
public class CrossServerWar6ViewScript : SceneViewer {
	
	public static CrossServerWar6ViewScript Instance;
	
	public CSResultItem[] mCSResultItems;

	public GameObject mBtnBack;
	
	
	public static bool Exit{get{return Instance!=null;}}
	
	private NewCrossServerKingsFightWeedOutResultResponse response;
	public NewCrossServerKingsFightWeedOutResultResponse Response {
		get {
			return response;
		}
		set {
			response = value;
			Init();
		}
	}
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		Instance=this;
	}
	
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		Response=CrossServerWar2ViewScript.weedOutResponse;
	}
	
	
	private void Init(){
		
		UIEventListener.Get(mBtnBack).onClick =OnClickEixt;
		
		for(int i=0;i<3;i++){
			mCSResultItems[i].Response=response.ListFightLog[i];
		}
		
	}
	
	
	private void  OnClickEixt(GameObject go){
		
		OnBack();
	}
	
	
	protected override void _OnDestroy ()
	{
		base._OnDestroy ();
		Instance=null;
	}
	
	
	
}
