/*
 * Fills a star's detail panel from a StarDetailResponse: its name, level, icon from
 * GeneralStarManager's icon lists, and one line per attribute.
 */
using UnityEngine;
using com.think.messages;
using com.think.scene.generalStar;
using System.Text;

public class GeneralStarDetailViewer : SceneViewer
{
	public UILabel labelName;
	public UILabel labelLv;
	public UILabel labelAttribute;
	public UISprite spriteIcon;
	
	public StarDetailResponse Response{
		set{
			StarDetailResponse detail = value;
			labelName.text = detail.StarName;
			labelLv.text = "Lv."+detail.Star_lvl;
			string[] icons = GeneralStarManager.instance.StarIcons();
			string[] icons2 = GeneralStarManager.instance.StarIcons2();
			// IconID is 1-based, so IconID 1 reads index 0 of both icon lists; a second icon of
			// "0" means none, otherwise a copy of the icon sprite is laid over it.
			int iconID = detail.IconID-1;
			spriteIcon.spriteName = icons[iconID];
			if(!icons2[iconID].Equals("0")){
				UISprite sprite = Utils.getInst(spriteIcon.transform.parent.gameObject,spriteIcon.gameObject).GetComponent<UISprite>();
				sprite.spriteName = icons2[iconID];
				sprite.transform.localPosition = spriteIcon.transform.localPosition;
				sprite.transform.localScale = new Vector3(28,71,1);
			}
			if(detail.AttributeMap!=null){
				StringBuilder sb = new StringBuilder();
				string splitKey = "：";
				string splitKeyN = "\n";
				foreach(byte name in detail.AttributeMap.Keys){
					sb.Append(GameCache.PropertiesNameMapping[name]).Append(splitKey).Append(detail.AttributeMap[name]).Append(splitKeyN);
				}
				// Drops the final newline, so one entry "name：5\n" becomes "name：5"; an empty map
				// gives length -1 and an empty label.
				int len = sb.ToString().Length-1;
				labelAttribute.text = len > 0 ? sb.ToString().Substring(0,len) : "";
			}
		}
	}
}
