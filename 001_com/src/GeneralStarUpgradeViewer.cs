using System.Text;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.prefab;

/// <summary>
/// Star upgrade: the star bag beside a general and the star on it. A star dropped on the general's
/// cell (CellType 1) is put on the general (request 89 type 1); the general's star dropped on the
/// bag's cell (CellType 0) goes back to the bag (type 2). The bag comes with PlayerStarBag, changes
/// with StarBag, and StarDetail shows the general's star.
/// </summary>
public class GeneralStarUpgradeViewer : SceneViewer
{
	/// <summary>Parent of the star bag (component Param.GENERAL_STAR_LIST).</summary>
	public Transform transStarList;
	public UILabel labelGeneral, labelName, labelLv, labelAttribute;
	/// <summary>The general's cell: the star he wears shows in it, to be dragged back to the bag.</summary>
	public GeneralStarCell cellGeneral;

	private GeneralStarPackage starPack;
	private GeneralStarItem wornStar;
	private GeneralResponse general;

	protected override void _OnStart ()
	{
		base._OnStart ();
		starPack = AddComponent<GeneralStarPackage>(transStarList.gameObject, Param.GENERAL_STAR_LIST);
		starPack.MParnt = gameObject;
		if (general == null)
		{
			General = GeneralManager.instance.GetFirstGeneral();
		}
		// Opcode 0 with all other fields empty asks for the star bag.
		RequestFactory.SendPlayerStarBagRequest(0, 0, 0, 0, 0, 0, 0, false, false, 0);
	}

	/// <summary>The general whose star is shown; the first general when none is given.</summary>
	public GeneralResponse General
	{
		set
		{
			general = value;
			labelGeneral.text = general == null ? "" : general.Name;
			StarDetail = general == null ? null : general.GeneralStar;
		}
	}

	public PlayerStarBagResponse StarList
	{
		set
		{
			starPack.playerStarBag = value.PlayerStarBag;
		}
	}

	/// <summary>A bag star changed (General_id 0), or a star went onto the general.</summary>
	public StarBagResponse StarBag
	{
		set
		{
			StarBagResponse bag = value;
			if (bag.General_id == 0)
			{
				starPack.StarBag = bag;
			}
			else if (general != null && bag.General_id == general.General_id)
			{
				general.GeneralStar = bag.StarDetail;
				StarDetail = bag.StarDetail;
			}
		}
	}

	public StarDetailResponse StarDetail
	{
		set
		{
			StarDetailResponse star = value;
			labelName.text = star == null ? "" : star.StarName;
			labelLv.text = star == null ? "" : "Lv." + star.Star_lvl;
			StringBuilder sb = new StringBuilder();
			if (star != null && star.AttributeMap != null)
			{
				foreach (KeyValuePair<byte, int> attribute in star.AttributeMap)
				{
					if (sb.Length > 0)
					{
						sb.Append("\n");
					}
					sb.Append(GameCache.PropertiesNameMapping[attribute.Key]).Append("：").Append(attribute.Value);
				}
			}
			labelAttribute.text = sb.ToString();
			if (wornStar == null && star != null)
			{
				wornStar = Utils.getInst(cellGeneral.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM)).GetComponent<GeneralStarItem>();
			}
			if (wornStar != null)
			{
				wornStar.StarDetail = star;
				Utils.SetActive(wornStar.gameObject, star != null);
			}
		}
	}

	/// <summary>A star item was dropped on one of the cells; it goes back to its place until the
	/// server answers.</summary>
	public void OperationStar(GeneralStarItem item, GeneralStarCell cell)
	{
		StarDetailResponse star = item.StarDetail;
		if (cell.CellType == 1 && general != null && star.General_id == 0)
		{
			RequestFactory.SendPlayerStarBagRequest(1, star.Star_id, star.Star_id, general.General_id, 0, 0, 0, false, false, 0);
		}
		else if (cell.CellType == 0 && star.General_id != 0)
		{
			RequestFactory.SendPlayerStarBagRequest(2, star.Star_id, star.Star_id, star.General_id, 0, 0, 0, false, false, 0);
			if (general != null && general.General_id == star.General_id)
			{
				general.GeneralStar = null;
				StarDetail = null;
			}
		}
		item.Back();
	}
}
