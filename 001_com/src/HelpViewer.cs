/*
 * A help popup with a title and text. Asking closes it, removes a parent scene that is not
 * full-screen, and then loads scene 60042.
 */
using UnityEngine;

public class HelpViewer : SceneViewer {
	
	public UILabel labelHelp;
	
	public UILabel labelTitle;
	
	public GameObject objAsk;
	
	public SceneViewer ParentView{get; set;}
	
	public string Title{
		set{
			labelTitle.text = value;
		}
	}
	
	public void ClostAsk(){
		Utils.SetActive(objAsk, false);
	}
	
	public string HelpText{
		set{
			labelHelp.text = value;
			// Adds a collider fitted to the new text so that the label can receive clicks.
			NGUITools.AddWidgetCollider(labelHelp.gameObject);
		}
	}
	
	private void OnAsk(){
		OnBack();
		if(ParentView != null && !ParentView.IsFullScreen){
			SceneManager instance = SceneManager.Instance;
			instance.RemoveSceneId(ParentView.SceneId);
			instance.RemoveScene(ParentView.SceneId);
		}
		this.SceneManager.loadScene(60042);
	}
}
