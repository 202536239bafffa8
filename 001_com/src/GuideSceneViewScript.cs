/*
 * Hosts the steps of a guide flow. Each assigned GuideItem has its name placeholders filled in
 * and, by its Type, becomes a dialog or story view that is added to a pending list. When a view
 * finishes it calls OnNext, which reports the step to GuideManager and drops any pending view
 * waiting on that step. Once nothing is left it closes the scene, notifying OnBackEventReceiver by
 * SendMessage.
 */
using System.Collections.Generic;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.manager.guide;
using com.think.messages;
using UnityEngine;

public class GuideSceneViewScript : SceneViewer
{
	public UIButtonEventScript btn;

	private List<GuideComponentView> gcvs;

	private GameObject extraGameObject;

	/// <summary>
	/// Type of the last finished step. A 5 or 6 makes the next dialog appear without sliding.
	/// </summary>
	private byte lastGuideType;

	/// <summary>
	/// Message name sent to OnBackEventReceiver on exit; FunctionName can replace it.
	/// </summary>
	private string functionName = "OnGuideBack";

	/// <summary>
	/// Picks which exit path OnNext takes.
	/// </summary>
	private bool mIsOut;

	public OprationResponse Response
	{
		set
		{
		}
	}

	public GuideItem GuideItem
	{
		set
		{
			AddOprationResponse(value);
		}
	}

	public GameObject OnBackEventReceiver { get; set; }

	public string FunctionName
	{
		set
		{
			functionName = value;
		}
	}

	public bool IsOut
	{
		set
		{
			mIsOut = value;
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		SceneManager.Instance.IsSkipDialog = true;
	}

	protected override void _OnDestroy()
	{
		base._OnDestroy();
		SceneManager.Instance.IsSkipDialog = false;
	}

	private void AddOprationResponse(GuideItem response)
	{
		if (gcvs == null)
		{
			gcvs = new List<GuideComponentView>(5);
		}
		// "%&^" becomes the player's user name and "^&%" the first general's name; every
		// occurrence is replaced.
		if (response.Message.IndexOf("%&^", 0) != -1)
		{
			response.Message = response.Message.Replace("%&^", System.Convert.ToString(PlayerManager.instance.GetProperty(Property.userName)));
		}
		if (response.Message.IndexOf("^&%", 0) != -1)
		{
			response.Message = response.Message.Replace("^&%", GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalName);
		}
		// Types other than 5, 6, 8 and 12 create no view.
		switch (response.Type)
		{
		case 5:
		{
			// For the image style (icon of 20000 or more, or icon 1) the prefab is 6009 or 6010;
			// otherwise it is 6007 or 6008, taking the first of each pair when Postion is 4.
			// Example: icon 1 at Postion 4 loads the first general's image into 6009. Icon 0 takes
			// the first general's icon and stays non-image.
			bool flag = response.Icon >= 20000;
			bool flag2 = response.Postion == 4;
			if (response.Icon == 0)
			{
				response.Icon = GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalIcon;
			}
			else if (response.Icon == 1)
			{
				flag = true;
				response.Icon = GeneralManager.instance.GetGeneralByIdFromSixSecond(GameCache.FirstGeneralId).generalImage;
			}
			GameObject gameObject3 = Utils.getInst(ComponentParents[3].gameObject, PrefabComponentManager.instance.GetPrefabComponent(flag ? (flag2 ? 6009 : 6010) : (flag2 ? 6007 : 6008)));
			GuideComponentView component = gameObject3.GetComponent<GuideComponentView>();
			if (component != null)
			{
				// The cast expects the prefab to carry a GuideDialogView, and IsSameLast is set
				// before Response is assigned.
				if (lastGuideType == 5 || lastGuideType == 6)
				{
					((GuideDialogView)component).IsSameLast = true;
				}
				component.ParentViewer = this;
				component.Response = response;
				gcvs.Add(component);
			}
			break;
		}
		case 6:
		{
			// Player dialogs always show the player's icon and only use 6007 or 6008.
			response.Icon = PlayerManager.instance.Icon;
			bool flag2 = response.Postion == 4;
			GameObject gameObject = Utils.getInst(ComponentParents[3].gameObject, PrefabComponentManager.instance.GetPrefabComponent(flag2 ? 6007 : 6008));
			GuideComponentView component2 = gameObject.GetComponent<GuideComponentView>();
			if (component2 != null)
			{
				if (lastGuideType == 5 || lastGuideType == 6)
				{
					((GuideDialogView)component2).IsSameLast = true;
				}
				component2.ParentViewer = this;
				component2.Response = response;
				gcvs.Add(component2);
			}
			break;
		}
		case 8:
		{
			GameObject gameObject2 = Utils.getInst(base.gameObject, PrefabComponentManager.instance.GetPrefabComponent(6013));
			GuideStoryView component3 = gameObject2.GetComponent<GuideStoryView>();
			if (component3 != null)
			{
				component3.ParentViewer = this;
				component3.Response = response;
				gcvs.Add(component3);
				// A story view gets the shared button, with its receiver pointed at the story
				// object; a dialog's InitGuide hides the button again.
				Utils.SetActive(btn.gameObject, true);
				btn.receiver = component3.gameObject;
			}
			break;
		}
		case 12:
		{
			GameObject gameObject4 = Utils.getInst(base.gameObject, PrefabComponentManager.instance.GetPrefabComponent(6018));
			GuideStoryView component4 = gameObject4.GetComponent<GuideStoryView>();
			if (component4 != null)
			{
				component4.ParentViewer = this;
				component4.Response = response;
				gcvs.Add(component4);
				Utils.SetActive(btn.gameObject, true);
				btn.receiver = component4.gameObject;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Called with the view whose step has just finished.
	/// </summary>
	public void OnNext(GuideComponentView gcv)
	{
		if (extraGameObject != null)
		{
			Utils.SetActive(extraGameObject, false);
			Object.Destroy(extraGameObject);
			extraGameObject = null;
		}
		GuideItem response = gcv.Response;
		lastGuideType = response.Type;
		if (!string.IsNullOrEmpty(response.Uid) && response.Uid != "0")
		{
			SceneManager.Instance.GetTaskGuide(response.Uid, false);
		}
		// Removes at most one other pending view, the first whose FinishOperationid equals this
		// step's Id; this is how a story waiting on a later step gets cleared. Breaking right
		// after Remove keeps the foreach from moving on over a changed list.
		if (gcvs.Count > 1)
		{
			foreach (GuideComponentView gcv2 in gcvs)
			{
				if (gcv2.Response.FinishOperationid == response.Id)
				{
					gcvs.Remove(gcv2);
					Object.Destroy(gcv2.gameObject);
					break;
				}
			}
		}
		// Inside flow: report the step and drop the view. The scene closes only when no views
		// remain; otherwise just this view is destroyed and the others stay.
		if (!mIsOut)
		{
			GuideManager.instance.handleGuide(response);
			gcvs.Remove(gcv);
			if (gcvs.Count == 0)
			{
				// Unity's bool check is false for a null or destroyed receiver, and
				// DontRequireReceiver avoids an error when no method matches.
				if ((bool)OnBackEventReceiver)
				{
					OnBackEventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
				}
				OnBack();
			}
			else
			{
				Object.Destroy(gcv.gameObject);
			}
		}
		else
		{
			// Out flow: the scene closes first and handleGuide gets the receiver and name. When it
			// returns true nothing more is done here; otherwise the message is sent here.
			OnBack();
			if (GuideManager.instance.handleGuide(response, OnBackEventReceiver, functionName, mIsOut))
			{
				return;
			}
			if ((bool)OnBackEventReceiver)
			{
				OnBackEventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
