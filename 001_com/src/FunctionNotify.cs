/*
 * Ties a UI control to the guide system. A non-zero functionId is registered with GuideManager,
 * and a guide item handed in through GuideItem, setGuideItem or Response runs Init. Init sets the
 * control's state and, for state 4 or 11, spawns an arrow or finger prefab next to the control.
 * SetState is the one place that shows, hides, enables and highlights the control, and
 * SceneManager keeps the highlight under the functionId key. CallbackNotify ends a step: it
 * removes the spawned view and the highlight, drops the guide item and passes that item's id to
 * GuideManager.handleGuide. A functionId of 0 keeps the object out of registration and out of the
 * cleanup in OnDestroy.
 */
using UnityEngine;
using com.think.manager.guide;

public class FunctionNotify : MonoBehaviour,iGuideNotify,com.think.manager.guide.GuideNotify
{
	
	// States for SetState as MainUI uses them (3 lights the highlight, 2 shows it plain) and the
	// highlight type and bounds MainUI.cs passes for the award light (2, 0).
	public const byte NOTIFY_RECEIVING = 3, NOTIFY_NOTHING = 2, NOTIFY_FINISH = 2, HIGHLIGHT_BACKGROUND = 0;
	// The state BossViewInfoScript sets to light its start button: 3 enables and highlights.
	public enum NotifyState : byte { NotifyLightOnCenter = 3 }
	/// <summary>
	/// 0 means no guide hookup, so Start, OnEnable and OnDestroy skip GuideManager. Set it from
	/// code through FunctionId, whose setter registers on each change to a non-zero value.
	/// </summary>
	public int functionId = 0;
	/// <summary>
	/// When true, a state-4 guide view also scrolls the enclosing UIDraggablePanel to this control.
	/// </summary>
	public bool keepCenter = false;
	
	/// <summary>
	/// Each of these four is looked up on this GameObject in Awake and is null when that component
	/// is absent; only buttonEvent is used after Awake.
	/// </summary>
	private UIButtonEventScript buttonEvent;
	private UICheckbox         checkbox;
	private NavipaneItem       navipane;
	private UIDragPanelContents dragContent;
	public byte hightLightType; //-1不显示任何高亮，0表示按钮的大小，1表示省略100像素，2表示省略50像素
	public byte hightLightBoundsType;//UI高亮范围，0表示按控件范围，1标识按单条内容范围，2标识按控件所有子类范围
	/// <summary>
	/// When true, CallbackNotify closes the highlight even with no guide item held; the
	/// three-argument SetState overwrites it.
	/// </summary>
	public bool isClientControl = false;
	/// <summary>
	/// Holds the last value passed to SetState, including values its switch ignores, such as 4 and
	/// 11 used by Init.
	/// </summary>
	public byte State{get;set;}
	/// <summary>
	/// The single spawned arrow or finger view; each create call destroys the previous one first.
	/// </summary>
	private GameObject notifyGameObject = null;
	private GameObject hightLight = null;
	public GameObject receiver = null;
	/// <summary>
	/// Read only by Start and OnEnable to choose between GuideManager.regist and checkNotify;
	/// changed only through regist, unregist and Registed.
	/// </summary>
	private bool registed = false;
	private com.think.messages.OprationResponse response= null;
	private GuideItem guideItem = null;
	
	public GameObject EventReceiver{
		get{
			return this.receiver;
		}
		set {
			receiver = value;
		}
	}
	public bool Registed { set{
		this.registed = value;
	}}
	public void regist(){
		this.registed = true;
	}
	public void unregist(){
		this.registed = false;
	}
	public int getFunctionId(){
		return this.functionId;
	}
	public void setGuideItem(GuideItem item){
		this.guideItem = item;
		Init();
	}
	public int FunctionId{
		get{
			return this.functionId;
		}
		set{
			// Reassigning the same id returns early, so GuideManager is not asked to register it
			// again.
			if(this.functionId == value){
				return;
			}
			this.functionId = value;
			if(this.functionId != 0){
				GuideManager.instance.regist(this);
			}
		}
	}

	/// <summary>
	/// Hands this object as Notify to each of these components that exists on the same GameObject;
	/// Awake runs before OnEnable and Start, so this happens before any registration.
	/// </summary>
	void Awake(){
		this.buttonEvent = gameObject.GetComponent<UIButtonEventScript>();
		if(buttonEvent){
			buttonEvent.Notify = this;
		}
		this.checkbox = gameObject.GetComponent<UICheckbox>();
		if(checkbox){
			checkbox.Notify = this;
		}
		this.navipane = gameObject.GetComponent<NavipaneItem>();
		if(navipane){
			navipane.Notify = this;
		}
		this.dragContent = gameObject.GetComponent<UIDragPanelContents>();
		if(this.dragContent){
			this.dragContent.Notify = this;
		}
	}
	
	void Start(){
		if(this.functionId != 0 && (!this.registed)){
			GuideManager.instance.regist(this);
		}
	}
	/// <summary>
	/// On first activation OnEnable runs before Start, so a non-zero id is registered here, and
	/// Start registers again only if registed is still false by then. Later re-enables call
	/// checkNotify once registed is set.
	/// </summary>
	void OnEnable(){
		if(this.functionId != 0 ){
			if(this.registed){
				GuideManager.instance.checkNotify(this);
			}else{
				GuideManager.instance.regist(this);
			}	
		}
	}
	void OnDisable(){
		if(this.functionId != 0 ){
		}
	}
	/// <summary>
	/// Removes the spawned view; for a non-zero id it then unregisters and closes the highlight
	/// SceneManager keeps under this id.
	/// </summary>
	void OnDestroy(){
		CloseNotifyGameObject();
		if(this.functionId != 0 ){
			GuideManager.instance.unregist(this);
			SceneManager.Instance.closeHightLight(this.functionId);
		}
	}
	public com.think.messages.OprationResponse Response{
		get{
			return this.response;
		}
		
		// Init does not read response; setting it only re-applies the current guide item, if any.
		set{
			this.response = value;
			this.Init();
		}
	}
	
	public GuideItem GuideItem{
		set{
			this.guideItem = value;
			this.Init();
		}
	}
	
	/// <summary>
	/// Without a guide item this does nothing. Otherwise the item's Type goes through SetState, and
	/// only states 4 (arrow view) and 11 (finger view) create anything more.
	/// </summary>
	private void Init(){
		if(this.guideItem != null ){
			this.SetState(this.guideItem.Type);
			switch (this.State) {
			case 4:
				// Postion maps 3 to Up, 2 to Down, 5 to Left and 4 to Right; any other non-zero
				// value creates no view.
				if(this.guideItem.Postion != 0){
					switch(this.guideItem.Postion){
					case 3:
						createGuideView(GuideViewScript.Direction.Up,guideItem);
						break;
					case 2:
						createGuideView(GuideViewScript.Direction.Down,guideItem);
						break;
					case 5:
						createGuideView(GuideViewScript.Direction.Left,guideItem);
						break;
					case 4:
						createGuideView(GuideViewScript.Direction.Right,guideItem);
						break;
					}
				}else{
					// Postion 0 picks the direction from the control's screen point: x is the
					// distance to the nearer side edge, y the distance to the nearer top or bottom
					// edge, and the closer edge wins. Example on 1280x720 at (100, 600): isLeft
					// and isUp, x = 100, y = 120, x < y gives Left; equal distances pick Up or
					// Down. No camera for this layer means no view.
					Camera uiCamera = NGUITools.FindCameraForLayer (gameObject.layer);
					if (uiCamera != null) {
						Vector3 pos = uiCamera.WorldToScreenPoint(gameObject.transform.position);
						bool isLeft = pos.x <= Screen.width / 2;
						bool isUp = pos.y >= Screen.height / 2;
						float x = isLeft?pos.x:Screen.width - pos.x;
						float y = isUp?Screen.height - pos.y:pos.y;
						
							if (x<y) {
								if(isLeft){
									createGuideView(GuideViewScript.Direction.Left,guideItem);
								}else{
									createGuideView(GuideViewScript.Direction.Right,guideItem);
								}
							}else{
								if(isUp){
									createGuideView(GuideViewScript.Direction.Up,guideItem);
								}else{
									createGuideView(GuideViewScript.Direction.Down,guideItem);
								}
							}
					}
				}
				
				// Runs after view creation whether or not a camera was found.
				if(keepCenter){
					moveToCenter();
				}
				
				break;
			case 11:
				// Same Postion mapping as state 4, but Postion 0 creates no finger view.
				if(this.guideItem.Postion != 0){
					switch(this.guideItem.Postion){
					case 3:
						createGuideFingerView(GuideViewScript.Direction.Up,guideItem);
						break;
					case 2:
						createGuideFingerView(GuideViewScript.Direction.Down,guideItem);
						break;
					case 5:
						createGuideFingerView(GuideViewScript.Direction.Left,guideItem);
						break;
					case 4:
						createGuideFingerView(GuideViewScript.Direction.Right,guideItem);
						break;
					}
				}
				break;
			}
		}
	}
	
	/// <summary>
	/// Shows the control disabled (state 1), and unlock sets state 2 after time seconds. Invoke
	/// calls are not cancelled, so an earlier pending unlock still fires.
	/// </summary>
	public void LockState(float time) {
		SetState((byte)1);
		Invoke ("unlock", time);
	}
	
	private void unlock(){
		SetState((byte)2);
	}	
	
	/// <summary>
	/// time &lt;= 0 leaves the given state in place; a positive time ends in state 2 whatever state
	/// was given.
	/// </summary>
	public void SetState(byte state,float time){
		SetState(state);
		if(time>0){
			Invoke("unlock",time);
		}
	}

	public void SetState(byte state,float time,bool isClientControl){
		this.isClientControl = isClientControl;
		SetState(state);
		if(time>0){
			Invoke("unlock",time);
		}
	}
	
	/// <summary>
	/// 0 hides the object, 1 shows it with the button off, 2 shows it with the button on, and 3
	/// does the same as 2 and adds the highlight. All listed states except 3 close the highlight;
	/// any other value only updates State.
	/// </summary>
	public void SetState(byte state){
		this.State = state;
		switch(state){
		case 0:
			Utils.SetActive(this.gameObject,false);
			CloseHightLight();
			break;
		case 1:
			Utils.SetActive(this.gameObject,true);
			if(this.buttonEvent != null){
				this.buttonEvent.setState(false);
				this.buttonEvent.setEnable(false);
			}
			CloseHightLight();
			break;
		case 3:
			Utils.SetActive(this.gameObject,true);
			if(this.buttonEvent != null){
				this.buttonEvent.setState(true);
				this.buttonEvent.setEnable(true);
			}
			createHightLight();
			break;
		case 2:
			Utils.SetActive(this.gameObject,true);
			if(this.buttonEvent != null){
				this.buttonEvent.setState(true);
				this.buttonEvent.setEnable(true);
			}
			CloseHightLight();
			break;
		}
		//发送信息给父节点，通知状态改变
		if(EventReceiver != null){
			EventReceiver.SendMessage("OnChangeNotifyState",this,SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Each branch instantiates a prefab under this control. With a BoxCollider, Right sits at the
	/// left edge minus 50, Up at the bottom edge and Down at the top edge, and these three move 200
	/// back in z only in that case. Example: a collider 300 wide gives Right x = -150 - 50 = -200.
	/// </summary>
	private void createGuideView(GuideViewScript.Direction direction,GuideItem item){
		if(notifyGameObject != null){
			Utils.SetActive(notifyGameObject,false);
			Destroy(notifyGameObject);
		}
		switch(direction){
		case GuideViewScript.Direction.Left:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Left"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				// For a Left arrow the prefab moves 200 back in z, then, when a BoxCollider
				// exists, x is set to the collider's right edge. The second assignment keeps the z
				// it already set. A collider that is not a BoxCollider leaves x at 0.
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z - 200);
				if((collider as BoxCollider) != null){
					BoxCollider box = collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(box.size.x/2,0,notifyGameObject.transform.localPosition.z);
				}
				
				if(functionId == 50102007){
					notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript script = notifyGameObject.GetComponent< GuideViewScript>();
				script.GuideItem = item;
			}
			break;
		case GuideViewScript.Direction.Right:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Right"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
				if((collider as BoxCollider) != null){
					BoxCollider box = collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(- box.size.x/2 - 50,0,notifyGameObject.transform.localPosition.z - 200);
				}
				
				if(functionId == 50102007){
					notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript script = notifyGameObject.GetComponent< GuideViewScript>();
				script.GuideItem = item;
			}
			break;
		case GuideViewScript.Direction.Up:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Up"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
				if((collider as BoxCollider) != null){
					BoxCollider box = collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(0,- box.size.y/2,notifyGameObject.transform.localPosition.z - 200);
				}
				
				if(functionId == 50102007){
					notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript script = notifyGameObject.GetComponent< GuideViewScript>();
				script.GuideItem = item;
			}
			break;
		case GuideViewScript.Direction.Down:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Down"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
				if((collider as BoxCollider) != null){
					BoxCollider box = collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(0,box.size.y/2,notifyGameObject.transform.localPosition.z - 200);
				}
				
				if(functionId == 50102007){
					notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript script = notifyGameObject.GetComponent< GuideViewScript>();
				script.GuideItem = item;
			}
			break;
		}
		
		// Runs after the switch, so when a UIPanel is found the view ends up under it, overriding
		// the reparenting for functionId 50102007; changing transform.parent keeps the world
		// position already set.
		UIPanel panel = Utils.findParent<UIPanel>(transform,5);
		if(panel != null){
			notifyGameObject.transform.parent = panel.transform;
		}
	}
	
	/// <summary>
	/// Finger views get no collider offset and no guide item: each sits at the control's origin,
	/// 200 back in z, and moves under the UIPanel found as in createGuideView.
	/// </summary>
	private void createGuideFingerView(GuideViewScript.Direction direction,GuideItem item){
		if(notifyGameObject != null){
			Utils.SetActive(notifyGameObject,false);
			Destroy(notifyGameObject);
		}
		switch(direction){
		case GuideViewScript.Direction.Left:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoLeft"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z- 200);
			}
			break;
		case GuideViewScript.Direction.Right:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoRight"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z- 200);
			}
			break;
		case GuideViewScript.Direction.Up:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoUp"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z- 200);
			}
			break;
		case GuideViewScript.Direction.Down:
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoDown"),Vector3.one,Vector3.zero,Quaternion.identity);
			if(notifyGameObject != null){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z- 200);
			}
			break;
		}
		
		UIPanel panel = Utils.findParent<UIPanel>(transform,5);
		if(panel != null){
			notifyGameObject.transform.parent = panel.transform;
		}
	}
	
	/// <summary>
	/// The highlight is created under functionId as its key, and CloseHightLight closes it by the
	/// same key.
	/// </summary>
	public void createHightLight(){
		SceneManager.Instance.createHighLight(this.functionId,gameObject.transform,hightLightType,hightLightBoundsType,0f);
	}
	
	public void CloseHightLight(){
		SceneManager.Instance.closeHightLight(this.functionId);
	}
	
	public void CloseNotifyGameObject(){
		if(notifyGameObject != null){
			Utils.SetActive(notifyGameObject,false);
			Destroy(notifyGameObject);
		}
	}
	
	public void CallbackNotify(){
		if(this.isClientControl){
			CloseHightLight();
		}
		if(this.guideItem != null){
			CloseNotifyGameObject();
			CloseHightLight();
			//任务引导步骤
			if(!string.IsNullOrEmpty(this.guideItem.Uid) && this.guideItem.Uid != "0"){
				SceneManager.Instance.GetTaskGuide(this.guideItem.Uid);
			}

			// The id is read and guideItem cleared before handleGuide, so a guide item set on this
			// object during that call is kept, and a repeated callback does nothing further.
			int id = this.guideItem.Id;
			this.guideItem = null;
			GuideManager.instance.handleGuide(id);
		}
	}
	
	/// <summary>
	/// Passes this control's localPosition to MoveAbsolute on the UIDraggablePanel that
	/// Utils.findParent returns; without one nothing moves.
	/// </summary>
	private void moveToCenter(){
		UIDraggablePanel panel = Utils.findParent<UIDraggablePanel>(transform,10);
		if(panel != null){
			panel.MoveAbsolute(this.transform.localPosition);
		}
	}
}
