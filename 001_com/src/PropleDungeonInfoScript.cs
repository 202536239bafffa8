/*
 * One selectable dungeon entry. Assigning Response shows the dungeon name and builds a material
 * whose texture is looked up from that name. Selecting the entry hands the response to the parent
 * list.
 */
using UnityEngine;
using com.think.messages;

public class PropleDungeonInfoScript : MonoBehaviour
{  
	private DungeonWarResponse response;
    public UILabel labelDungeonName;//副本名称
    public UITexture textureGeneralIcon;//武将头像
   /**
    * 属性选择
    */
    public DungeonWarResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            labelDungeonName.text = response.Dungeon_name;
            // Each assignment creates a new material, using the texture at "Look/" plus the icon
            // id found for the name.
            Material mm = new Material(Shader.Find("Unlit/Transparent Colored"));
            mm.mainTexture = Utils.LoadTextureAsResource("Look/" + GetGeneralIconByDungeonName(response.Dungeon_name));
            textureGeneralIcon.material = mm;
        }
    }

    /**
     * 父级Viewer
     */
    public PropleDungeonListScript mParnt
    {
        get;
        set;
    }

    /**
	 * 属性选择
	 */
    private void OnSelection()
    {
        // mParnt must be set before the entry can be selected.
        mParnt.OnSelectionDungeon(Response);
    }

    //副本名称+武将
    private readonly string[] NAMES = new string[]{ "黄巾会战","11014","司隶会战","11048","徐州会战","11063","青州会战","11081",
                                                    "西凉会战","11099","冀州会战","11117","雍州会战","11135","南蛮会战","11153",
                                                    "荆州会战","11171","幽州会战","11189","扬州会战","11207","越州会战","11225",
                                                    "怀州会战","11243","并州会战","11260","益州会战","11040","交州会战","11295"};
    /// <summary>
    /// NAMES holds pairs: each even entry is a dungeon name and the entry after it is its icon id.
    /// The first exact match wins, e.g. the name at index 2 returns the entry at index 3; no match
    /// returns 12258.
    /// </summary>
    private string GetGeneralIconByDungeonName(string dungeonName)
    {
        int l = NAMES.Length / 2;
        for (int i = 0; i < l; i++)
        {
            if (dungeonName == NAMES[i * 2])
            {
                return NAMES[i * 2 + 1];
            }            
        }
        return "12258";
    }
}
