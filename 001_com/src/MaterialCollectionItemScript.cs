/*
 * One item row in a material collection list. Setting Response shows the item's icon, name and
 * trait colour, and OnSend asks to collect that item on map MapId when the player holds tokens.
 */
using UnityEngine;
using Think;
using com.think.messages;
using com.think.data.cache.player;

public class MaterialCollectionItemScript : MonoBehaviour
{

    public UISprite spriteIcon;
    public UILabel labelName;

    public UILabel labelInfo;

    public MaterialCollectionViewScript MParnt
    {
        get;
        set;
    }

    private MapItemsResponse response;
    public MapItemsResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;

            // Every assignment redraws the row, so the value must be non-null.
            Init();
        }
    }
    private int mapId;
    public int MapId
    {
        get
        {
            return mapId;
        }
        set
        {
            mapId = value;
        }
    }
    private void Init()
    {
        spriteIcon.spriteName = System.Convert.ToString(response.Image);
        labelName.text = response.Name;
        labelName.color = Color_.GetTraitColor(response.Trait);
    }

    void OnSend()
    {
		// A missing token property counts as zero. At least one token clears the item's highlight
		// and sends the request; with none, a tip is shown instead.
		object token = PlayerManager.instance.GetProperty (com.think.data.cache.player.Property.token);
		int num = token == null ? 0 : System.Convert.ToInt32 (token);
        if (num > 0)
        {
            SceneManager.Instance.closeHightLight(response.ItemID);
            RequestFactory.SendWordMapRequest(2, mapId, response.ItemID);
        }
        else
        {
            SceneManager.Instance.AddTips("军令数量不足");
        }
    }
}
