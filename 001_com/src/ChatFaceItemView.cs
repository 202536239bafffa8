/*
 * One emoticon button. Setting IconId sets the sprite name to the id's digits. Activating the
 * button appends the matching character from a fixed table to the owning ChatFaceView's input and
 * closes that view.
 */
using UnityEngine;

public class ChatFaceItemView : MonoBehaviour
{

	public UISprite spriteIcon;

    private int iconId;
	
	public ChatFaceView Viewer { get; set; }
	
	public int IconId
    {
        get
        {
            return iconId;
        }
        set
        {
            iconId = value;
			spriteIcon.spriteName = System.Convert.ToString(iconId);
        }
    }
	
	private void OnActivate()
    {
		string[] keys = {"锎","锓","锔","锕","锖","锘","锛","锝","锞","锩","锪","锫",
						 "锸","锿","镄","镅","镎","镓","镙","镞","镟","镢","镤","镥",
						 "镦","镩","襻","镬","镱","镲","蹰","躔","躞","軎",
						 "酃"};
		
		string input = Viewer.Input.text;
		// The index is iconId minus ChatFaceView.startId, so ids 12100 to 12134 map onto the 35
		// table entries.
		input += keys[iconId - ChatFaceView.startId];
		Viewer.Input.text = input;
		
		Viewer.OnBack();
    }
}
