/*
 * Shows one VIP level's detail page: reward items in a grid, function and reward headings, a
 * collapsible function list and a claim button. Setting Vip runs Init, which builds the page and
 * then applies the player's vip_quest_id through Vip_Quset_Id to enable or disable claiming and
 * mark past rewards as claimed. Unfolding turns the function label into a vertically draggable
 * clipped panel, and folding undoes that and returns the label to its saved panel. Releases that
 * moved the viewer panel are reported to endDrag as a page swipe.
 */
using UnityEngine;
using System.Text;
using com.think.data.cache.task;
using com.think.data.cache.player;

public class VipFunctionDetailInfoScript : MonoBehaviour{
	
	public VipViewScript Viewer { get; set;}

	public byte Vip_Page_Index { get; set; }
	
	/// <summary>
	/// The &amp; in both titles is replaced with the VIP name in Init.
	/// </summary>
	private string Vip_Function_Title = "[ffffff]&[-]功能介绍";
	private string Vip_Reward_Title = "[ffffff]&[-]回馈大礼";
	private string VipLevel = "&";
	
	
	public UIButtonEventScript buttonAccept;
	public UIButtonEventScript buttonUnfold;
	public UILabel labelUnfoldName;
	
	public UIGrid grid;
	public GameObject prfabes_item;
	
	public UILabel labelFunctionTitle;
	public UILabel labelRewardTitle;
	public UILabel labelVipFunctionDetail;
	public UISprite spriteBack;
	
	public GameObject objFunction;
	
	private bool isUnfold;
	
	private com.think.scene.VIP.Vip vip;
	
	public com.think.scene.VIP.Vip Vip {
		get {
			return vip;
		}
		set {
			vip = value;
			Init();
		}
	}
	private readonly Vector4 clipRange = new Vector4(245,-20,540,450);
	public GameObject oblVipDetail;
	
	private Vector3 locallPossition;
	
	private UIPanel savePanel;

	private int player_vip_level;
	
	private bool isCurrentVip;

	public bool IsCurrentVip {
		get{
			return isCurrentVip;
		}
		set {
			isCurrentVip = value;
			// The claim button is highlighted only while this page is current and its reward can
			// be claimed.
			if(isCurrentVip && IsCanAeecpt)
				SceneManager.Instance.createHighLight(vip.VipId,buttonAccept.transform,1,0,0);
			else
				SceneManager.Instance.closeHightLight(vip.VipId);
			
		}
	}

	public bool IsCanAeecpt {get;set;}
	
	private void Init() {
		
		if(vip.VipItems != null) {
			foreach(com.think.scene.VIP.VipItem item in vip.VipItems) {
				GameObject instObj = Utils.getInst(grid.gameObject,prfabes_item);
				VipItemScript script = instObj.GetComponent<VipItemScript>();
				script.Item = item;
			}
			grid.Reposition();
		}
		
		string vipName = vip.VipName;
		
		labelFunctionTitle.text = Utils.replace(Vip_Function_Title,VipLevel,vipName);
		labelRewardTitle.text = Utils.replace(Vip_Reward_Title,VipLevel,vipName);
		
		// The position and the original panel are saved here so that folding can put oblVipDetail
		// and the label back.
		locallPossition = oblVipDetail.transform.localPosition;
		
		savePanel = labelVipFunctionDetail.panel;
		
		SetVipFunctionDetail();
		// VipLevel 1 maps to page 0; level 0 would wrap to 255 in the byte cast.
		Vip_Page_Index = (byte)(vip.VipLevel - 1);

		int quest_id = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vip_quest_id));
		// player_vip_level must be set before the Vip_Quset_Id assignment, because that setter
		// reads it.
		player_vip_level = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
		
		Vip_Quset_Id = quest_id; 
	}
	
	public int Vip_Quset_Id {
		set {
			int quest_id = value;
			if(vip.VipId == quest_id)
			{
				IsCanAeecpt = true;
				buttonAccept.setState(true);
				buttonAccept.setEnable(true);
			}
				
			else
			{
				IsCanAeecpt = false;
				buttonAccept.setState(false);
				buttonAccept.setEnable(false);
				SceneManager.Instance.closeHightLight(vip.VipId);
			}
				
			
			// Example: with quest id 5, pages whose VipId is below 5 are labelled claimed and only
			// VipId 5 can claim. With quest id 0, every level up to the player's VIP level is
			// labelled claimed.
			if((quest_id == 0 && vip.VipLevel <= player_vip_level) || (quest_id != 0 && vip.VipId < quest_id))
			{
				
				buttonAccept.GetComponentInChildren<UILabel>().text = "奖励已领";
			}
				
		}
	}
	
	
	
	private void OnUnfold() {
				
		isUnfold = !isUnfold;
		
		SetVipFunctionDetail();
		
		
			
	}
	
	
	private void SetVipFunctionDetail() {
		
		StringBuilder builder = new StringBuilder();
		
		if(isUnfold) {
			foreach(string fun in vip.VipFunctions) {
				builder.Append(fun);
			}
			
			// The background stretches to height 574 while the label and function block rise to y
			// 200, all over 0.2s. Each tween removes itself through EndTweenScale or
			// EndTweenPosition.
			TweenScale tweenScale = spriteBack.gameObject.AddComponent<TweenScale>();
			Vector3 tempV = spriteBack.transform.localScale;
			
			tweenScale.from = tempV;
			tempV.y = 574;
			tweenScale.to = tempV;
			tweenScale.duration = 0.2f;
			
			tweenScale.eventReceiver = gameObject;
			tweenScale.callWhenFinished = "EndTweenScale";
					
			
			TweenPosition labelTweenPosition = labelVipFunctionDetail.gameObject.AddComponent<TweenPosition>();
			tempV = new Vector3(0,0,-0.5f);
			labelTweenPosition.from = tempV;
			tempV.y = 200;
			labelTweenPosition.to = tempV;
			labelTweenPosition.duration = 0.2f;
			
			labelTweenPosition.eventReceiver = gameObject;
			labelTweenPosition.callWhenFinished = "EndTweenPosition";
			
			
			TweenPosition gridTweenPosition = objFunction.AddComponent<TweenPosition>();
			tempV = Vector3.zero;
			gridTweenPosition.from = tempV;
			tempV.y = 200;
			gridTweenPosition.to = tempV;
			gridTweenPosition.duration = 0.2f;
			
			gridTweenPosition.eventReceiver = gameObject;
			gridTweenPosition.callWhenFinished = "EndTweenPosition";
			
			
			//滑动的问题
			UIPanel panel = oblVipDetail.AddComponent<UIPanel>();
			panel.clipping = UIDrawCall.Clipping.SoftClip;
		
			panel.clipRange = clipRange;
			panel.clipSoftness = new Vector2(1,1);
			
			// A scale of (0,1,0) limits dragging to the vertical axis.
			UIDraggablePanel dp = oblVipDetail.AddComponent<UIDraggablePanel>();
			dp.scale =	new Vector3(0, 1, 0);
			dp.momentumAmount = 5f; 

			UIDragPanelContents dpc = labelVipFunctionDetail.gameObject.GetComponent<UIDragPanelContents>();
			dpc.draggablePanel = dp;
			
			
			// This object's own collider is turned off and a collider is added to the label, so
			// input goes to the label and its UIDragPanelContents.
			GetComponent<BoxCollider>().enabled = false;
			labelVipFunctionDetail.text = builder.ToString();
			NGUITools.AddWidgetCollider(labelVipFunctionDetail.gameObject);

			labelUnfoldName.text = "收起";
			
			labelVipFunctionDetail.panel.RemoveWidget(labelVipFunctionDetail);
			
			panel.AddWidget(labelVipFunctionDetail);
			
			SceneManager.Instance.createHighLight(vip.VipId,buttonUnfold.transform,1,0,0);
			
		} else {
			// Counts lines: a function with n > 1 newlines adds n-1, and any other function adds
			// 1. Text is appended while the total stays below 8; otherwise "......" ends it.
			// Example: newline counts 3, 1 and 5 give totals 2, 3 and 7, so all three show and the
			// unfold button stays hidden, while one more function would reach 8.
			int line = 0;
			string split = "\n";
			
			foreach(string fun in vip.VipFunctions) {

				int tempLine = GetNumByString(fun,split);
				
				if(tempLine > 1) line = line + (tempLine - 1);
				else line = line+1;
				if(line < 8) {
					builder.Append(fun);
				} else {
					builder.Append("......");
					break;
				}
			}
			
			Utils.SetActive(buttonUnfold.gameObject,line > 7);
			
			labelUnfoldName.text = "展开";
			labelVipFunctionDetail.transform.localPosition = new Vector3(0,0,-0.5f);
			spriteBack.transform.localScale = new Vector3(540,360,1);
			objFunction.transform.localPosition = Vector3.zero;
			
			
			// Folding reverses the unfold at once, with no tweens. It resets positions and scale,
			// removes the label collider, the drag components and the added panel, and returns the
			// label to savePanel.
			BoxCollider bc= labelVipFunctionDetail.gameObject.GetComponent<BoxCollider>();
			GameObject.DestroyImmediate(bc);
			labelVipFunctionDetail.text = builder.ToString();
			
			
			
			//滑动的问题
			UIPanel panel = oblVipDetail.GetComponent<UIPanel>();
			
			UIDraggablePanel dp = oblVipDetail.GetComponent<UIDraggablePanel>();
			
			SpringPanel sp = oblVipDetail.GetComponent<SpringPanel>();
			
			if(sp)
				GameObject.DestroyImmediate(sp);
			
			if(dp)
				GameObject.DestroyImmediate(dp);
			
			if(panel) {
				panel.clipRange = clipRange;
				panel.transform.localPosition = locallPossition;
				GameObject.Destroy(panel);
			}
			
			
			GetComponent<BoxCollider>().enabled = true;
			savePanel.AddWidget(labelVipFunctionDetail);
			
			SceneManager.Instance.closeHightLight(vip.VipId);
		}	
		
	}
	
	
	private void EndTweenScale(TweenScale tc) {
		GameObject.DestroyImmediate(tc);
	}
	
	private void EndTweenPosition(TweenPosition tp) {
		GameObject.DestroyImmediate(tp);
	}
	
	/// <summary>
	/// Counts occurrences of target and stops after a match at the very end. Example: "a\nb\n"
	/// gives 2.
	/// </summary>
	private int GetNumByString(string str ,string target) {
		int count = 0;
		int index = str.IndexOf(target);
		
		string temp = str;
		while(index != -1) {
			count++;
			if(index+target.Length < temp.Length) {
				temp = temp.Substring(index+1);
				index = temp.IndexOf(target);
			} else {
				break;
			}
		}
		return count;
	}
	
	private void OnAcceptReward() {
		if(IsCanAeecpt)
		{
			RequestFactory.GetQuestRequest(1,TaskManager.TASK_VIP,vip.VipId);
		}
	}
	
	
	private float cachedPanelX;
	
	private void OnPress(bool isPress) {
		
		if(isPress) {
			
			cachedPanelX = Viewer.panel.transform.localPosition.x;
			
		} else if(!isPress) {

			// Every release clears IsCurrentVip, which closes this page's highlight, before the
			// swipe check.
			IsCurrentVip = false;
			
			var panleX = Viewer.panel.transform.localPosition.x;
			if(cachedPanelX > panleX) {
				Viewer.endDrag(Vip_Page_Index,true);
			} else if (cachedPanelX < panleX){
				Viewer.endDrag(Vip_Page_Index,false);
			}
		}
	} 
}
