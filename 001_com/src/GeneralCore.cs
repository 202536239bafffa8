/*
 * Shows one general's name, level, icon, specialty and flag from a GeneralResponse. When
 * IsFlopCard is on and a different general is assigned after the first draw, the view plays a flip
 * tween instead. OnRotation redraws at the tween's end and plays the tween back.
 */
using System;
using UnityEngine;
using com.think.data.cache.package;

public class GeneralCore : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelLv;
	public UISprite spriteFlag;
	public UISprite spriteIcon;
	public UILabel labelSpecialty;
	public TweenRotation tweenGeneralIcon;

	public bool IsUpdateName = true;
	public bool IsFlopCard = true;

	bool isInit;
	com.think.messages.GeneralResponse response;

	public bool IsBag { get; set; }

	public com.think.messages.GeneralResponse Response {
		get { return response; }
		set {
			// && binds before ||, so Init runs at once on the first assignment, for the same
			// General_id, or when IsFlopCard is false; any other assignment goes through the flip.
			if (!isInit || (response != null && response.General_id == value.General_id || !IsFlopCard)) {
				response = value;
				Init ();
			} else {
				response = value;
				UpdateGeneral ();
			}
		}
	}

	protected virtual void Init ()
	{
		if (response != null) {
			if (labelName) {
				labelName.text = Response.Name;
				labelName.color = Color_.GetTraitColor (response.General_type);
			}
			if (labelLv) {
				setLabelValue (labelLv, "Lv." + response.Level);
			}
			if (spriteIcon) {
				Utils.ChangeGeneralSpriteIcon (spriteIcon, Convert.ToString (response.Icon));
			}
			if (labelSpecialty) {
				labelSpecialty.text = response.Specialty;
			}
			if (spriteFlag) {
				// The flag shows only for Cell 0 to 8: Cell 8 shows it, while 9 and -1 hide it.
				Utils.SetActive (spriteFlag.gameObject, response.Cell >= 0 && response.Cell < 9);
			}
			isInit = true;
		}
		// IsBag overrides what the response set, even when response is null, and renames the
		// GameObject.
		if (IsBag) {
			if (spriteIcon) {
				Utils.ChangeGeneralSpriteIcon (spriteIcon, "11601");
			}
			if (spriteFlag) {
				Utils.SetActive (spriteFlag.gameObject, false);
			}
			if (labelName) {
				Utils.SetActive (labelName.gameObject, true);
				labelName.text = "未穿戴";
			}
			Utils.SetActive (labelLv.gameObject, false);
			gameObject.name = "GeneralListItem-zzz";
		}
	}

	public void UpdateGeneral ()
	{
		tweenGeneralIcon.eventReceiver = gameObject;
		tweenGeneralIcon.callWhenFinished = "OnRotation";
		tweenGeneralIcon.delay = 0;        
		tweenGeneralIcon.Play (true);
	}

	void OnRotation (TweenRotation tr)
	{
		Init ();
		tr.Play (false);
		// The receiver is cleared after the reverse play starts, so the end of that play does not
		// call OnRotation again.
		tr.eventReceiver = null;
		tr.callWhenFinished = null;
	}

	protected void setLabelValue (UILabel label, string text)
	{
		string labelstr = label.text;
		if (string.IsNullOrEmpty (labelstr)) {
			label.text = text;
		} else {
			// Keeps any prefix up to the first ']', such as a colour tag: "[ff0000]Lv.2" with
			// "Lv.3" becomes "[ff0000]Lv.3".
			int index = labelstr.IndexOf ("]");
			if (index == -1) {
				label.text = text;
			} else {
				label.text = labelstr.Substring (0, index + 1) + text;
			}
		}
	}
}//End GeneralCore
