/*
 * Renders one adviser entry from an ArmyAdviserResponse and turns its button presses into adviser
 * requests. Assigning Response stores the data and calls Init. Init picks the texture tint, button
 * label, button keyEvent and tag visibility from State, from Adviser3View.isValidCondition, from
 * IsInQianDaoScene and from the player's qiao_dao_num property. OnFunction dispatches on keyEvent.
 * For codes that change state it sends a request, re-runs Init and asks
 * ParentView.updateAdviserState to sync the matching entry in the other list. ParentView and
 * IsInQianDaoScene must be set before Response, because Init reads them.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using System;

public class Adviser3Item : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelQianDaoNumTip;
	public UITexture textureLook;
	public UIButtonEventScript button;
	public UISprite spriteFightTag;
	
	private ArmyAdviserResponse response;
	
	/// <summary>
	/// Tint for portraits whose conditions or QianDao count are not yet met.
	/// </summary>
	private Color blackColor = Color_.GetColor(70, 70, 70);
	
	public Adviser3View ParentView
	{ get; set; }
	
	public bool IsInQianDaoScene
	{ get; set; }
	
	/// <summary>
	/// Assigning a new object redraws the item. Changing fields of the stored object does not, so
	/// callers that mutate State call Init themselves, as OnFunction and ToFight do.
	/// </summary>
	public ArmyAdviserResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			Init();
		}
	}
	
	public void Init()
	{
		labelName.text = response.Name;
		int qiaodaoNum = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.qiao_dao_num));
		bool validCondition = Adviser3View.isValidCondition(response);
		
		// A fresh material is built on every Init and only assigned to textureLook after the
		// branches below, so the texture set in each branch takes effect through it.
		Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
		
		Texture2D tex = Utils.LoadTextureAsResource("guide/" + response.IconID) as Texture2D;
		
		// State 0 means the adviser is not yet got; in the main list the tint depends only on
		// whether every condition is met.
		if(response.State == 0) {
			if(!IsInQianDaoScene) {
				if(!validCondition) {
					mat.mainTexture = tex;
					textureLook.color = blackColor;
				} else {
					mat.mainTexture = tex;
					textureLook.color = Color.white;
				}
			} else if(response.QiaoDaoNum <= qiaodaoNum ) {
					mat.mainTexture = tex;
					button.labelButtonName.text = "邀请";
					button.keyEvent = 2001;
					Utils.SetActive(button.gameObject, true);			
					Utils.SetActive(labelQianDaoNumTip.gameObject, false);
			}
			else if(!ParentView.IsLightQianDao)
			{
				ParentView.IsLightQianDao = true;
					mat.mainTexture = tex;
					textureLook.color = Color.white;
					button.labelButtonName.text = "前往签到";
					button.keyEvent = 2002;
					Utils.SetActive(button.gameObject, true);	
					labelQianDaoNumTip.text = "签到" + response.QiaoDaoNum + "次可邀请";
					Utils.SetActive(labelQianDaoNumTip.gameObject, true);			
			}
			else{
					mat.mainTexture = tex;
					textureLook.color = blackColor;
					Utils.SetActive(button.gameObject, false);	
					labelQianDaoNumTip.text = "签到" + response.QiaoDaoNum + "次可邀请";
					Utils.SetActive(labelQianDaoNumTip.gameObject, true);			
			}
		} else {
			mat.mainTexture = tex;
			if(IsInQianDaoScene) {
					Utils.SetActive(button.gameObject, false);
					Utils.SetActive(labelQianDaoNumTip.gameObject, false);		
			}
		}
		
		textureLook.material = mat;
	
		// In the main list State picks the button. 0 shows 1001 only if all conditions are met, 1
		// shows 1002 and hides the tag, and 2 hides the button and plays the fight tag.
		if(!IsInQianDaoScene) {
			switch(response.State){
				case 0:
					if(validCondition) {
						activeGetButton();
					}else{
						Utils.SetActive(button.gameObject, false);
					}
					break;
				case 1:
					button.labelButtonName.text = "出战";
					button.keyEvent = 1002;
					Utils.SetActive(button.gameObject, true);
					Utils.SetActive(spriteFightTag.gameObject, false);
					break;
				case 2:		// current
					Utils.SetActive(button.gameObject, false);
					showFightTag();
					break;
			}
		} else {
			// QianDao entries turn off this object's collider so the item itself takes no input
			// there.
			if(collider != null) {
				collider.enabled = false;
			}
		}
	}
	
	public void activeGetButton()
	{
		button.labelButtonName.text = "邀请";
		button.keyEvent = 1001;	
		Utils.SetActive(button.gameObject, true);							
	}
	
	public void activeFunctionNotify()
	{
		FunctionNotify notify = button.GetComponent<FunctionNotify>();			
		if(notify) {
			// The notify id is this offset plus the adviser Id, e.g. Id 5 gives 60221005.
			notify.FunctionId = 60221000 + response.Id;						// 特殊ID表示参谋ID
		}
	}
	
	private void showFightTag()
	{
		Utils.SetActive(spriteFightTag.gameObject, true);
		TweenAlpha alpha = spriteFightTag.GetComponent<TweenAlpha>();
		// Reset before Play restarts each tween from its start every time the tag is shown.
		alpha.Reset();
		alpha.Play(true);
		
		TweenScale scale = spriteFightTag.GetComponent<TweenScale>();
		scale.Reset();
		scale.Play(true);
	}
	
	private void OnInfomation()
	{
		if(button.Notify != null) {
			button.Notify.CallbackNotify();
		}

		AdviserInfomationView view = SceneManager.Instance.loadScene<AdviserInfomationView>(LogicLevel.ADVISERINFOMATION);
		if(view) {
			view.AdviserItem = this;
			view.Response = response;
		}
	}
	
	/// <summary>
	/// Codes 1001 and 2002 only open another scene and return. The others fall through to Init and
	/// updateAdviserState. 1002 also sets State to 2 locally right after sending the request.
	/// </summary>
	private void OnFunction(int keyEvent)
	{
		switch(keyEvent)
		{
			case 1001:		// 获得
				OnInfomation();
				return;
			case 1002:		// 出战
				RequestFactory.sendArmyAdviserRequest(2, response.Id);
				response.State = 2;
				break;
			case 1003:		// 卸任
				RequestFactory.sendArmyAdviserRequest(3, response.Id);
				break;
			case 2001:		// 签到领取
				RequestFactory.sendArmyAdviserRequest(4, response.Id);
				break;
			case 2002:		// 去签到
				SceneManager.Instance.loadScene(LogicLevel.QIANDAO);			
				return;
		}
		Init();
		ParentView.updateAdviserState(this);
	}
	
	private void OnGetAdviser()
	{
	}
	
	/// <summary>
	/// Same path as keyEvent 1002, callable from other code.
	/// </summary>
	public void ToFight()
	{
		RequestFactory.sendArmyAdviserRequest(2, response.Id);
		response.State = 2;
		Init();		
		ParentView.updateAdviserState(this);
	}
}
