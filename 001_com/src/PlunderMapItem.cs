/*
 * Draws one clickable region of the plunder map from a WorldCollectResponse. Awake takes the
 * region's MapId from its button's keyEvent. Assigning Response stores the data and redraws
 * through Init. An unowned region shows the first resource it offers, and an owned region shows
 * the owner's banner. OnSelection forwards a click to ParentView only when translateResource found
 * a resource. The view calls ClearMapResourse before refilling a group, and calls SetBannerInfo
 * after an occupation.
 */
using UnityEngine;
using com.think.messages;
using System;
using com.think.data.rule;

public class PlunderMapItem : MonoBehaviour
{
    public Transform tranBanner;
    public UILabel labelName;
    public UISprite spriteBackground;
    public UISprite spriteCollectionFlag;
    public UITexture spriteBuilding;
    public UITexture textureBackground;
    public UISprite spriteBannerIcon;
    public UILabel labelBannerName;
    public PlunderMapView ParentView { get; set; }
    public int MapId { get; set; }
    private byte resourceType = 0;
    private int resourceValue = 0;
    /// <summary>
    /// Background tint for an unowned region that offers a resource. COLOR_OCCUPIED tints regions
    /// with an owner.
    /// </summary>
    public readonly Color COLOR_HAD_RESOUCE = new Color(200f / 255, 1f, 0);
    public readonly Color COLOR_OCCUPIED = new Color(1f, 0.5f, 0.5f);
    /// <summary>
    /// Scale for the flag's parent: vS_max when Output_type is non-zero, vS_min when it is zero.
    /// </summary>
    private Vector3 vS_max = new Vector3(1.5f, 1.5f, 1);
    private Vector3 vS_min = new Vector3(1f, 1f, 1);
    void Awake()
    {
        UIButtonEventScript uiEvent = GetComponent<UIButtonEventScript>();
        MapId = uiEvent.keyEvent;
        FunctionNotify fn = GetComponent<FunctionNotify>();
        // The notify id is offset by the button key, so keyEvent 3 gives 60231103.
        fn.FunctionId = 60231100 + uiEvent.keyEvent;
    }
    private WorldCollectResponse response;
    public WorldCollectResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }
    public void ClearMapResourse()
    {
        Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, false);
        textureBackground.color = Color.white;
        if (spriteCollectionFlag != null)
        {
            Utils.SetActive(spriteCollectionFlag.gameObject, false);
        }
        Utils.SetActive(labelName.transform.parent.gameObject, true);
    }
    public void Init()
    {
        // Regions below the rule minimum are shown white with no name or resource. resourceType is
        // not recomputed for them.
        if (MapId < RuleManager.instance.minPlunderMapId)
        {
            textureBackground.color = Color.white;
            Utils.SetActive(labelName.transform.parent.gameObject, false);
            return;
        }
        // Must run before the checks below, which read resourceType.
        translateResource();
        if (response.User_id == 0)
        {
            if (resourceType > 0)
            {
                // resourceType is 1-based, so Money (type 1) uses SOURCE_ICON[0].
                spriteCollectionFlag.spriteName = Param.SOURCE_ICON[resourceType - 1];
                spriteCollectionFlag.transform.parent.transform.localScale = response.Output_type == 0 ? vS_min : vS_max;
                spriteCollectionFlag.MakePixelPerfect();
                spriteCollectionFlag.transform.localPosition = new Vector3(0, 0, -0.03f);
                Utils.SetActive(spriteCollectionFlag.gameObject, true);
                Utils.SetActive(labelName.transform.parent.gameObject, true);
            }
            else
            {
                Utils.SetActive(spriteCollectionFlag.gameObject, false);
                Utils.SetActive(labelName.transform.parent.gameObject, false);
            }
            Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, false);
        }
        else
        {
            Utils.SetActive(labelName.transform.parent.gameObject, false);
            Utils.SetActive(spriteCollectionFlag.gameObject, false);
            spriteBannerIcon.spriteName = Convert.ToString(response.Banner_icon);
            labelBannerName.text = response.Banner_name;
            Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, true);
        }


        // Owner present gives the occupied tint. Otherwise the region is green-yellow if it has a
        // resource and white if not.
        textureBackground.color = response.User_id == 0 ? (resourceType > 0 ? COLOR_HAD_RESOUCE : Color.white) : COLOR_OCCUPIED;
    }
    /// <summary>
    /// Shows a banner from the given strings without any response. It gives the same occupied look
    /// as an owned region in Init.
    /// </summary>
    public void SetBannerInfo(string bannerIcon, string bannerName)
    {
        spriteBannerIcon.spriteName = Convert.ToString(bannerIcon);
        labelBannerName.text = bannerName;
        Utils.SetActive(spriteBannerIcon.transform.parent.gameObject, true);
        Utils.SetActive(spriteCollectionFlag.gameObject, false);
        textureBackground.color = COLOR_OCCUPIED;
        Utils.SetActive(labelName.transform.parent.gameObject, false);
    }
    /// <summary>
    /// Checks resources in a fixed priority and stops at the first positive one. With Money 0 and
    /// Food 50, the result is type 7 with value 50. If none is positive, type stays 0 and
    /// resourceValue keeps its old value.
    /// </summary>
    private void translateResource()
    {
        resourceType = 0;
        if (response.Money > 0)
        {
            resourceType = 1;
            resourceValue = response.Money;
            return;
        }
        if (response.Food > 0)
        {
            resourceType = 7;
            resourceValue = response.Food;
            return;
        }
        if (response.Forces > 0)
        {
            resourceType = 13;
            resourceValue = response.Forces;
            return;
        }
        if (response.Exploit > 0)
        {
            resourceType = 3;
            resourceValue = response.Exploit;
            return;
        }
        if (response.Technique > 0)
        {
            resourceType = 6;
            resourceValue = response.Technique;
            return;
        }
        if (response.Prestige > 0)
        {
            resourceType = 4;
            resourceValue = response.Prestige;
            return;
        }
        if (response.General_soul > 0)
        {
            resourceType = 11;
            resourceValue = response.General_soul;
            return;
        }
    }
    /// <summary>
    /// Regions with no resource ignore clicks. ParentView must already be set, which
    /// PlunderMapInfomation does at Start.
    /// </summary>
    private void OnSelection()
    {
        if (resourceType > 0)
        {
            ParentView.OnSelectionMapItem(MapId);
        }
    }
}
