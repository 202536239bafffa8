/*
 * Shows one bag slot from a BagResponse: a lock sprite, the item icon with its count and upgrade
 * marker, or nothing. Each Response assignment redraws the slot. A checked click is sent by
 * SendMessage, under FunctionName, to PackageViewer's GameObject, and no error is raised when
 * nothing there handles it.
 */
using System;
using UnityEngine;

public class PackageItemViewScript : MonoBehaviour
{
	public UISprite icon;
	public UILabel num;
	public GameObject objectUp;
	private bool isLock;
	private bool isShowUpgrade;
	private com.think.messages.BagResponse response;
	private string functionName = "OnActivatePackageItem";

	public bool IsLock {
		get { return isLock; }
		set { isLock = value; }
	}

	public bool IsShowUpgrade {
		get { return isShowUpgrade; }
		set { isShowUpgrade = value; }
	}

	public com.think.messages.BagResponse Response {
		get { return response; }
		set {
			// IsUpgrade is copied before Init so the marker follows the new item; a null value or
			// detail keeps the previous flag.
			if (value != null && value.ItemDetail != null) {
				isShowUpgrade = value.ItemDetail.IsUpgrade;
			}
			response = value;
			Init ();
		}
	}

	public PackageViewScript PackageViewer { get; set; }

	public int Index { get; set; }

	public byte Type { get; set; }

	public string FunctionName {
		get{ return functionName; }
		set{ functionName = value; }
	}

	private void Init ()
	{
		// IsLock takes effect only on the next Response assignment, since its setter does not
		// redraw.
		if (isLock) {
			Utils.SetActive (num.gameObject, false);
			Utils.SetActive (objectUp, false);
			icon.spriteName = "lock";
		} else if (response != null && response.Nums > 0 && response.ItemDetail != null) {
			icon.spriteName = Convert.ToString (response.ItemDetail.IconID);
			Utils.SetActive (icon.gameObject, true);
			if (response.Nums > 0) {
				num.text = Convert.ToString (response.Nums);
				Utils.SetActive (num.gameObject, true);
			}
			// The marker needs all three: IsShowUpgrade, Type 1 and the item's own IsUpgrade.
			Utils.SetActive (objectUp, IsShowUpgrade && Type == 1 && response.ItemDetail.IsUpgrade);
		} else {
			Utils.SetActive (num.gameObject, false);
			Utils.SetActive (icon.gameObject, false);
			Utils.SetActive (objectUp, false);
		}
	}

	private void OnActivate (bool isChecked)
	{
		// Only the checked state forwards, so unchecking a slot sends nothing.
		if (isChecked && PackageViewer != null) {
			PackageViewer.gameObject.SendMessage (FunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
