/*
 * Shows text in a label and adds a widget collider to that label once the text is set.
 */
using UnityEngine;

public class DungeonInfoView : SceneViewer
{
	public UILabel labelContent;

	public string Content {
		set {
			labelContent.text = value;
			NGUITools.AddWidgetCollider(labelContent.gameObject);
				}
	}
}
