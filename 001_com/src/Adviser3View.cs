/*
 * Hosts the adviser screen: a grid of Adviser3Item built from ArmyAdviserListResponse, plus a
 * slide-out panel of up to four QianDao entries built from QianDaoArmyAdviserListResponse. On
 * start it sends an adviser request and registers for qiao_dao_num. The two response setters then
 * build or refresh the items. updateAdviserState keeps both lists in step when one item changes.
 * OnOpenQianDao and EndPosition toggle the panel through a position tween, and several Invoke
 * chains drive the idle button and tag animations.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using System;

public class Adviser3View : SceneViewer, PlayerPropertyUpdater
{
	public TweenScale scaleButton;
	
	/// <summary>
	/// Seconds of pause before each pulse of scaleButton.
	/// </summary>
	public float buttonScaleDelay = 4;
	
	public TweenPosition positionQianDao;
	
	public bool isQianDao = false;
	private bool isMoving = false;
	
	public Transform transTag;
	
	public GameObject parentAdvisers;
	public GameObject parentQianDaoAdvisers;
	
	public GameObject prefabAdviserItem;
	
	public UIGrid gridAdvisers;
	
	public Adviser3Item[] qianDaoItems;
	
	public List<Adviser3Item> adviserList;
	
	/// <summary>
	/// Set by the first QianDao item that shows the 2002 button so later items know one already has
	/// it. Cleared at each QianDao list build.
	/// </summary>
	public bool IsLightQianDao
	{get; set;}
	
	public UILabel labelQianDaoNum;
	
	public TweenAlpha alphaQianDaoNum;
	
	/// <summary>
	/// True when every QianDao entry read, at most four, has State above 0. InitAdviserList reads
	/// the value left by the most recent QianDao build.
	/// </summary>
	private bool isGotAllQianDaoAdviser;
	
	public GameObject parentQianDao;
	
	public Transform tranAdvisers;
	
	private ArmyAdviserListResponse mAdviserListResponse;
	
	public ArmyAdviserListResponse AdviserListResponse {
		set {
			mAdviserListResponse = value;
			InitAdviserList();
		}
	}
	
	private QianDaoArmyAdviserListResponse mQianDaoAdviserListResponse;
	
	public QianDaoArmyAdviserListResponse QianDaoAdviserListResponse{
		set {
			mQianDaoAdviserListResponse = value;
			InitQianDaoAdviserList();
		}
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		RequestFactory.sendArmyAdviserRequest(0, 0);
		PlayerManager.instance.Regist(Property.qiao_dao_num, this, true);
		
		startButtonScale();
	}
	
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist(Property.qiao_dao_num, this);
		
		base._OnDestroy ();
	}
	
	private void InitAdviserList()
	{
		// An empty grid means the first build, so one item is instantiated per adviser. Otherwise
		// the existing items are matched by Id and updated in place; ids with no existing item are
		// ignored.
		if(gridAdvisers.transform.GetChildCount() == 0) {
			adviserList = new List<Adviser3Item>();
			GameObject gotbj = null;
			// gg starts true if any adviser is already got. If none is, the first item created
			// gets the function notify and gg flips so no other item does.
			bool gg = GotAdviser();
			for(int i = 0, len = mAdviserListResponse.ArmyAdviserList.Count; i < len; i++){
				ArmyAdviserResponse response = mAdviserListResponse.ArmyAdviserList[i];
				
				GameObject inst = Utils.getInst(gridAdvisers.gameObject, prefabAdviserItem);
				Adviser3Item script = inst.GetComponent<Adviser3Item>();
				script.ParentView = this;
				script.Response = response;
				
				if(!gg) {
					script.activeFunctionNotify();
					gg = true;
				}
				
				// Keeps the last State 2 item found after index 2, and the grid is recentered on
				// it after Reposition. Items at index 0 to 2 never trigger recentering.
				if(response.State == 2 && i > 2) {
					gotbj = inst;
				}
				
				adviserList.Add(script);
			}
			gridAdvisers.Reposition();
			if(gotbj != null) {
				UICenter.Recenter(gotbj, false);
			}
		} else {
			for(int i = 0, len = mAdviserListResponse.ArmyAdviserList.Count; i < len; i++){
				ArmyAdviserResponse response = mAdviserListResponse.ArmyAdviserList[i];
				for(int j = 0, wlen = adviserList.Count; j < wlen; j++) {
					if(adviserList[j].Response.Id == response.Id) {
						// A change from 0 to a positive State opens AdviserShowView.
						// IsFirstAdviser is true when exactly one adviser in the new list has
						// State above 0.
						if(adviserList[j].Response.State == 0 && response.State > 0) {		// got
							AdviserShowView view = SceneManager.Instance.loadScene<AdviserShowView>(LogicLevel.ADVISERSHOW);
							if(view){
								view.ParentItem = adviserList[j];
								view.IsFirstAdviser = GotAdviserSize() == 1;
								view.Response = response;
							}
						}
						adviserList[j].Response = response;
						break;
					}
				}
			}
		}
		
		// With every QianDao adviser got, the panel is hidden and tranAdvisers is moved to y -20.
		if(isGotAllQianDaoAdviser) {
			Vector3 pos = tranAdvisers.localPosition;
			pos.y = -20;
			tranAdvisers.localPosition = pos;
			Utils.SetActive(parentQianDao, false);
		} else {
			Utils.SetActive(parentQianDao, true);
		}
		
		// Gives the first State 0 adviser in list order the 1001 button even when its conditions
		// are unmet, overriding what its Init chose.
		for(int i = 0, len = adviserList.Count; i < len; i++) {
			if(adviserList[i].Response.State == 0) {
				adviserList[i].activeGetButton();
				break;
			}
		}
	}
	
	private void InitQianDaoAdviserList()
	{
		isGotAllQianDaoAdviser = true;
		IsLightQianDao = false;
		// At most four entries are applied, matched by index to qianDaoItems. ParentView and
		// IsInQianDaoScene are set before Response because its setter runs Init.
		for(int i = 0, len = mQianDaoAdviserListResponse.ArmyAdviserList.Count; i < len && i < 4; i++) {
			ArmyAdviserResponse response = mQianDaoAdviserListResponse.ArmyAdviserList[i];
			if(response.State == 0) {
				isGotAllQianDaoAdviser = false;
			}
			qianDaoItems[i].ParentView = this;
			qianDaoItems[i].IsInQianDaoScene = true;
			qianDaoItems[i].Response = response;
		}
	}
	
	public bool GotAdviser()
	{
		for(int i = 0, len = mAdviserListResponse.ArmyAdviserList.Count; i < len; i++) {
			ArmyAdviserResponse response = mAdviserListResponse.ArmyAdviserList[i];
			if(response.State > 0) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Counts advisers with State above 0 in the latest list response; InitAdviserList uses it to
	/// tell whether a newly got adviser is the first.
	/// </summary>
	public int GotAdviserSize()
	{
		int size = 0;
		for(int i = 0, len = mAdviserListResponse.ArmyAdviserList.Count; i < len; i++) {
			ArmyAdviserResponse response = mAdviserListResponse.ArmyAdviserList[i];
			if(response.State > 0) {
				size++;
			}
		}
		return size;
	}
	
	/// <summary>
	/// Marks a condition met when its FindMap holds an id between the first two '$' signs that
	/// equals adviserId, e.g. FindMap "a$42$b" yields 42. Only State 0 advisers are scanned, and at
	/// most one condition per adviser changes before its Init redraws it.
	/// </summary>
	public void updateAdviserCondition(int adviserId)
	{
		for(int i = 0, len = adviserList.Count; i < len; i++) {
			Adviser3Item adviserView = adviserList[i];
			if(adviserView.Response.State == 0 && adviserView.Response.__isset.conditionList) {
				for(int j = 0, klen = adviserList[i].Response.ConditionList.Count; j < klen; j++) {
					if(adviserView.Response.ConditionList[j].State == 0 && !string.IsNullOrEmpty(adviserView.Response.ConditionList[j].FindMap) && adviserView.Response.ConditionList[j].FindMap.IndexOf('$') != -1) {
						int sIndex = adviserView.Response.ConditionList[j].FindMap.IndexOf('$');
						int eIndex = adviserView.Response.ConditionList[j].FindMap.IndexOf('$', sIndex + 1);
						int id = Convert.ToInt32(adviserView.Response.ConditionList[j].FindMap.Substring(sIndex + 1, eIndex - sIndex - 1));
						if(id == adviserId) {
							adviserView.Response.ConditionList[j].State = 1;
							adviserView.Init();
							break;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// State 1 from a QianDao item is copied to the main-list item with the same Id, and vice
	/// versa. State 2 from a main-list item demotes the first other main-list item found with State
	/// 2 to 1.
	/// </summary>
	public void updateAdviserState(Adviser3Item adviserItem)
	{
		if(adviserItem.Response.State == 1) {		// to off
			if(adviserItem.IsInQianDaoScene) {
				for(int i = 0, len = adviserList.Count; i < len; i++) {
					if(adviserList[i].Response.Id == adviserItem.Response.Id) {
						adviserList[i].Response.State = 1;
						adviserList[i].Init();
						break;
					}
				}
			} else {
				for(int i = 0, len = qianDaoItems.Length; i < len; i++) {
					if(qianDaoItems[i].Response.Id == adviserItem.Response.Id) {
						qianDaoItems[i].Response.State = 1;
						qianDaoItems[i].Init();
						break;
					}
				}
			}
		} else if(adviserItem.Response.State == 2) {					// to current
			if(!adviserItem.IsInQianDaoScene) {
				for(int i = 0, len = adviserList.Count; i < len; i++) {
					if(adviserList[i].Response.Id != adviserItem.Response.Id && adviserList[i].Response.State == 2) {
						adviserList[i].Response.State = 1;
						adviserList[i].Init();
						break;
					}
				}
			}
		}
	} 
	
	/// <summary>
	/// isMoving stays set until EndPosition clears it, so clicks during the slide are dropped.
	/// Opening hides every QianDao item first so showQianDaoAdvisers can reveal them one at a time.
	/// </summary>
	private void OnOpenQianDao()
	{
		if(isMoving)
			return;
		isMoving = true;
		if(isQianDao) {
			Utils.SetActive(parentAdvisers, true);
			positionQianDao.method = UITweener.Method.BounceOut;
			positionQianDao.Play(false);
			Utils.SetActive(labelQianDaoNum.gameObject, false);
		} else {
			Utils.SetActive(parentQianDaoAdvisers, true);
			Utils.SetActive(labelQianDaoNum.gameObject, true);
			labelQianDaoNum.alpha = 0;
			for(int i = 0, len = qianDaoItems.Length; i < len; i++) {
				Utils.SetActive(qianDaoItems[i].gameObject, false);
			}
			positionQianDao.method = UITweener.Method.BounceIn;
			positionQianDao.Play(true);
		}
	}
	
	private void EndPosition()
	{
		isMoving = false;
		// isQianDao flips only here, after the movement. Opening hides the main list, stops the
		// button pulse and snaps its scale back, fades in the count and reveals the items. Closing
		// restarts the pulse and stops the tag loop.
		isQianDao = !isQianDao;
		if(isQianDao) {
			Utils.SetActive(parentAdvisers, false);
			CancelInvoke("startButtonScaleHelper");
			CancelInvoke("stopButtonScale");
			scaleButton.enabled = false;
			scaleButton.transform.localScale = scaleButton.from;	// 不知道为什么有时候会停在to值。。。强制改
			Quaternion q = Quaternion.identity;
			q.z = 0;
			transTag.localRotation = q;
			alphaQianDaoNum.Play(true);
			showQianDaoAdvisers();
		} else {
			Utils.SetActive(parentQianDaoAdvisers, false);
			startButtonScale();
			Quaternion q = Quaternion.identity;
			q.z = 180;
			transTag.localRotation = q;
			// Cancelling both names ends the tag pulse loop that showQianDaoAdvisers started.
			CancelInvoke("startCloseAdviserAnimation");
			CancelInvoke("resetCloseAdviserState");
			TweenScale scale = transTag.GetComponent<TweenScale>();
			if(scale != null) {
				scale.enabled = false;
			}
			transTag.localScale = Vector3.one;
		}
	}
	
	/// <summary>
	/// Reveals one hidden item per call and calls itself again after 0.1 s, so four hidden items
	/// appear over about 0.3 s. The call that finds all of them active schedules the tag pulse.
	/// </summary>
	private void showQianDaoAdvisers()
	{
		for(int i = 0, len = qianDaoItems.Length; i < len; i++) {
			if(!Utils.IsActive(qianDaoItems[i].gameObject, true)) {
				Utils.SetActive(qianDaoItems[i].gameObject, true);
				Invoke("showQianDaoAdvisers", 0.1f);
				return;
			}
		}
		addCloseAdviserAnimation();
	}
	
	private void addCloseAdviserAnimation()
	{
		Invoke("startCloseAdviserAnimation", 3);
	}
	
	/// <summary>
	/// The tween is created on first use as a ping-pong between scale 1 and 1.4 over 0.6 s; later
	/// calls restart it. After 1.8 s resetCloseAdviserState stops it and schedules the next round
	/// after Utils.GetRand(2, 5) seconds, forming a loop that EndPosition cancels.
	/// </summary>
	private void startCloseAdviserAnimation()
	{
		TweenScale scale = transTag.GetComponent<TweenScale>();
		if(scale == null) {
			scale = transTag.gameObject.AddComponent<TweenScale>();
			scale.from = Vector3.one;
			scale.to = new Vector3(1.4f, 1.4f, 1);
			scale.duration = 0.6f;
			scale.style = UITweener.Style.PingPong;
			scale.method = UITweener.Method.Linear;
		} else {
			scale.Reset();
			scale.Play(true);
		}
		
		Invoke("resetCloseAdviserState", 1.8f);
	}
	
	private void resetCloseAdviserState()
	{
		TweenScale scale = transTag.GetComponent<TweenScale>();
		if(scale != null) {
			scale.enabled = false;
		}
		transTag.localScale = Vector3.one;
		
		Invoke("startCloseAdviserAnimation", Utils.GetRand(2, 5));
	}
	
	/// <summary>
	/// Pulse loop: wait buttonScaleDelay, play scaleButton, then after twice its duration snap it
	/// back to from and wait again. For example, a delay of 4 and a duration of 0.5 give a pulse
	/// every 5 s.
	/// </summary>
	private void startButtonScale()
	{
		Invoke("startButtonScaleHelper", buttonScaleDelay);
	}
	
	private void stopButtonScale()
	{
		scaleButton.enabled = false;
		scaleButton.transform.localScale = scaleButton.from;
		startButtonScale();
	}
	
	private void startButtonScaleHelper()
	{
		scaleButton.Play(true);
		Invoke("stopButtonScale", scaleButton.duration * 2);
	}
	
	/// <summary>
	/// A null ConditionList counts as met, and so does an empty one. Otherwise any condition with
	/// State 0 fails the check.
	/// </summary>
	public static bool isValidCondition(ArmyAdviserResponse adviser)
	{
		if(adviser.ConditionList == null) {
			return true;
		}
		for(int i = 0 , len = adviser.ConditionList.Count; i < len; i++) {
			ArmyAdviserConditionResponse condittion = adviser.ConditionList[i];
			if(condittion.State == 0) {
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Refreshes the total count label whenever qiao_dao_num changes.
	/// </summary>
	public void UpdatePlayerProperty (Property p, object value)
	{
		if(p == Property.qiao_dao_num) {
			labelQianDaoNum.text = "总签到：[ffffff]" + Convert.ToInt32(value) + "次";
		}
	}
}
