/*
 * Tip popup that exposes its label text, icon atlas and sprite name as properties. Update counts
 * duration seconds from its first frame, then calls OnBack on every later frame.
 */
using UnityEngine;
public class TipViewScript : MonoBehaviour
{
	public UILabel labelDesc;
	public UISprite spriteIcon;
	
	public string Content
	{
		get
        {
			return labelDesc.text;
		}
		set
        {
			labelDesc.text = value;
		}
	}
	
	public UIAtlas Atlas
	{
		get
        {
            // Without an icon, the getters return null and the setters do nothing.
            if (spriteIcon != null)
            {
                return spriteIcon.atlas;
            }
            return null;
		}
		set
        {
            if (spriteIcon != null)
            {
                spriteIcon.atlas = value;
            }
		}
	}
	
	public string SpriteName
	{
		get
        {
			if(spriteIcon!=null)
			{
				return spriteIcon.spriteName;
			}
			return null;
		}
		set
        {
            if (spriteIcon != null)
            {
                spriteIcon.spriteName = value;
            }
        }
    }
	
	public float duration = 2f;
	private float last;
	void Update () {
        // last stays 0 until the first Update, which stores the start time. After that, each frame
        // compares the elapsed time with duration.
        if (last == 0f)
        {
			last = Time.time;
		}
		else if(Time.time - last >duration)
        {
			OnBack();
		}
	}
	
	private void OnBack()
    {
		
	}
}
