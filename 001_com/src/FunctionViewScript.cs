/*
 * Binds function buttons for the current scene from FunctionManager. Group 2 entries fill
 * bottomFuncs in order. Group 3 entries are filtered by scene and a world-boss condition, then
 * fill bottomViews, and spare slots are hidden. Each button's FunctionNotify reports to this
 * gameObject, and OnChangeNotifyState relays out the grid and animates the button.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.cd;
using com.think.data.cache.player;
using com.think.data.function;
using com.think.messages;
using UnityEngine;

public class FunctionViewScript : ComponentViewer {
	public UIButtonEventScript[] bottomFuncs;
	public UIButtonEventScript[] bottomViews;
	public UILabel[] bottomViewName;
	public UISprite[] rightButtonSprites;
	public FunctionNotify[] notifyView;
	private List<FunctionItem> bfs;

	protected override void InitSceneId() {
		var functions = FunctionManager.instance.getFunctions(2);
		// bottomFuncs must have at least as many slots as group 2 returns, and each slot must
		// carry a FunctionNotify component.
		for (int i = 0, length = functions.Count; i < length; i++) {
			bottomFuncs[i].keyEvent = functions[i].Event;
			var sprite = bottomFuncs[i].GetComponentInChildren<UISprite>();
			if (sprite) {
				sprite.spriteName = Convert.ToString(functions[i].Icon);
			}
			var notify = bottomFuncs[i].GetComponent<FunctionNotify>();
			notify.EventReceiver = gameObject;
			notify.FunctionId = functions[i].Notify;
		}
		functions.Clear();

		functions = FunctionManager.instance.getFunctions(3);
		// Only the first entry for the current scene is removed. Breaking right after Remove keeps
		// the foreach from continuing over the changed list.
		foreach (var functionItem in functions) {
			if (functionItem.SceneId == sceneId) {
				functions.Remove(functionItem);
				break;
			}
		}

		if (sceneId == 50114) {
			foreach (var functionItem in functions) {
				if (functionItem.SceneId == 60070) {
					functions.Remove(functionItem);
					break;
				}
			}
		}
		//不在挑战界面或条件不满足时，去掉世界BOSS按钮
		CDTimeResponse response = CDTimeManager.instance.GetCDTimeResponseByType((byte)255);
		// The world-boss entry (event 90005) stays only when the scene is 50110, the type-255
		// cooldown is absent or zero, and ConquerCurrentMapId is above 2.
		if (sceneId != 50110 || (response != null && response.CdTime > 0) || PlayerManager.instance.ConquerCurrentMapId <= 2) {
			foreach (var functionItem in functions) {
				if (functionItem.Event == 90005) {
					functions.Remove(functionItem);
					break;
				}
			}
		}
		if (bottomViews != null && bottomViews.Length > 0) {
			for (int i = 0, length = functions.Count; i < length; i++) {
				Utils.SetActive(bottomViews[i].gameObject, true);
				bottomViews[i].keyEvent = functions[i].Event;
				rightButtonSprites[i].spriteName = Convert.ToString(functions[i].Icon);
				var notify = bottomViews[i].GetComponent<FunctionNotify>();
				notify.EventReceiver = gameObject;
				notify.FunctionId = functions[i].Notify;
			}
			// Slots beyond the filtered count are hidden: 4 entries with 6 slots hides slots 4 and
			// 5.
			if (functions.Count < bottomViews.Length) {
				for (int i = functions.Count, length = bottomViews.Length; i < length; i++) {
					Utils.SetActive(bottomViews[i].gameObject, false);
				}
			}
		}

	}

	private void OnChangeNotifyState(FunctionNotify notify) {

		var uiGrid = Utils.findParent<UIGrid>(notify.transform, 3);
		if (uiGrid != null) {
			uiGrid.Reposition();
		}
		var button = notify.GetComponent<FunctionButtonViewScript>();
		if (button != null) {
			button.PlayAddButtonAnimation();
		}
	}

	/// <summary>
	/// Button key events are handed unchanged to FunctionManager.
	/// </summary>
	void OnFunction(int keyEvent) {
		FunctionManager.instance.OnFunction(keyEvent);
	}



}
