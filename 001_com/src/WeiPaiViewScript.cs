/*
 * Runs the ordnance-bag screen. It requests the bag on start, rebuilds the item grid and the
 * merchant panels whenever a full Response arrives, and then patches the grid item by item as add
 * and delete responses come in. Batches of gains and pickups are not applied at once: they are
 * queued in addOrdnances and removeOrdnances and drained one entry per 0.1-second tick by
 * callAddOrandnce, with the operation buttons locked until both queues are empty.
 * playerOrdnanceBag mirrors the item views under table and must be kept in step with every create
 * and destroy. Money, gold and the summon flag reach the labels through the PlayerPropertyUpdater
 * registrations made in _OnStart and dropped in OnBack.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.cache;
using com.think.data.cache.task;

public class WeiPaiViewScript : SceneViewer, PlayerPropertyUpdater
{
	public WeiPaiShangRenInfoScript[] weipaiShangren;
	public UIGrid table;
	public UIGrid tableTxt;
	/// <summary>
	/// Prefab instantiated under table for each bag item; it is loaded in _OnStart from the prefab
	/// manager.
	/// </summary>
	private Object prefabeItem;
	public GameObject autoWeiPai;
	private Object moveUpAlphaTips;
	public GameObject objectJunXieKu;
	public UISprite[] objectStopFunction;
	private PlayerOrdnanceBagResponse response;
	/// <summary>
	/// Item views currently under table, in creation order; DelPlayerOrdnanceResponse finds items
	/// by scanning this list for a matching InstanceId.
	/// </summary>
	private List<WeiPaiItemInfo_G_Script> playerOrdnanceBag = new List<WeiPaiItemInfo_G_Script> ();
	private List<string> messages = new List<string> ();
	/// <summary>
	/// Queues drained front-first by callAddOrandnce, with every queued addition handled before any
	/// removal.
	/// </summary>
	private List<OrdnanceBagResponse> addOrdnances = new List<OrdnanceBagResponse> ();
	private List<DeletePlayerOrdnanceResponse> removeOrdnances = new List<DeletePlayerOrdnanceResponse> ();
	public FunctionNotify[] notifsButton;		//各种按钮递进提示排列必须根据Button排队来定，触发 - 动作();
	public GameObject objButtonZhangDaoLin;
	private PlayerYiJianOrdnanceBagResponse yiJianResponse;
	public UILabel labelGold;
	public UILabel labelMoney;
	public GameObject objMoney;
	/// <summary>
	/// Dark grey applied to the objectStopFunction sprites while the buttons are locked.
	/// </summary>
	private Color lockColor = Color_.GetColor(48,48,48);
	public GameObject objButtonHouGong;

	public PlayerOrdnanceBagResponse Response {
		get {
			return this.response;
		}
		set {
			this.response = value;
			UpdateAll ();
		}
	}

	/// <summary>
	/// Destroys the existing item views first so a repeated Response does not stack duplicates. It
	/// then hands each merchant entry to the panel at its byte key and builds one view per bag
	/// entry; a null bag leaves the grid empty and not repositioned.
	/// </summary>
	private void UpdateAll ()
	{
		Clear ();
		foreach (byte i in response.OrdnanceBusinessman.Keys) {
			weipaiShangren [i].Response = response.OrdnanceBusinessman [i];
		}
		if (response.PlayerOrdnanceBag != null) {
			foreach (var v in response.PlayerOrdnanceBag) {
				GameObject obj = Utils.getInst (table.gameObject, prefabeItem);
				WeiPaiItemInfo_G_Script op = obj.GetComponent<WeiPaiItemInfo_G_Script> ();
				op.Response = v;
				op.parentViewer=gameObject;
				playerOrdnanceBag.Add (op);
			}
			table.Reposition ();
		}
	}
	/// <summary>
	/// 更新商人信息
	/// </summary>
	/// <param name="response">Response.</param>
	public void UpdateOrdnanceBusinessmanResponse (OrdnanceBusinessmanResponse response)
	{
		// The encounter text is queued and shown at once through callTip.
		messages.Add ("你碰到" + response.Name);
		callTip();
		// Closes the merchant panels before opening the one at response.Index.
		ClearOrdnanceBusinessman ();
		weipaiShangren [response.Index].Response = response;
	}


	private void ClearOrdnanceBusinessman ()
	{
		// Starts at 1, so the panel at index 0 is never closed here.
		for (int i = 1, j = weipaiShangren.Length; i < j; i++) {
			weipaiShangren [i].CloseShangRen ();
		}
	}

	/// <summary>
	/// 添加伟牌到集合
	/// </summary>
	/// <param name="ordnance">Ordnance.</param>
	public void AddOrdnanceBagResponse (OrdnanceBagResponse ordnance)
	{
		// Appends one view and repositions the grid. When the response carries merchant data,
		// panels whose keys are present are opened and the rest of 1 to 4 are closed; for example,
		// keys {2} open panel 2 and close 1, 3 and 4.
		callTip();
		GameObject obj = Utils.getInst (table.gameObject, prefabeItem);
		WeiPaiItemInfo_G_Script op = obj.GetComponent<WeiPaiItemInfo_G_Script> ();
			op.Response = ordnance;
			op.parentViewer=gameObject;
		playerOrdnanceBag.Add(op);
		table.Reposition ();
		if (ordnance.OrdnanceBusinessman != null) {
			List<int> operation = new List<int> ();
			operation.Add(1);
			operation.Add(2);
			operation.Add(3);
			operation.Add(4);
			foreach (byte index in ordnance.OrdnanceBusinessman.Keys) {
				weipaiShangren [index].OpenShangRen ();
				operation.Remove(index);
			}
			if(operation.Count>0){
				foreach(int index in operation){
					weipaiShangren [index].CloseShangRen ();
				}
			}
		}
	}
	

	/// <summary>
	/// Finds the view whose InstanceId matches. A sale shows a floating price tip at the item's
	/// spot and destroys the view immediately, while a pickup flies the view to objectJunXieKu and
	/// leaves destruction to OnGetOrdnance. If nothing matches, nothing happens.
	/// </summary>
	public void DelPlayerOrdnanceResponse (DeletePlayerOrdnanceResponse resp, bool isAutoResosition,bool isDelByList)
	{
		if (playerOrdnanceBag != null && playerOrdnanceBag.Count > 0) {
			foreach (WeiPaiItemInfo_G_Script op in playerOrdnanceBag) {
				if (op.Response.InstanceId == resp.InstanceId) {
					if (!resp.IsPickup) {
						GameObject obj = Utils.getInst (tableTxt.gameObject, moveUpAlphaTips, table.gameObject.transform);
						UILabel tip = obj.GetComponentInChildren<UILabel> ();
						tip.text = "获得金钱:" + op.Response.OrdnanceDetail.Price;
						tip.gameObject.transform.localPosition = op.gameObject.transform.localPosition;
						Utils.SetActive (op.gameObject, false);
						Destroy (op.gameObject);
						if (isAutoResosition) {
							table.Reposition ();
						}
					} else {
						// Both objects are briefly parented to this screen so their localPositions
						// share one space for the tween endpoints; the store icon's original
						// parent is restored right after.
						Transform obj = objectJunXieKu.gameObject.transform.parent;
						op.gameObject.transform.parent = gameObject.transform;
						objectJunXieKu.gameObject.transform.parent = gameObject.transform;

						TweenPosition tp = op.gameObject.GetComponent<TweenPosition> ();
						tp.from = op.gameObject.transform.localPosition;
						tp.to = objectJunXieKu.transform.localPosition;
						tp.duration = 0.6f;

						objectJunXieKu.gameObject.transform.parent = obj;

						tp.eventReceiver = gameObject;
						tp.callWhenFinished = "OnGetOrdnance";
						tp.Play (true);
					}
					// The loop breaks right after removing, since continuing a foreach over a
					// modified List would throw.
					playerOrdnanceBag.Remove (op);
					break;
				}
			}
		}
	}

	private void OnGetOrdnance (UITweener obj)
	{
		obj.enabled = false;
		NGUITools.SetActive (obj.gameObject, false);
		Destroy (obj.gameObject);
		// Repositions only when both queues are empty, so a batch still being drained by
		// callAddOrandnce is not laid out after every pickup.
		if (addOrdnances.Count == 0 && removeOrdnances.Count == 0 && playerOrdnanceBag.Count > 0) {
			table.Reposition();
		}
	}

	private void Clear ()
	{
		if (playerOrdnanceBag != null && playerOrdnanceBag.Count > 0) {
			foreach (WeiPaiItemInfo_G_Script op in playerOrdnanceBag) {
				Utils.SetActive (op.gameObject, false);
				Destroy (op.gameObject);
			}
			playerOrdnanceBag.Clear ();
		}
	}

	private void OnPressWeiPaiOperation (int index)
	{
		switch (index) {
		case 1:		//断道林
			SceneManager.Instance.loadScene (60025);
			break;
		case 2:		//复制伟牌
		case 3:		//变废为宝
		case 4:		//获取伟牌
			// Buttons 2 to 4 map to notifsButton[0..2] and send request types 3 to 5; for example,
			// index 4 updates notifsButton[2] and sends type 5.
			notifsButton[index-2].SetState(1,2);
			RequestFactory.SendPlayerOrdnanceRequest (( byte )(index + 1), 0, 0, 0, 0, Utils.IsActive (autoWeiPai), 0, 0);
			break;
		}

	}

	private void OnPressWeiPaiItem (OrdnanceBagResponse response)
	{
		RequestFactory.SendPlayerOrdnanceRequest (1, 0, response.InstanceId, 0, 0, Utils.IsActive (autoWeiPai), 0, 0);
	}

	private void OnPressAutoWeiPai ()
	{
		Utils.SetActive (autoWeiPai, !Utils.IsActive (autoWeiPai));
	}

	protected override void _OnStart ()
	{
		base._OnStart ();
		// Each registration here has a matching Unregist in OnBack, and the two must stay paired.
		PlayerManager.instance.Regist (Property.money, this, true);
		PlayerManager.instance.Regist (Property.gold, this, true);
		PlayerManager.instance.Regist (Property.isSummonZhang, this, true);

		prefabeItem = PrefabComponentManager.instance.GetPrefabComponent (Param.WEIPAI_ITEM_HUMT);
		moveUpAlphaTips = PrefabComponentManager.instance.GetPrefabComponent (Param.OTHER_Tip1);
		RequestFactory.SendPlayerOrdnanceBagRequest (1, 0);
		
		//检查临时通过record条跳转的
		if(GameCache.cachedSceneInfoFromTask!=null&&GameCache.cachedSceneInfoFromTask[0]==this.SceneId){
			// Cleared only when the cached jump's first element is this scene's id.
			GameCache.cachedSceneInfoFromTask=null;
		}
	}
	public override void OnBack ()
	{
		PlayerManager.instance.Unregist (Property.gold, this);
		PlayerManager.instance.Unregist (Property.money, this);
		PlayerManager.instance.Unregist (Property.isSummonZhang, this);

		// Only empties the list; it does not destroy the item views.
		playerOrdnanceBag.Clear ();
		base.OnBack ();
		this.SceneManager.BackScene ();
	}

	public PlayerYiJianOrdnanceBagResponse YiJianReResponse{
		get{
			return yiJianResponse;
		}
		set{
			// Locks the buttons for a non-empty batch. The drain timer starts only if no additions
			// were already queued, so a single timer handles successive batches.
			if(value!=null&&value.PlayerOrdnanceBag.Count>0){
				setButtonState(true);
			}
			yiJianResponse=value;

			if(value!=null){
				if(addOrdnances.Count==0&&value.PlayerOrdnanceBag.Count>0){
					InvokeRepeating("callAddOrandnce",0.1f,0.1f);
				}
				foreach(var v in value.PlayerOrdnanceBag){
					addOrdnances.Add(v);
				}
			}
		}
	}

	/// <summary>
	/// 召唤襄襄专业户
	/// </summary>
	private void OnPressZhaoHuan(){
		// Counts the item views actually under table rather than playerOrdnanceBag; 16 or more
		// blocks the summon request.
		WeiPaiItemInfo_G_Script[] itemList=table.GetComponentsInChildren<WeiPaiItemInfo_G_Script>();
		if(itemList!=null&&itemList.Length>=16){
			this.SceneManager.AddTips("空间已满，无法召唤");
		}else{
			RequestFactory.SendPlayerOrdnanceRequest(9,3,0,0,0,false,0,0);
		}
	}

	public ListDeletePlayerOrdnanceResponse DelListResponse{
		set{
			ListDeletePlayerOrdnanceResponse resp=value;
			if(resp!=null&&resp.ListOrdnance.Count>0){
				// The first entry alone decides whether the whole batch is a pickup. Pickups are
				// queued for the timed drain, while sales are removed at once with a single
				// reposition at the end.
				DeletePlayerOrdnanceResponse head=resp.ListOrdnance[0];
				if(head.IsPickup){		//获得伟牌
					setButtonState(true);
					if(removeOrdnances.Count==0&&resp.ListOrdnance.Count>0){
						InvokeRepeating("callAddOrandnce",0.1f,0.1f);
					}
					foreach(var v in resp.ListOrdnance){
						removeOrdnances.Add(v);
					}
				}else{
					foreach(var v in resp.ListOrdnance){
						this.DelPlayerOrdnanceResponse(v,false,false);
					}
					table.Reposition();
				}
			}
		}
	}
	private void OnMessageTips(){
		this.callTip();
	}
	private void callTip(){
		if(messages.Count>0){
			for(int i=0,j=messages.Count;i<j;i++){
				// Shows each queued message once; the queue is emptied afterwards.
				string msg=messages[i];
				appendTip(msg,i);
			}
			messages.Clear();
		}
	}


	/// <summary>
	/// 获得伟牌和被扣掉是也是同时来的,时间片！！！！
	/// </summary>
	private void callAddOrandnce(){
		// Handles one entry per call. When both queues are empty it unlocks the buttons, lays out
		// any remaining items and cancels every Invoke on this behaviour.
		if(addOrdnances.Count>0){
			OrdnanceBagResponse head=addOrdnances[0];
			this.AddOrdnanceBagResponse(head);
			addOrdnances.RemoveAt(0);
		}else if(removeOrdnances.Count>0){
			DeletePlayerOrdnanceResponse head=removeOrdnances[0];
			this.DelPlayerOrdnanceResponse(head,false,false);
			removeOrdnances.RemoveAt(0);
		}else{
			setButtonState(false);
			if(playerOrdnanceBag.Count>0){
				table.Reposition();
			}
			CancelInvoke();
		}
	}



	public void UpdatePlayerProperty (Property p, object value)
	{
		if(p==Property.money){
			// Money is widened to long and formatted through Utils.dataConversion, gold is shown
			// as is, and an isSummonZhang value above 0 shows the summon button.
			labelMoney.text=Utils.dataConversion(System.Convert.ToInt64(value));
		}else if(p==Property.gold){
			labelGold.text=System.Convert.ToString(value);
		}else if(p==Property.isSummonZhang){
			Utils.SetActive(objButtonZhangDaoLin,System.Convert.ToByte(value)>0);
		}
	}

	private void OnHouGong(){
		this.SceneManager.loadScene(60035);
	}

	/// <summary>
	/// Locking greys each sprite and disables the UIButtonEventScript on the sprite's parent, which
	/// must exist for this to run.
	/// </summary>
	private void setButtonState(bool isLocked){
		if(isLocked){
			foreach(UISprite obj in objectStopFunction){
				obj.color=this.lockColor;
				UIButtonEventScript o=obj.transform.parent.GetComponent<UIButtonEventScript>();
				o.enabled=false;
			}
		}else{
			foreach(UISprite obj in objectStopFunction){
				obj.color=Color.white;
				UIButtonEventScript o=obj.transform.parent.GetComponent<UIButtonEventScript>();
				o.enabled=true;
			}
		}
	}
}
