/*
 * Toggles five auto-synthesis options, each shown by a checked or unchecked sprite.
 */
using UnityEngine;
using com.think.data.cache.player;

public class GeneralStarAutoSynthesisViewer : MonoBehaviour {
	
	public UILabel[] labelSynthesisOperation;
	public UISprite[] spriteSynthesisSelection;
	public UILabel labelSysthesisInfo;
	bool[] AutoSynthesis = new bool[5];

    void OnSynthesisOperation(int keyEvent)
    {
        // Keys 1 to 5 flip the option at the 0-based index and swap its sprite. Key 6 and any
        // other key do nothing.
        switch (keyEvent)
        {
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			{
				int index = keyEvent - 1;
				AutoSynthesis[index] = !AutoSynthesis[index];
				spriteSynthesisSelection[index].spriteName = AutoSynthesis[index] ? "10116" : "10115";
			}break;
			case 6:
			{
			}break;
		}
	}
	
}
