/*
 * Shows one system announcement. The Response setter forwards its Content, which writes the label
 * and then gives it a collider sized to the new text.
 */
using UnityEngine;
using com.think.messages;
using com.think.data;

public class AnnouncementViewer : SceneViewer {
	
	public UILabel labelContent;
	
	private SystemAnnouncesResponse response;
	
	public SystemAnnouncesResponse Response{
		set{
			response = value;
			Content = response.Content;
		}
	}

    public string Content
    {
        set
        {
            labelContent.text = value;
			NGUITools.AddWidgetCollider(labelContent.gameObject);
        }
    }
}
