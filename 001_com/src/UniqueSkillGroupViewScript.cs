/*
 * Shows skill groups as horizontally scrolled pages inside a clipped panel, with one indicator
 * sprite per page and a label that follows the player's adam_war value. Setting Response builds
 * pages for groups that carry a skill list. Setting Page adds or refreshes one group, and setting
 * Point updates one skill within a loaded page. Dragging a page calls endDrag, which springs the
 * panel to the neighbour and requests that group if it has no skill list loaded yet.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.messages;
using System;
using com.think.data.prefab;
public class UniqueSkillGroupViewScript : SceneViewer,PlayerPropertyUpdater{
	
	private List<UniqueSkillPage> pages;
	
	public UILabel labelViewTips;
	public UILabel labelAdamwar;
	public UISprite[] spritePageIndexes;
	private TipScript tsAdamwar;
	private int currentPageIndex = 0;
	/// <summary>
	/// Highest Skill_group_id seen with a skill list; pages below it start activated and indicators
	/// up to it are shown.
	/// </summary>
	private int lastIndex = -1;
	
	public UIPanel panel;
	public UIGrid grid;
	
	private UniqueSkillListResponse response = null;
	
	public UniqueSkillListResponse Response
	{
		set{
			this.response = value;
			this.Init();
		}
	}
	
	/// <summary>
	/// initial
	/// </summary>
    protected override void _OnStart()
	{
		base._OnStart();
		PlayerManager.instance.Regist(Property.adam_war,this,true);
		RequestFactory.SendUniqueSkillRequest(0,255);
	}
	
	/// <summary>
	/// Refreshes the page with the same group id, or instantiates prefab component 8000 + id as a
	/// new page. checkActive runs 5 s after a page is added. Pages are re-sorted by object name
	/// afterwards.
	/// </summary>
	public UniqueSkillGroupResponse Page { 
		set{
			UniqueSkillGroupResponse response = value;
			bool isExisted = false;
			foreach(UniqueSkillPage page in pages)
			{
				if(page.Response.Skill_group_id == response.Skill_group_id){
					Utils.SetActive(page.gameObject,true);
					page.Response = response;
					activePageIndex(response.Skill_group_id);
					isExisted = true;
					break;
				}
			}
			if(!isExisted){
				GameObject inst = Utils.getInst(grid.gameObject,PrefabComponentManager.instance.GetPrefabComponent(8000+response.Skill_group_id));
				inst.name = "page - "+response.Skill_group_id;
				UniqueSkillPage page = inst.GetComponent<UniqueSkillPage>();
				page = inst.GetComponent<UniqueSkillPage>();
				page.Viewer = this;
				page.PageIndex = response.Skill_group_id;
				page.Response = response;
				pages.Add(page);
				grid.Reposition();
				Utils.SetActive(spritePageIndexes[response.Skill_group_id].gameObject,true);
				updatePageIndex(response.Skill_group_id,false);
				
				Invoke("checkActive",5);
			}
			if(response.Skill_group_id > lastIndex)
				lastIndex = response.Skill_group_id;
			pages.Sort(SortByName);
		}
	}
	
	/// <summary>
	/// Compares the "page - id" object names as strings, so pages sort by id only while ids have a
	/// single digit.
	/// </summary>
	public static  int SortByName(UniqueSkillPage a, UniqueSkillPage b) {
        return string.Compare(a.name,b.name);
    }
	/// <summary>
	/// Replaces the response of the matching point in the matching page; an unmatched group or
	/// skill is ignored.
	/// </summary>
	public UniqueSkillResponse Point {
		set{
			UniqueSkillResponse response = value;
			foreach(UniqueSkillPage page in pages)
			{
				if(page.Response.Skill_group_id == response.Skill_group_id)
				{
					foreach(UniqueSkillPoint point in page.points)
					{
						if(point.Response.Skill_id == response.Skill_id){
							point.Response = response;
							break;
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// on destroy
	/// </summary>
	protected override void _OnDestroy()
	{
		PlayerManager.instance.Unregist(Property.adam_war,this);
		base._OnDestroy();
	}
	
	/// <summary>
	/// init
	/// </summary>
	private void Init(){
		this.labelViewTips.text = response.UniqueSkillIntro;


		foreach(UniqueSkillGroupResponse group in response.UniqueSkillGroupList){
			if(group.__isset.skillList && group.Skill_group_id>lastIndex )
				lastIndex = group.Skill_group_id;
		}

		int index = 0;
		this.pages = new List<UniqueSkillPage>();
		currentPageIndex = -1;
		// index counts every group, including those skipped for having no skill list, so PageIndex
		// is the group's position in the response list.
		foreach(UniqueSkillGroupResponse group in response.UniqueSkillGroupList){ 
			if(group.__isset.skillList){
				GameObject inst = Utils.getInst(grid.gameObject,PrefabComponentManager.instance.GetPrefabComponent(8000+group.Skill_group_id));
				inst.name = "page - "+group.Skill_group_id;
				UniqueSkillPage page = inst.GetComponent<UniqueSkillPage>();
				page = inst.GetComponent<UniqueSkillPage>();
				page.Viewer = this;
				page.PageIndex = index;
				page.Response = group;

				// setActived sets the flag without calling back into checkActive.
				if(index < lastIndex)
					page.setActived(true);

				pages.Add(page);
				currentPageIndex = index;
			}
			index++;
		}

		//运功使用的指针，有几个显示几个
		Utils.SetActive(spritePageIndexes[0].gameObject,true);
		for(int i=0,iEnd=response.UniqueSkillGroupList.Count;i<iEnd;i++){
			Utils.SetActive(spritePageIndexes[i].gameObject,i <= lastIndex);
		}

		grid.Reposition();
		pages.Sort(SortByName);
		updatePageIndex(lastIndex,false);
	}
	
	private void activePageIndex(int skillGroupId){
		for(int i=0,iEnd=pages.Count;i<iEnd;i++){
			if(pages[i].Response.Skill_group_id <= skillGroupId){
				Utils.SetActive(spritePageIndexes[i].gameObject,true);
			}
		}
	}
	
	/// <summary>
	/// update page index
	/// </summary>
	/// <param name="pageIndex">Page index.</param>
	public void updatePageIndex(int pageIndex ,bool tween)
	{
		// The indicator at pageIndex is drawn yellow at 40×40, and all others white at 24×24.
		Color white = Color_.GetColor(255,255,255);
		Color yellow = Color_.GetColor(255,198,0);
		
		Vector3 defaultleScale = new Vector3(24f,24f,1f);
		Vector3 enfoucedScale = new Vector3(40f,40f,1f);
		this.currentPageIndex = pageIndex;
		for(int i = 0,iEnd = spritePageIndexes.Length; i<iEnd;i++){
			if( i== pageIndex){
				setPageIndex(spritePageIndexes[i],yellow,enfoucedScale,tween);
			}else{
				setPageIndex(spritePageIndexes[i],white,defaultleScale,tween);
			}
		}
	}
	
	private void setPageIndex(UISprite sprite ,Color color ,Vector3 scale ,bool tween){
	
		if(!tween){
			sprite.color = color;
			sprite.transform.localScale=scale;
		}else{
			// The scale tween's finish sends EndTweenThenDestroy to the sprite's object, to which
			// a DestroyTween is also added here.
			sprite.gameObject.AddComponent<DestroyTween>();
			
			TweenColor tc = sprite.gameObject.AddComponent<TweenColor>();
			tc.from = sprite.color;
			tc.to = color;
			tc.duration =.4f;
			
			TweenScale ts = sprite.gameObject.AddComponent<TweenScale>();
			ts.from = sprite.transform.localScale;
			ts.to = scale;
			ts.duration =.4f;
			
			ts.eventReceiver= sprite.gameObject;
			ts.callWhenFinished = "EndTweenThenDestroy";
		}
	}
	
	/// <summary>
	/// switchs the page.
	/// </summary>
	/// <param name="pageIndex">Page index.</param>
	private void switchPage(int pageIndex ,bool endDrag ,bool isSend){
		// A direct jump moves the panel left by 930 per page and shifts the clip centre right by
		// the same amount, so the clip stays on the visible area. Example: page 2 gives x -1860
		// and clip x 1980.
		if(!endDrag){
			Vector4 clipRange = panel.clipRange;
			Vector3 pos = panel.transform.localPosition;

			pos.x = -pageIndex * 930;
			panel.transform.localPosition = pos;
			clipRange.x = 120+pageIndex * 930;
			panel.clipRange = clipRange;
		}else{

			// After a drag, the target is the list position of the page whose group id equals
			// pageIndex, falling back to 0; the panel then springs there.
			int gotoPageIndex = 0;
			for(int i=0;i<pages.Count;i++){
				if(pages[i].Response.Skill_group_id == pageIndex)
					gotoPageIndex = i;
			}
			Vector3 pos = panel.transform.localPosition;
			pos.x = -gotoPageIndex * 930;
			SpringPanel.Begin(panel.gameObject,pos,15);
		}
		
		// When isSend is true, a group without a loaded skill list is requested; otherwise only
		// the indicator is highlighted.
		if(currentPageIndex != pageIndex)
			{

				bool isExisted = false;
				foreach(UniqueSkillPage page in pages){
					if(page.PageIndex == pageIndex && page.Response != null && page.Response.__isset.skillList){
						isExisted = true;
						break;
					}
				}
			if(isSend){
				if(!isExisted){
						RequestFactory.SendUniqueSkillRequest(0,(byte)pageIndex);
				
				}else{
					updatePageIndex(pageIndex,true);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Every inactive page overwrites both values, so min ends as the list position of the last
	/// inactive page and minId as its group id. The panel jumps there and its indicator is
	/// highlighted.
	/// </summary>
	public void checkActive(){
		int min = -1;
		int minId=0;
		for(int i=0,iEnd=pages.Count;i<iEnd;i++)
		{
			UniqueSkillPage page = pages[i];
			if(!page.IsActived){
				if(min < i)min = i;
				minId = page.Response.Skill_group_id;
			}
		}
		if(min != -1)
		{
			switchPage(min,false,false);
			updatePageIndex(minId,true);
		}
	}
	
	public void endDrag(int pageIndex,bool forward)
	{
		// Forward means the next page; only targets 0 to 7 are accepted.
		int index = pageIndex + (forward?1:-1);
		if(index >= 0 && index <= 7)
		switchPage(index,true,true);
	}

	/// <summary>
	/// update player property
	/// </summary>
	/// <param name="p">P.</param>
	/// <param name="value">Value.</param>
	public void UpdatePlayerProperty (Property p, System.Object value)
	{
		if(p == Property.adam_war)
			labelAdamwar.text =Convert.ToString(value);
	}

	internal void OnViewTips ()
	{
		labelAdamwar.GetComponent<TickShineLabelElement>().OnShine();
	}

}
