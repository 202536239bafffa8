/*
 * Shows a cross-server ranking list and a fight-log list in two scrolling grids. Two tab buttons
 * switch which grid is visible. Assigning either ScoreResponse or LogResponse runs Init, which
 * rebuilds both grids from scoreResponse alone (its PlayerRankList and LogList), so scoreResponse
 * must be non-null whenever either setter runs. The index field records the selected tab, and the
 * tab handlers swap the sprite names "10099" and "10098" on mSprSelectBg to move the highlight.
 */
using UnityEngine;
using com.think.io;
using com.think.data.cache.player;
using com.think.messages;

public class CrossServerWar4ViewScript : SceneViewer {
	
	public UIGrid mGriScoreList;
	
	public UIGrid mGriResultList;
	
	public GameObject mBtnBack;
	
	public GameObject mBtnScoreView;
	
	public GameObject mBtnRecordView;
	
	public GameObject mPreKuaFuPlayerGrade;
	
	public GameObject mPreKuaFuPlayerResult;
	
	public UISprite[] mSprSelectBg;
	
	public UIDraggablePanel mDragScoreList;
	
	public UIDraggablePanel mDragResultList;
	
	public GameObject mLbl;
	
	public GameObject mLblTip;
	
	
	
	public UILabel[] mSelfInfo;
	
	/// <summary>
	/// Selected tab, with 0 for the score list and 1 for the fight records. It indexes
	/// mSprSelectBg, so that array needs at least two entries.
	/// </summary>
	private int index ;
	
	private NewCrossScoreRankResponse scoreResponse;
	
	public NewCrossScoreRankResponse ScoreResponse {
		get {
			return scoreResponse;
		}
		set {
			scoreResponse = value;
			Init();
			
		}
	}
	
	private NewCrossPlayerFightLogResponse logResponse;
	
	
	public NewCrossPlayerFightLogResponse LogResponse {
		get {
			return logResponse;
		}
		set {
			logResponse = value;
			Init();
		}
	}
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		
		index = 0;
		
		mSprSelectBg[index].spriteName="10099";
		
		UIEventListener.Get(mBtnBack).onClick = OnClickEixt;
		
		UIEventListener.Get(mBtnRecordView).onClick = OnClickShowRecordView;
		
		UIEventListener.Get(mBtnScoreView).onClick = OnClickShowScoreView;
		
	}
	
	
	/// <summary>
	/// Clears both grids and instantiates a fresh item per entry, so a second assignment
	/// replaces the rows rather than appending them.
	/// </summary>
	private void Init(){
		
		ClearGrid(mGriScoreList);
		
		ClearGrid(mGriResultList);
		
		System.Collections.Generic.List<NewCrossWeedOutScoreRankPlayerResponse> list=scoreResponse.PlayerRankList;
		for(int i=0;i<list.Count;i++){
			
			CSkuaFuPlayerGradeItem mItem=Utils.getInst(mGriScoreList.gameObject,mPreKuaFuPlayerGrade).GetComponent<CSkuaFuPlayerGradeItem>();
			
			mItem.Response=list[i];
			
			// Only positions 0 to 15 get isSixteen: with 20 entries, indices 0..15 are flagged and
			// 16..19 are not.
			if(i<16){
				mItem.isSixteen=true;
				SetSelfColor(Color.green);
			}
			
			// The player's own row fills mSelfInfo[0..3] with ranking, name, score and WheelNum.
			// If the player is not in the list, those labels keep their previous text.
			long userId=System.Convert.ToInt64(PlayerManager.instance.GetProperty(Property.user_long_id));
			
			if(list[i].User_id ==userId){
				
				mSelfInfo[0].text=list[i].Ranking.ToString();
				
				mSelfInfo[1].text=list[i].UserName.ToString();
				
				mSelfInfo[2].text=list[i].Score.ToString();
				
				mSelfInfo[3].text=list[i].WheelNum.ToString();
				
				
			}
			
		}
		
		// Reposition lays out the newly added children, and ResetPosition scrolls the panel back
		// to its start.
		mGriScoreList.Reposition();
		
		mDragScoreList.ResetPosition();
		
		
		System.Collections.Generic.List<NewCrossPlayerFightLogResponse> logList =scoreResponse.LogList;
		
		
		logList.ForEach(o=>{
			CSKuaFuPlayerResultItem mItem=Utils.getInst(mGriResultList.gameObject,mPreKuaFuPlayerResult).GetComponent<CSKuaFuPlayerResultItem>();
			
			mItem.Response=o;
			
		});
		
		
		mGriResultList.Reposition();
		
		mDragResultList.ResetPosition();
		
		// The record panel is built while active and then hidden, so after a rebuild the score
		// view is the one that shows.
		mDragResultList.gameObject.SetActive(false);
		
		
	}
	
	
	
	private void  OnClickEixt(GameObject go){
		
		// Re-activates the viewer registered as 60612, if it is loaded, before closing this one.
		SceneViewer sv=SceneManager.Instance.getSceneViewer(60612);
		
		if(sv!=null) Utils.SetActive(sv.gameObject, true);
		
		OnBack();
	}
	
	
	private void OnClickShowScoreView(GameObject go){
		
		// Clicking the tab that is already selected does nothing.
		if(index==0) return ;
		
		mSprSelectBg[index].spriteName="10098";
		
		index=0;
		
		mSprSelectBg[index].spriteName="10099";
		
		mGriScoreList.transform.parent.gameObject.SetActive(true);
		
		mGriResultList.transform.parent.gameObject.SetActive(false);
		
		mLbl.SetActive(true);
		
		mLblTip.SetActive(true);
		
		
		
	}
	
	private void OnClickShowRecordView(GameObject go){
		
		if(index==1) return ;
		
		mSprSelectBg[index].spriteName="10098";
		
		index=1;
		
		mSprSelectBg[index].spriteName="10099";
		
		
		mGriScoreList.transform.parent.gameObject.SetActive(false);
		
		mGriResultList.transform.parent.gameObject.SetActive(true);
		
		mLbl.SetActive(false);
		
		mLblTip.SetActive(false);
		
		
		
	}
	
	
	/// <summary>
	/// Detaches and destroys every item under the grid.
	/// </summary>
	private void ClearGrid(UIGrid grid){
		// Children are copied out first because reparenting them while enumerating grid.transform
		// would change the collection being walked. Each child is detached before Destroy, whose
		// removal is deferred to the end of the frame, so the Reposition in Init does not lay out
		// old items alongside new ones.
		System.Collections.Generic.List<Transform> children=new System.Collections.Generic.List<Transform>();
		foreach(Transform child in grid.transform) children.Add(child);
		foreach(Transform child in children){
			child.parent=null;
			Destroy(child.gameObject);
		}
	}
	
	private void SetSelfColor(Color color){
		for(int i=0;i<mSelfInfo.Length;i++){
			
			mSelfInfo[i].color=color;
			
		}
		
	}
	
}
