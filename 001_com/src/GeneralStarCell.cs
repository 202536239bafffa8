/*
 * Drop target that hands any dropped GeneralStarItem, together with this cell, to the parent's
 * OperationStar.
 */
using UnityEngine;

public class GeneralStarCell : MonoBehaviour,IDroppable {
	
	public GeneralStarUpgradeViewer MParnt;
	public byte CellType;

	public void OnDrop(GameObject go) {
		GeneralStarItem generalStarItem = go.GetComponent<GeneralStarItem>();
		if (generalStarItem != null) {
			MParnt.OperationStar(generalStarItem, this);
		}
	}
}
