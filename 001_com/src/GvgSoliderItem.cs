/*
 * A choice in the soldier picker list. A click passes its icon id and type to the scene view,
 * which uses them for the next spawn.
 */
using UnityEngine;

public class GvgSoliderItem : MonoBehaviour {
	
	public GvgSceneView ParentView;
	public UISprite spriteIcon;
	
	public int iconId;

	public byte soliderType;
	
	// Use this for initialization
	void Start () {
		if(iconId > 0){
			Utils.ChangeGeneralSpriteIcon(spriteIcon, string.Empty + iconId);
		}
	}
	
	private void OnSelectSolider () {
		ParentView.OnSelectSolider(iconId, soliderType);
	}
}
