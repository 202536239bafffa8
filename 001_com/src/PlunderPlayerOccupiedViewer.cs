/*
 * Pre-battle view for a region: the player's own card, the defender's card, the defender's
 * generals placed in slots, and the resources on offer. The player card is filled in _OnStart from
 * player properties. The Response setter rebuilds the defender card, soldiers and resource list
 * each time it is assigned. The view subscribes to three inspire properties in _OnStart and
 * unsubscribes in _OnDestroy, and UpdatePlayerProperty writes their values into labels.
 * OnStartFight sends a fight request for key 1 and a shuffle request for key 2, using the stored
 * response.
 */
using System;
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think;
using com.think.data.cache;
using com.think.data.prefab;
using com.think.data.rule;

public class PlunderPlayerOccupiedViewer : SceneViewer, PlayerPropertyUpdater
{
    public UILabel labelTitle;
	public PlunderPlayerItem playerMe;
	public PlunderPlayerItem playerMonster;
	
	public GameObject prfabsSolider;
	public Transform[] tempDefenderTrans;
	public UILabel labelFightAdd;
	public UILabel labelXiaoHao;
	
	private List<FightSoliderScript> fightSoliders;

    /// <summary>
    /// Templates in which fight_key "&amp;" is replaced by a value, so fight_tip with 20 becomes
    /// "+20%".
    /// </summary>
    private string fight_tip = "+&%";
    private string guwu_tip = "&军功";
    private string guwu_tip2 = "&元宝";
    private string fight_key = "&";
    private string map_tip = "&（被占领）";
    private PlayerNewPlunderMapResponse response;
    public List<PlunderResourseItem> items;
    public UIGrid gridResourse;
    public GameObject objJunShi;
	protected override void _OnStart ()
	{
		base._OnStart ();
		PlayerManager.instance.Regist (Property.plunder_inspire, this, true);
		PlayerManager.instance.Regist (Property.plunder_inspire_exploit, this, true);
		PlayerManager.instance.Regist (Property.plunder_inspire_gold, this, true);
		playerMe.SetViewInfo (Convert.ToString (PlayerManager.instance.GetProperty (Property.userName)), Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.fight_capacity)), Convert.ToString (PlayerManager.instance.Icon), Convert.ToString (PlayerManager.instance.GetProperty (Property.banner_name)), Convert.ToString (PlayerManager.instance.GetProperty (Property.banner_icon)), Convert.ToInt32 (PlayerManager.instance.GetProperty (Property.user_id)),string.Empty);
       
	}
	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist (Property.plunder_inspire, this);
        PlayerManager.instance.Unregist (Property.plunder_inspire_exploit, this);
        PlayerManager.instance.Unregist (Property.plunder_inspire_gold, this);
		base._OnDestroy ();
	}

	/// <summary>
	/// Key 1 asks to fight and key 2 asks to shuffle, both for the stored target and map. Other
	/// keys are ignored. A Response must have been assigned first.
	/// </summary>
	private void OnStartFight(int keyEvent){
		if (keyEvent == 1) {
			RequestFactory.SendNewPlunderRequest ((byte)NEW_PLUNDER_STEP.STEP_PK,response.User_id,response.MapId);
		} else if (keyEvent == 2) {
            
            int curGold = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
            int oldGold = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
            if (oldGold > 0 && curGold < oldGold)
            {
                this.SceneManager.AddTips("元宝不够");
                return;
            }

            RequestFactory.SendNewPlunderRequest((byte)NEW_PLUNDER_STEP.STEP_SHUFFLE, response.User_id, response.MapId);
		}
	}

	public PlayerNewPlunderMapResponse Response{
		set {
            response = value;
			playerMonster.SetViewInfo (response.Name, response.Fighting, response.Image + "", response.Banner_name + "", response.Banner_icon + "", response.User_id,string.Empty);
			playerMonster.MapId = response.MapId;
            // MapId is 1-based, so map 3 takes its name from countyIntroduceName[2].
            labelTitle.text = Utils.replace(map_tip, fight_key,Param.countyIntroduceName[response.MapId-1]);
			if (fightSoliders == null) {
				fightSoliders = new List<FightSoliderScript> ();
			}
			// Soldiers from the previous response are destroyed before new ones are created.
			// Entries already destroyed compare equal to null and are skipped.
			foreach (FightSoliderScript old in fightSoliders) {
				if (old != null)
					Destroy (old.gameObject);
			}
			fightSoliders.Clear ();
			if (response.PlayerFightData.GeneralMap != null) {
				foreach (byte each in response.PlayerFightData.GeneralMap.Keys) {
                    // Keys 0 to 8 each place a soldier in the matching defender slot. Any other
                    // key instead turns on objJunShi.
                    if (each >= 0 && each < 9)
                    {
                        GameObject obj = Utils.getInst(tempDefenderTrans[each].gameObject, prfabsSolider);
                        if (obj != null)
                        {
                            FightSoliderScript soliderInfo = obj.GetComponent<FightSoliderScript>();
                            soliderInfo.Key_Index = each;
                            soliderInfo.Information = response.PlayerFightData.GeneralMap[each];
                            fightSoliders.Add(soliderInfo);
                        }
                    }
                    else
                    {
                        Utils.SetActive(objJunShi, true);
                    }
				}
			}

            // The first resource reuses the template item and each further one clones it into the
            // grid; clones from an earlier response are removed first.
            for (int i = items.Count - 1; i >= 1; i--)
            {
                // Walks backwards so RemoveAt does not shift unvisited entries, and stops before
                // index 0, the template.
                if (items[i] != null)
                    Destroy(items[i].gameObject);
                items.RemoveAt(i);
            }
            // When the field is unset or empty, no resource is set on the template item, so it
            // keeps its last content.
            if (response.__isset.plunder_resource && response.Plunder_resource.Count > 0)
            {
                SetPlunderItemInfo(response.Plunder_resource[0], items[0]);
                for (int i = 1; i < response.Plunder_resource.Count; i++)
                {
                    GameObject go = Utils.getInst(gridResourse.gameObject, items[0].gameObject);
                    PlunderResourseItem item = go.GetComponent<PlunderResourseItem>();
                    SetPlunderItemInfo(response.Plunder_resource[i], item);
                    items.Add(item);
                }
                // Repositions the grid only when clones were added.
                if (items.Count > 1)
                    gridResourse.Reposition();

            }
        }
    }

    /// <summary>
    /// Type is 1-based into SOURCE_NAME and SOURCE_ICON, and the name is cut to its first two
    /// characters. Type 11 with Num 0 shows "???" in place of the converted number.
    /// </summary>
    private void SetPlunderItemInfo(ResourceResponse resourse,PlunderResourseItem item)
    {

        String num = Utils.convertData(resourse.Num);
        if (resourse.Type == 11 && resourse.Num == 0)
        {
            num = "???";
        }
        item.SetResourseInfo(num, Param.SOURCE_NAME[resourse.Type-1].Substring(0,2),Param.SOURCE_ICON[resourse.Type-1]);
    }

	public override void _OnReset ()
	{
		base._OnReset ();
		// Refreshes each soldier from the current GeneralMap, using the slot key it was created
		// with.
		if (fightSoliders != null && response!=null && response.PlayerFightData.GeneralMap != null) {
			foreach (FightSoliderScript each in fightSoliders) {
				each.Information = response.PlayerFightData.GeneralMap[each.Key_Index];
			}
		}
	}	
	/// <summary>
	/// The inspire bonus always updates its label. The exploit and gold costs share labelXiaoHao
	/// and only replace its text when positive, so a zero keeps the previous text.
	/// </summary>
	public void UpdatePlayerProperty (Property p, object value){
        if (p == Property.plunder_inspire)
        {
            labelFightAdd.text = Utils.replace(fight_tip, fight_key, Convert.ToString(value));
        }
        else if (p == Property.plunder_inspire_exploit)
        {
            int exploit = Convert.ToInt32(value);
            if (exploit > 0)
            {
                labelXiaoHao.text = Utils.replace(guwu_tip, fight_key, "" + exploit);
            }
        }
        else if (p == Property.plunder_inspire_gold)
        {
            int gold = Convert.ToInt32(value);
            if (gold > 0)
            {
                labelXiaoHao.text = Utils.replace(guwu_tip2, fight_key, "" + gold);
            }
        }
    }

    
}
