/*
 * Switches a two-area map between a tin view and an ore view, and asks the server for the
 * positions in whichever area is shown. OnPressNext flips which of tinObj and oreObj is active. It
 * then relabels the two buttons, swaps the map texture, destroys the banners spawned for the
 * previous area, clears the detail viewer, and sends a request whose area type is 1 when tinObj is
 * active and 2 otherwise. UpdatePositionInfo writes one position response into the matching build
 * slot, its countdown and its owner label, and may add a banner. It then passes the response on to
 * an open menu viewer showing the same area and slot. UpdateAll must create the banners list
 * before UpdatePositionInfo adds to it.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.io;
using com.think.messages;
using UnityEngine;

public class TInOreViewScript : SceneViewer
{
    public GameObject tinObj;
    public GameObject oreObj;
    public GameObject banner;
    public GameObject[] build_tin;
    public GameObject[] build_ore;
    public GameObject buttonDetail;
    public GameObject buttonNext;
    public GameObject mapObj;

    /// <summary>
    /// Banner instances spawned under build slots; each area switch destroys and clears them so
    /// flags from one area do not stay over the other.
    /// </summary>
    private List<GameObject> banners;

    protected override void _OnStart()
    {
        base._OnStart();        
    }

    public override void OnBack()
    {
        base.OnBack();
        // After the base handling, the scene manager returns to the previous scene.
        this.SceneManager.BackScene();
    }

    private void OnPressViewDetail()
    {
    }

    private void OnPressNext()
    {
        // Flipping both keeps exactly one of the two areas visible, as long as they start in
        // opposite states.
        NGUITools.SetActive(tinObj, !Utils.IsActive(tinObj));
        NGUITools.SetActive(oreObj, !Utils.IsActive(oreObj));

        UILabel labelNext = buttonNext.GetComponentInChildren<UILabel>();
        // The next and detail buttons get opposite area names: when tinObj is active, next uses
        // the first name and detail the second, and the reverse when it is not.
        string content = Utils.IsActive(tinObj) ? "银矿" : "农田";
        labelNext.text = "去" + content;

        UILabel labelDetail = buttonDetail.GetComponentInChildren<UILabel>();

        labelDetail.text = (!Utils.IsActive(tinObj) ? "银矿" : "农田") + "记录";
        content = Utils.IsActive(tinObj) ? "tin" : "ore";
        // The texture resource name follows the area that is now active.
        mapObj.renderer.material.mainTexture = Utils.LoadTextureAsResource(content);
        if (banners != null)
        {
            foreach (GameObject r in banners)
	        {
                GameObject.DestroyImmediate(r);
	        }
            banners.Clear();
        }
        // Clean drops the detail viewer's two record slots and log rows so it refills for the new
        // area; this is skipped when the manager has no such viewer.
        SceneViewer  viewer = SceneManager.Instance.getSceneViewer((int)SceneManager.EnumScenes.Scenes_TinOreDetailView);
        if (viewer != null)
	        ((TinOreDetailScript)viewer).Clean();
        // Area type 1 for tin and 2 otherwise, the same mapping GetAreaType returns.
        Send((byte)(Utils.IsActive(tinObj) ?1:2));
    }

    private void OnPressBuild(int index)
    {
    }

    void Send(byte type)
    {
        int id = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.where_id));
        
        RequestWrapper request;
        // Operation 0 with slot 0; the next byte is type minus one, so area 1 sends 0 and area 2
        // sends 1.
        RequestFactory.GetFarmlandOreRequest(out request, 0, id, type, (byte)(type - 1), 0);
        QueueCache.instance.sendRequest(request);
    }

    /// <summary>
    /// Compared against the menu viewer's Type in UpdatePositionInfo to tell whether the menu
    /// belongs to the shown area.
    /// </summary>
    public byte GetAreaType
    {
        get
        {
            return (byte)(Utils.IsActive(tinObj) ? 1 : 2);
        }
    }
    
    public void UpdateAll()
    {
        // Must run before UpdatePositionInfo takes its add path, which calls banners.Add.
        if (banners == null)
	    {
		    banners = new List<GameObject>();
	    }         
    }

    public void UpdatePosition(PositionResponse pr)
    {
    }

    /// <param name="isAdd">是否需要添加数据</param>
    private void UpdatePositionInfo(PositionResponse pr, bool isAdd)
    {
        // pr.Index picks the slot from the array of the active area, so it must be within that
        // array's bounds.
        GameObject obj = Utils.IsActive(tinObj) ?
                build_tin[pr.Index] : build_ore[pr.Index];
        
        TinOreCdScript tinOre = obj.GetComponentInChildren<TinOreCdScript>();
        // The response's Times value becomes the seconds the slot's countdown starts from.
        tinOre.Duration = pr.Times;
        UILabel[] start = obj.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < start.Length; i++)
        {
            if (start[i].name == "lable - Name")
            {
                // && binds tighter than ||: the name is blank when the slot is unowned, or when it
                // is doubled and belongs to another player; the player's own doubled slot gets the
                // name plus the double-yield suffix.
                if (pr.OwnerId == 0 || pr.IsDouble && !pr.IsSelf)
                    start[i].text = string.Empty;
                else
                {
                    start[i].text = pr.Name;
                    if (pr.IsDouble)
                        start[i].text += "(产量翻倍)";
                }
                    
                // Only the first label with this name is written.
                break;
            }
        }
        // true 添加 false 修改
        if (isAdd && pr.OwnerId != 0)
        {           
            // Banners go only on the player's own positions or on non-doubled ones; an existing
            // BannerScript child is reused so repeated adds do not stack banners.
            if(pr.IsSelf || !pr.IsDouble)
            {
	            BannerScript bs = obj.GetComponentInChildren<BannerScript>();
                if (bs == null)
                {
			        GameObject bannerObj = Utils.getInst(obj, banner, obj.transform);
                    // z of -1 puts the banner in front of the slot.
                    bannerObj.transform.localPosition = new Vector3(0f,0f, -1f);
                    banners.Add(bannerObj);
                    bs = bannerObj.GetComponentInChildren<BannerScript>();
                }
                bs.setInfo(pr.IsSelf);
                bs.SetQiZhi(!pr.IsDouble,pr.Signal);
		    }
        }
        // 如果菜单是打开的 则把值传过去
        TinOreMenuInfoScript menu = (TinOreMenuInfoScript)SceneManager.Instance.getSceneViewer((int)
                   SceneManager.EnumScenes.Scenes_MenuInfoView);
        // The menu is refreshed only when it shows the same area type and slot index; assigning Pr
        // makes it redraw.
        if(menu != null && GetAreaType == menu.Type && pr.Index == menu.Pr.Index)
        {
            menu.Pr = pr;         
        }
    }    
}
