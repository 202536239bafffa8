using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Lists the player's current food, troops, merit and jade as rows rebuilt each time the screen
/// starts.
/// </summary>
public class CityInfoViewScript : SceneViewer
{
    public GameObject prefabListItem;

    public UIDraggablePanel dragPanel;
    public UIGrid grid;

    #region Live cycle

    protected override void _OnStart()
    {
        base._OnStart();
        Init();
    }
    private void hideNotify()
    {
        if (grid.transform.childCount > 0)
        {
            // Destroy is deferred, so childCount stays the same inside this loop and every child
            // is reached.
            for (int i = 0; i < grid.transform.childCount; i++)
            {
                Destroy(grid.transform.GetChild(i).gameObject);
            }
        }
    }
    #endregion

    private void Init()
    {
        hideNotify();
        List<CityInfoItem> baseInfoList = getBaseInfoList();
        if (baseInfoList != null)
        {
            foreach (CityInfoItem item in baseInfoList)
            {
                GameObject citemObj = Utils.getInst(grid.gameObject, prefabListItem);
                citemObj.GetComponentInChildren<CityInfoItemViewScript>().InfoItem = item;
            }
            grid.Reposition();
        }
    }

    private List<CityInfoItem> getBaseInfoList()
    {
        List<CityInfoItem> infoList = new List<CityInfoItem>();
        infoList.Add(new CityInfoItem("粮草 : " + Utils.dataConversion(GetDate(com.think.data.cache.player.Property.food)) + "/" + Utils.dataConversion(GetDate(com.think.data.cache.player.Property.maxFood)), "10037"));
        infoList.Add(new CityInfoItem("兵力 : " + Utils.dataConversion(GetDate(com.think.data.cache.player.Property.forces)) + "/" + Utils.dataConversion(GetDate(com.think.data.cache.player.Property.maxForces)), "10038"));
        infoList.Add(new CityInfoItem("军功 : " + GetDate(com.think.data.cache.player.Property.exploit), "10040"));
        infoList.Add(new CityInfoItem("玉石 : " + GetDate(com.think.data.cache.player.Property.prestige), "10039"));
        return infoList;
    }

    /// <summary>
    /// A missing property counts as 0. Otherwise the value is cast to int, so values above int
    /// range throw an exception.
    /// </summary>
    private int GetDate(com.think.data.cache.player.Property p)
    {
        object obj = com.think.data.cache.player.PlayerManager.instance.GetProperty(p);
        if (obj != null)
            return System.Convert.ToInt32(obj);
        return 0;
    }
}
