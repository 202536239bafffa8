/*
 * Shows an update prompt from mUpadateGame, which must be assigned before Init, or Init does
 * nothing. The update button runs UpadateGameNow and destroys the parent object. For a mandatory
 * update the cancel button is labelled to exit and quits the application; otherwise it is labelled
 * for later and runs UpdateGameNext.
 */
using UnityEngine;

public class UpadateGameScript : MonoBehaviour {
	
	public UpadateGame mUpadateGame;
	
	public UILabel mlblTitle;
	
	public UILabel mlblContent;
	
	
	public GameObject mBtnCancle;
	
	public GameObject mBtnUpdate;
	
	public void Init(){
		if(mUpadateGame==null)return ;
		mlblTitle.text="更新至"+mUpadateGame.Version;
		
		mlblContent.text=mUpadateGame.ImportTip;
		
		UIEventListener.Get(mBtnUpdate).onClick=GotoUpdateGame;
		
		if(mUpadateGame.IsMust){
			mBtnCancle.GetComponentInChildren<UILabel>().text="退出";
			UIEventListener.Get(mBtnCancle).onClick=Exit;
		}
		else{
			mBtnCancle.GetComponentInChildren<UILabel>().text="下一次";
			UIEventListener.Get(mBtnCancle).onClick=Back;
		}
		
	}
	
	private void GotoUpdateGame(GameObject go){
		
		if(mUpadateGame.UpadateGameNow!=null)
			mUpadateGame.UpadateGameNow();
		
		Destroy(transform.parent.gameObject);
	}
	
	private void Back (GameObject go){
		
		// Destroy is deferred to the end of the frame, so the callback below still runs.
		Destroy(transform.parent.gameObject);
		
		if(mUpadateGame.UpdateGameNext!=null)
			mUpadateGame.UpdateGameNext();
	}
	
	private void Exit (GameObject go){
		
		Application.Quit();
		
	}
}
