/*
 * A single skill-group page that shows one point per skill in its response. Its activated flag
 * turns true only when every point is activated, and that then prompts the viewer's checkActive.
 * Releasing a press compares the panel's x with its value at press time to report a drag
 * direction.
 */
using UnityEngine;
using com.think.messages;

public class UniqueSkillPage :MonoBehaviour{

	
	public UniqueSkillPoint[] points ;
	public UniqueSkillGroupViewScript Viewer{get;set;}
	public int PageIndex{get;set;}
	private bool actived = false;
	
	public bool IsActived{
		get{
			return this.actived;
		}
		set{
			this.actived = value;
			if(this.actived){
				Viewer.checkActive();
			}
		}
	}
	
	public UITexture textureBackground;
	private UniqueSkillGroupResponse response = null;
	public UniqueSkillGroupResponse Response
	{
		get{return response;}
		set{
			this.response = value;
			this.Init();
		}
	}
	
	private float cachedPanelX = 0;
	
	private void Init()
	{		
		// Points beyond SkillList.Count are left as they are, so points must hold at least as many
		// entries as the list.
		if(response.__isset.skillList)
			{
				Utils.SetActive(textureBackground.gameObject,true);
				for(int i=0,iEnd=response.SkillList.Count;i<iEnd;i++){
				Utils.SetActive(points[i].gameObject,true);
				points[i].Page = this;
				points[i].Response = response.SkillList[i];
				}
		}
	}
	
	
	
	public void checkActive(){
		foreach(UniqueSkillPoint point in points)
		{
			if(!point.isActived)
			{
				this.IsActived = false;
				return;
			}
		}
		this.IsActived = true;
	}
		
	public void setActived(bool actived_){
		actived = actived_;
	}

	/// <summary>
	/// drag handle
	/// </summary>
	/// <param name="isPress">If set to <c>true</c> is press.</param>
	private void OnPress(bool isPress){
		if(isPress){
			cachedPanelX = Viewer.panel.transform.localPosition.x;
		}else if(!isPress){
			float currentPanelX = Viewer.panel.transform.localPosition.x;
			// A leftward panel move means forward, a rightward move means back, and no movement
			// does nothing.
			if(cachedPanelX > currentPanelX){
				Viewer.endDrag(PageIndex,true);
			}else if(cachedPanelX < currentPanelX)
			{
				Viewer.endDrag(PageIndex,false);
			}
		}
	}
	
}
