/*
 * Lists the items that can be collected in one map region and shows the player's token count
 * against a maximum. Setting MapId sets the title from the one-based Param.countyIntroduceName and
 * sends a world-map request. When the reply is assigned to Response, Init loads the region image
 * and text, fills the grid and may highlight one item. itemId selects the highlighted item. A
 * cached task entry for this scene overrides itemId once and is then cleared. GoToDungeon closes
 * this view and opens the same map's dungeon in one of two ways.
 */
using System;
using UnityEngine;
using com.think.data.cache.player;


public class MaterialCollectionViewScript : SceneViewer, PlayerPropertyUpdater
{

    public UILabel labelTitle;
    public UILabel labelToken;
    public UILabel LabelCountyIntroduceName;
    public UILabel labelCollectionInfo;
    public GameObject prefabMaterialItem;
    public UIGrid table;
    public UITexture textCG;

    private com.think.messages.MapItemsListResponse response;

    private int mapId;

    public int itemId { get; set; }

    public int MapId
    {
        get
        {
            return mapId;
        }
        set
        {
            mapId = value;
            // mapId is one-based: map 1 reads element 0.
            CollectionName = Param.countyIntroduceName[mapId - 1];
            RequestFactory.SendWordMapRequest(1, mapId, 0);
        }
    }

    public String CollectionName
    {
        set
        {
            // The title is the region name plus a fixed suffix; the plain name goes to the second
            // label.
            labelTitle.text = value + "特产";
            LabelCountyIntroduceName.text = value;
        }
    }

    /// <summary>
    /// Used when PlayerManager has no maxTokenNum value.
    /// </summary>
    private int maxToken = 50;

    public com.think.messages.MapItemsListResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        // The cached task data is used only when its first element equals this scene's id. Both
        // cache fields are then reset, so the override applies a single time.
        if (GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == SceneId)
        {
            itemId = GameCache.materialId;
            GameCache.cachedSceneInfoFromTask = null;
            GameCache.materialId = -1;
        }

        // The image is loaded from Resources under "Ui/". If the loaded object is not a Texture,
        // the `as` cast gives a null mainTexture.
        UnityEngine.Object o = Resources.Load("Ui/" + response.Image);
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        m.mainTexture = o as Texture;
        textCG.material = m;
        labelCollectionInfo.text = response.Influence_info;
        MaterialCollectionItemScript matterialHighlight = null;
        // Items are appended and none are removed, so assigning Response a second time adds a
        // second set of rows.
        for (int pt = 0, size = response.ListItems.Count; pt < size; ++pt)
        {
            GameObject o1 = Utils.getInst(table.gameObject, prefabMaterialItem);
            MaterialCollectionItemScript mcIS = o1.GetComponent<MaterialCollectionItemScript>();
            mcIS.MapId = mapId;
            mcIS.Response = response.ListItems[pt];
            mcIS.MParnt = this;
            UICheckbox box = o1.GetComponent<UICheckbox>();
            // Sharing this transform as radio root makes the items behave as one group in which a
            // single item is checked.
            box.radioButtonRoot = transform;
            box.eventReceiver = o1;
            // If several items have the same id, the last one matched gets the highlight.
            if (mcIS.Response.ItemID == itemId)
            {
                matterialHighlight = mcIS;
            }
        }
        // Reposition runs after all items exist, so the grid lays them out once.
        table.Reposition();
        if (matterialHighlight != null)
        {
            // The highlight is keyed by the item's id.
            SceneManager.Instance.createHighLight(matterialHighlight.Response.ItemID, matterialHighlight.gameObject.transform, 1, 0, 0f);
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        
        object obj = com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.maxTokenNum);
        if (obj != null)
        {
            maxToken = Convert.ToInt32(obj);
        }
        // Shows "0/max" until the token registration delivers the real count.
        labelToken.text = "0/" + maxToken;
        com.think.data.cache.player.PlayerManager.instance.Regist(com.think.data.cache.player.Property.token, this, true);
    }

    protected override void _OnDestroy()
    {
        com.think.data.cache.player.PlayerManager.instance.Unregist(com.think.data.cache.player.Property.token, this);
        base._OnDestroy();
    }

    public void UpdatePlayerProperty(com.think.data.cache.player.Property p, object value)
    {
        if (p == com.think.data.cache.player.Property.token)
        {
            int v = Convert.ToInt32(value);
            // For example, 12 tokens with a maximum of 50 shows "12/50".
            labelToken.text = string.Empty + v + "/" + maxToken;
        }
    }

    private void GoToDungeon()
    {
        // The view closes first. When IsNewDungeon is set, the dungeon scene is loaded locally
        // with this map; otherwise a dungeon request is sent to the server.
        OnBack();
        if (GameCache.IsNewDungeon)
        {
            SceneManager.Instance.loadScene<DungeonMapViewScript>(60220).MapId = MapId;
        }
        else
        {
            RequestFactory.SendDungeonRequest(0, mapId, 0, 0, false, 0, true);
        }
    }

    private void OnBuyToken()
    {
        RequestFactory.SendBuyRequest(0, 0);
    }

	private void OnLockFunction(){
		SceneManager.Instance.LockFunction();
	}
}
