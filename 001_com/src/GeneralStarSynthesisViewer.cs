/*
 * Hosts the synthesis screen. At start it requests the player's star bag, and the package if none
 * is cached. It passes the star list and single-star updates to the GeneralStarPackage, and
 * forwards the selected star and owned charm totals to GeneralStarSynthesisInfo. It registers with
 * PackageManager so package changes trigger a delayed charm recount, and it unregisters on
 * destroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.cache.package;

public class GeneralStarSynthesisViewer : SceneViewer, IPackageUpdater
{
	public GeneralStarPackage starPack; 
	
	public GeneralStarSynthesisInfo synthesisInfo; 

	public GameObject objStarSynthesisTip; 

	private StarBagResponse currentStarItem;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		this.starPack.MParnt = base.gameObject; 
        // Without a cached package it is requested first; otherwise the charms are read right
        // away.
        if (PackageManager.instance.piPack == null)
        {
            RequestFactory.GetPackageOperation(1, 0, 0, 0);
        }
        else
            GetLuckyCharmNum();
            
        RequestFactory.SendPlayerStarBagRequest(0, 0, 0, 0, 0, 0, 0, false, false, 0); 
		
		PackageManager.instance.regist(this);
	}

	protected override void _OnDestroy ()
	{
		PackageManager.instance.unregist(this);
		base._OnDestroy ();
	}

	/// <summary>
	/// 设置
	/// </summary>
	/// <value>The star list.</value>
	public PlayerStarBagResponse StarList
	{
		set
		{
			PlayerStarBagResponse response = value; 
			this.starPack.playerStarBag = response.PlayerStarBag;
			if (response != null && response.PlayerStarBag.Count > 0 && objStarSynthesisTip != null)
			{
				Utils.SetActive(objStarSynthesisTip, true);
			}
		}
	} 

	public StarBagResponse StarBag
	{
		set
		{
			// When the returned star is one level above the shown one, an effect plays and the
			// panel refresh waits 1 second, invoked by method name. Otherwise the panel refreshes
			// at once. The package list always receives the new data.
			this.tempResponse = value;
			if(this.synthesisInfo.GeneralStar != null)
			{
				if(this.tempResponse.StarDetail.Star_lvl == this.synthesisInfo.GeneralStar.StarDetail.Star_lvl + 1)
				{
					UnityEngine.Object instObj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_SYNTHESIS_2);
					if (instObj != null)
					{
						Utils.getInst(gameObject, instObj);                	
					}
					base.Invoke("UpdateBagResponse", 1f);
				}
				else
				{
					UpdateBagResponse();
				}
			}

			this.starPack.StarBag = this.tempResponse;		
		}
	}
	
	/// <summary>
	/// 更新星级信息
	/// </summary>
	private void UpdateBagResponse()
	{
		// Applied only while the same star is still shown, so a selection made during the delay is
		// not overwritten.
		if(tempResponse != null && this.synthesisInfo.GeneralStar != null && this.synthesisInfo.GeneralStar.Star_id == tempResponse.Star_id)
		{
			this.synthesisInfo.GeneralStar = this.tempResponse;
		}
	}

	private StarBagResponse tempResponse;

	private void OnSelectionStarItem(GeneralStarItem starItem)
	{
        currentStarItem = starItem.Response;
		this.synthesisInfo.GeneralStar = starItem.Response;
		// The hint object is removed on the first selection.
		if (objStarSynthesisTip != null)
		{
			Utils.SetActive(objStarSynthesisTip, false);
			GameObject.Destroy(objStarSynthesisTip);
			objStarSynthesisTip = null;
		}
	}

	private void OnSynthesisOperation(int keyEvent)
	{
		if (keyEvent == 1)
		{
            /// 退出
			OnBack();
		}
	}

    /// <summary>
    /// 刷新list数据
    /// </summary>
    /// <param name="item"></param>
    /// <param name="type"></param>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if ((item.GetUpdateItemType() == UpdateItemType.ITEM_NUM_RELOAD && type == UpdateType.PACKAGE_ITEM_UPDATE) ||
            (item.GetUpdateItemType() == UpdateItemType.ITEM_NUM_RESET)
            )
        {
            // Recount delayed by 0.1 s and invoked by method name.
            base.Invoke("GetLuckyCharmNum", 0.1f);
        }
    }

    /// <summary>
    /// Sums the counts of all bag entries of goods type 4 (lucky) and type 5 (protection). The
    /// first entry of each type is the one passed on, so lucky stacks of 3 and 5 give that first
    /// item with a count of 8.
    /// </summary>
    public void GetLuckyCharmNum()
    {
        if (PackageManager.instance.piPack != null)
        {
            //执行最终的更新操作
            BagResponse lucky = null;
            BagResponse probility = null;
            int lucklyCount = 0;
            int probilityCount = 0;
            List<BagItem> items = PackageManager.instance.piPack.Bags;
            int length = items.Count;
            for (int i = 0; i < length; i++)
            {
                BagResponse response = items[i].Response;
                if (response.ItemDetail.SingleGoodsType == 4)
                {
                    if (lucky == null)
                    {
                        lucky = response;
                        lucklyCount = response.Nums;
                    }
                    else
                    {
                        lucklyCount += response.Nums;
                    }

                }
                else if (response.ItemDetail.SingleGoodsType == 5)
                {
                    if (probility == null)
                    {
                        probility = response;
                        probilityCount = response.Nums;
                    }
                    else
                    {
                        probilityCount += response.Nums;
                    }

                }
            }

            //更新护符
            synthesisInfo.SetSynthesisCharm(lucky, lucklyCount, probility, probilityCount);
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {

    }
}
