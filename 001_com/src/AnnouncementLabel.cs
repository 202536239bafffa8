/*
 * On each enable, adds a collider sized to the label, moves its center to z -1.5, and adds
 * UIDragPanelContents once so drags reach the panel.
 */
using UnityEngine;

public class AnnouncementLabel : MonoBehaviour {

	void OnEnable () {
		NGUITools.AddWidgetCollider(gameObject);
		BoxCollider box = collider as BoxCollider;
		Vector3 BoxCenter = box.center;
		BoxCenter.z = -1.5f;
		box.center = BoxCenter;
		if(GetComponent<UIDragPanelContents>()==null){
			gameObject.AddComponent<UIDragPanelContents>();
		}
	}
}
