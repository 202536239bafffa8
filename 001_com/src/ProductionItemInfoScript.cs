/*
 * Drives one item's panel with two views that slide between each other: a production view and a
 * XiLian view. The production view shows the product, its material, up to two attribute pairs and
 * up to four required materials, with owned counts from `parent` compared against required counts.
 * The XiLian view shows the item's troughs, lets the player lock up to two of three checkboxes,
 * and keeps a stone-cost text in step with the checks and the free-wash count. It handles the
 * unlock flow, which checks the level, asks for confirmation, plays a delayed effect and shows a
 * capacity popup. It also handles upgrade, batch wash and stone-purchase dialogs, sending requests
 * through `RequestFactory`. `PlayerManager` pushes fight capacity, stone count and free-wash count
 * into `UpdatePlayerProperty` between `Awake` and `OnDestroy`, and public setters take response
 * objects and redraw the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.manager.dialog;
using com.think.messages;
using Thrift.Collections;
using com.think.data.cache.player;

/// <summary>
/// Implements `PlayerPropertyUpdater` so the registrations made in `Awake` can deliver property
/// changes to `UpdatePlayerProperty`.
/// </summary>
public class ProductionItemInfoScript : MonoBehaviour, PlayerPropertyUpdater {

	/// <summary>
	/// One icon per material slot, indexed 0 to 3 and shown only for slots below the material
	/// count.
	/// </summary>
	public UISprite[] spriteIcon;
	/// <summary>
	/// Per-slot marker that `TipsByItemNum` turns on for a slot whose owned count is too low.
	/// </summary>
	public UISprite[] spriteCheckMack;
	/// <summary>
	/// Two labels per material slot: index `slot*2` holds "/required" and index `slot*2+1` holds
	/// the owned count.
	/// </summary>
	public UILabel[] labelDate;
	/// <summary>
	/// Entries 0 and 1 are the product and material names, 2 and 3 their intensify levels.
	/// </summary>
	public UILabel[] labelAttributes1;
	/// <summary>
	/// Name/value pairs for the product's attributes; the pair for attribute n sits at `n*2` and
	/// `n*2+1`, at most two pairs.
	/// </summary>
	public UILabel[] labelAttributes2;
	/// <summary>
	/// Same layout as `labelAttributes2`, but filled from the material's attribute values.
	/// </summary>
	public UILabel[] labelAttributes3;
	/// <summary>
	/// Entry 0 is the product icon, entry 1 the material icon.
	/// </summary>
	public UISprite[] spriteItemIcon;
	public UISprite[] spriteIntensifyIcon;
	
	
	/// <summary>
	/// Backing field shared by `ItemDetail` and `ItemDetailXiLianResponse`, so setting either
	/// replaces the item for both views.
	/// </summary>
	private ItemDetailResponse itemDetail;
	
	public GameObject objHasNumTips;
	
	/// <summary>
	/// Per-slot flag that is true when the owned count is below the required count;
	/// `SetMaterialNum` writes it, and `Init` allocates four slots only when the item has a
	/// material.
	/// </summary>
	private bool[] HasNum;
	
	public UILabel labelLimit;
	
	public UIButtonEventScript buttonProduction;
	public UIButtonEventScript buttonProductionGold;
	
	private GameObject objProdunction;
	
	/// <summary>
	/// Supplies owned material counts via `GetItemNum` and receives the post-unlock bag data via
	/// `AffterXiLianAffterEffect`.
	/// </summary>
	public ProductionViewScript parent;
	
	
	public ItemDetailResponse ItemDetail{
		get{
			return itemDetail;
		}
		set{
			// Trough checkboxes are reset only when a non-null item arrives whose instance differs
			// from the current one; reassigning the same instance or null keeps the current
			// checks.
			if( (this.itemDetail == null && value != null )||
				(this.itemDetail != null && value != null && value.InstanceID != itemDetail.InstanceID) ){
				if( value.EquipWashBase != null ){
					List<EquipWashTroughResponse> troughs = value.EquipWashBase.EquipWashTroughResponseList;
					if( troughs != null ){
						for(int i=0; i<checkBoxItems.Length; i++){
							// Each checkbox is shown only if the item has at least one trough, and
							// is unchecked with its lock background hidden; with zero troughs
							// every checkbox is hidden.
							ShowLock(i+1, troughs.Count==0?false:true, true);
						}
					}
				}
			}
			// The field is replaced and `Init` redraws on every set, including null or an
			// unchanged instance.
			itemDetail = value;
			this.Init();
		}
	}
	
	/// <summary>
	/// Number of materials the current recipe needs; bounds the loop in `UpdateMaterialTip`.
	/// </summary>
	private int packageProductionMaterialSpecies;
	/// <summary>
	/// Per-slot "owned count meets requirement" flags, reallocated by `Init` and filled by
	/// `SetMaterialNum`.
	/// </summary>
	private bool[] MaterialNumGnough;
	/// <summary>
	/// True while the shortage tip from `TipsByItemNum` is on screen; it stops `OnIntensify` from
	/// retriggering the tip until `CloseTips` clears it.
	/// </summary>
	private bool isTipsByNum = false;

    #region  洗练

    public UIButtonEventScript btnUnlockXiLian;
    public UpgradeXiLian goXiLian;
    public UICheckbox[] checkBoxItems;
    public GameObject[] goLockBGList;
    public GameObject goOffset;
    public UpgradeXiLianUnlockEffect goEffect;
    public UIButtonEventScript btnUpgrade;

    public GameObject goLock;
    public GameObject prefabUnlockEffect;

    public UILabel labelUnlockCost;
    public UILabel labelUnlockLevel;
    public ActiveTweenGroup animationJinJie;
    public ActiveTweenGroup animationJinjie2;
    public GameObject animationJinJie3;
    public UIButtonEventScript btnShowXiLian;

    /// <summary>
    /// Cached player values; `washFreeNum` above zero replaces the stone-cost text with a free-wash
    /// text everywhere the cost is built.
    /// </summary>
    private int washStoneNum = 0;
    private int washFreeNum = 0;
    private EquipWashBaseResponse equipWashBaseResponse;
    private EquipmentWashBaseDataResponse equipmentWashBaseDataResponse;
    private WashStoneShopResponse washStoneShopResponse;
    private WashStoneBuyResponse washStoneBuyResponse;
    /// <summary>
    /// Set by `OnJinJie` before the upgrade request and cleared whenever a non-null
    /// `EquipWashBaseResponse` is set.
    /// </summary>
    private bool needStarsPlayAni = false;
    /// <summary>
    /// Holds the bag data from an unlock reply until the delayed `UnlockXiLianEx` hands it to
    /// `parent`.
    /// </summary>
    private BagResponse unlockBagResponse = null;

    /// <summary>
    /// Previous and current fight capacity, shown together by the capacity popup after an unlock.
    /// </summary>
    private int capacity_value_old = 0, capacity_value_new = 0;

    void Awake()
    {
        // These three properties must match the three `Unregist` calls in `OnDestroy` and the
        // three branches in `UpdatePlayerProperty`.
        PlayerManager.instance.Regist(Property.fight_capacity, this, true);
        PlayerManager.instance.Regist(Property.wash_stone_num, this, true);
        PlayerManager.instance.Regist(Property.wash_free_num, this, true);
    }

    void Start()
    {
        // Both values start equal so the first capacity change shows as old-to-new rather than
        // zero-to-new.
        capacity_value_old = (int)PlayerManager.instance.GetProperty(Property.fight_capacity);
        capacity_value_new = capacity_value_old;
        RequestFactory.SendEquipmentWashRequest(0, 0, null, 255, 0);
        // Stone and free-wash counts are read directly here so the cost text has values before any
        // property update arrives.
        washStoneNum = (int)PlayerManager.instance.GetProperty(Property.wash_stone_num);
        washFreeNum = (int)PlayerManager.instance.GetProperty(Property.wash_free_num);
    }

    void OnDestroy()
    {
        // Unregisters the same three properties so `PlayerManager` no longer calls into this
        // object after it is destroyed.
        PlayerManager.instance.Unregist(Property.fight_capacity, this);
        PlayerManager.instance.Unregist(Property.wash_stone_num, this);
        PlayerManager.instance.Unregist(Property.wash_free_num, this);
    }

    private void Init()
    {
        // Fresh flags on every redraw, so shortage state from a previous item never leaks into the
        // new one.
        MaterialNumGnough = new bool[4];
        // Clears every slot first; with a null item the panel stays blank after this call.
        InitItemNumView();
        if (itemDetail != null)
        {
            Utils.SetActive(spriteItemIcon[0].gameObject, true);
            Utils.SetActive(spriteItemIcon[1].gameObject, true);
            spriteItemIcon[0].spriteName = System.Convert.ToString(itemDetail.IconID);
            if (itemDetail.Material != null)
            {
                spriteItemIcon[1].spriteName = System.Convert.ToString(ItemDetail.Material.Icon);
            }
            // The gold production button appears only at player level 40 or above, re-evaluated on
            // each `Init`.
            Utils.SetActive(buttonProductionGold.gameObject, System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel)) >= 40);
            if (itemDetail.Material != null)
            {
                packageProductionMaterialSpecies = itemDetail.Material.MaterialList.Count;
                labelAttributes1[0].text = itemDetail.GoodsName;
                labelAttributes1[0].color = Color_.GetTraitColor(itemDetail.Trait);
                labelAttributes1[1].text = itemDetail.Material.GoodsName;
                labelAttributes1[1].color = Color_.GetTraitColor(itemDetail.Material.Trait);
                labelAttributes1[2].text = System.Convert.ToString(itemDetail.IntensifyLevel);
                labelAttributes1[3].text = System.Convert.ToString(itemDetail.Material.IntensifyLevel);
                // `HasNum` is reallocated only on this path, so `SetMaterialNum` and
                // `TipsByItemNum` rely on an item with a material having passed through here.
                HasNum = new bool[4];
                byte index = 0;
                // Keys come from the material's attribute map and the same key is read from the
                // product's map, so the product's map is expected to hold each of the first two
                // material keys; the loop stops after two pairs.
                foreach (byte key in itemDetail.Material.AttributeMap.Keys)
                {
                    labelAttributes3[index * 2].text = GameCache.PropertiesNameMapping[key];
                    labelAttributes3[index * 2 + 1].text = System.Convert.ToString(itemDetail.Material.AttributeMap[key]);
                    labelAttributes2[index * 2].text = GameCache.PropertiesNameMapping[key];
                    labelAttributes2[index * 2 + 1].text = System.Convert.ToString(itemDetail.AttributeMap[key]);
                    Utils.SetActive(labelAttributes3[index * 2].gameObject, true);
                    Utils.SetActive(labelAttributes3[index * 2 + 1].gameObject, true);
                    Utils.SetActive(labelAttributes2[index * 2].gameObject, true);
                    Utils.SetActive(labelAttributes2[index * 2 + 1].gameObject, true);
                    index++;
                    if (index >= 2) break;
                }
                // With fewer than two pairs the second pair's labels are hidden. For example, one
                // key leaves `index` at 1, so entries 2 and 3 of both arrays are turned off.
                if (index < 2)
                {
                    NGUITools.SetActive(labelAttributes2[2].gameObject, false);
                    NGUITools.SetActive(labelAttributes2[3].gameObject, false);
                    NGUITools.SetActive(labelAttributes3[2].gameObject, false);
                    NGUITools.SetActive(labelAttributes3[3].gameObject, false);
                }
                UpdateMaterialNum();
            }
        }
    }

    /// <summary>
    /// Blanks text and hides icons for all four slots; each attribute and icon array must therefore
    /// hold at least four entries.
    /// </summary>
    private void InitItemNumView()
    {
        for (int i = 0; i < 4; i++)
        {
            Utils.SetActive(spriteIcon[i].gameObject, false);
            labelAttributes1[i].text = string.Empty;
            labelAttributes2[i].text = string.Empty;
            labelAttributes3[i].text = string.Empty;
        }
        Utils.SetActive(labelLimit.gameObject, false);
        Utils.SetActive(spriteItemIcon[0].gameObject, false);
        Utils.SetActive(spriteItemIcon[1].gameObject, false);
        foreach (UILabel label in labelDate)
        {
            label.text = string.Empty;
        }
    }

    /// <summary>
    /// Walks all four slots, shows only those below the material count, hides the shortage markers
    /// and asks `parent` for owned counts. Any slot that falls short turns on the limit state; for
    /// example, with two materials where the second is short, `allEnough` ends false and
    /// `setLimit(true)` runs. Requires a non-null `itemDetail`.
    /// </summary>
    public void UpdateMaterialNum()
    {
        bool allEnough = true;
        for (int i = 0; i < 4; i++)
        {
            if (itemDetail.Material != null && itemDetail.Material.MaterialList != null)
            {
                bool hasMaterial = i < itemDetail.Material.MaterialList.Count;
                Utils.SetActive(spriteIcon[i].gameObject, hasMaterial);
                Utils.SetActive(labelDate[i * 2].gameObject, hasMaterial);
                Utils.SetActive(labelDate[i * 2 + 1].gameObject, hasMaterial);
                Utils.SetActive(spriteCheckMack[i].gameObject, false);
                if (hasMaterial)
                {
                    MaterialNumGnough[i] = SetMaterialNum(i, parent.GetItemNum(itemDetail.Material.MaterialList[i].MaterialId));
                    if (!MaterialNumGnough[i]) allEnough = false;
                }
            }
        }
        // When the item has no material list the loop changes nothing, `allEnough` stays true and
        // the limit is cleared.
        setLimit(!allEnough);
    }

    /// <summary>
    /// Passes the flag straight to the gold button's state and shows the limit label only while a
    /// material is short.
    /// </summary>
    private void setLimit(bool isLimit)
    {
        buttonProductionGold.setState(isLimit);
        Utils.SetActive(labelLimit.gameObject, isLimit);
    }

    /// <summary>
    /// Recomputes the limit from the cached flags without querying counts again; it stops at the
    /// first short slot, and with zero materials it clears the limit.
    /// </summary>
    public void UpdateMaterialTip()
    {
        for (int i = 0; i < packageProductionMaterialSpecies; i++)
        {
            if (!MaterialNumGnough[i])
            {
                setLimit(true);
                return;
            }
        }
        setLimit(false);
    }

    /// <summary>
    /// Writes the icon, owned count and "/required" label for one slot and colours the count red
    /// when short, green otherwise. For example, 3 owned against 5 needed gives "3" in red with
    /// "/5", `HasNum` true and a return of false.
    /// </summary>
    public bool SetMaterialNum(int index, int num)
    {
        MaterialResponse material = itemDetail.Material.MaterialList[index];
        spriteIcon[index].spriteName = System.Convert.ToString(material.Icon);
        labelDate[index * 2 + 1].text = System.Convert.ToString(num);
        HasNum[index] = num < material.Nums;
        bool enough = true;
        if (num < material.Nums)
        {
            enough = false;
            labelDate[index * 2 + 1].color = Color_.GetColor(255, 91, 80);
        }
        else
        {
            labelDate[index * 2 + 1].color = Color_.GetColor(147, 255, 80);
        }
        labelDate[index * 2].text = "/" + material.Nums;
        MaterialNumGnough[index] = enough;
        return enough;
    }

    /// <summary>
    /// Scans from the last slot down and marks only the highest-index short slot, because of the
    /// `break`. For example, with `HasNum` = {true, false, true, false} only slot 2 gets its marker
    /// and the tip.
    /// </summary>
    private bool TipsByItemNum()
    {
        bool shown = false;
        for (int i = HasNum.Length - 1; i >= 0; i--)
        {
            if (HasNum[i])
            {
                Utils.SetActive(spriteCheckMack[i].gameObject, true);
                if (!shown)
                {
                    Utils.SetActive(objHasNumTips, true);
                    // Reparenting makes the tip bubble sit over that slot; position is set after
                    // reparenting, 80 units up, keeping the current z.
                    objHasNumTips.transform.parent = spriteCheckMack[i].transform.parent;
                    objHasNumTips.transform.localPosition = new Vector3(0f, 80f, objHasNumTips.transform.localPosition.z);
                    shown = true;
                    break;
                }
            }
        }
        // A shortage disables the production button and schedules `CloseTips` in 3 seconds;
        // returning false stops `OnIntensify` from sending the request.
        if (shown)
        {
            buttonProduction.setEnable(false);
            buttonProduction.setState(false);
            isTipsByNum = true;
            Invoke("CloseTips", 3f);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Undoes everything `TipsByItemNum` turned on: hides all markers and the tip, clears
    /// `isTipsByNum` and re-enables the production button.
    /// </summary>
    private void CloseTips()
    {
        for (int i = 0; i < HasNum.Length; i++)
        {
            Utils.SetActive(spriteCheckMack[i].gameObject, false);
        }
        isTipsByNum = false;
        Utils.SetActive(objHasNumTips, false);
        buttonProduction.setEnable(true);
        buttonProduction.setState(true);
    }

    /// <summary>
    /// Fills up to two name/value pairs in the same layout `Init` uses, stopping after the second
    /// key.
    /// </summary>
    private void SetAttribute(UILabel[] labelAttribute, Dictionary<byte, int> attributeMap)
    {
        byte index = 0;
        foreach (byte key in attributeMap.Keys)
        {
            labelAttribute[index * 2].text = GameCache.PropertiesNameMapping[key];
            labelAttribute[index * 2 + 1].text = System.Convert.ToString(attributeMap[key]);
            index++;
            if (index >= 2) break;
        }
    }

    /// <summary>
    /// `keyEvent` 1 checks materials first and does nothing while the tip is showing; `keyEvent` 2
    /// sends without any check. The `isTipsByNum` test comes before `TipsByItemNum` so an open tip
    /// is not shown a second time.
    /// </summary>
    private void OnIntensify(int keyEvent)
    {
        if (itemDetail != null)
        {
            if ((keyEvent == 1 && !isTipsByNum && TipsByItemNum()) || keyEvent == 2)
            {
                RequestFactory.GetEquipmentSynthesizeRequest(1, itemDetail.InstanceID);
            }
        }
    }

    /// <summary>
    /// `index` is 1-based. The test `Count &gt; index - 1` accepts 1 through `Count`; for example,
    /// with 2 materials index 2 opens element 1 and index 3 is ignored.
    /// </summary>
    private void OnSelectionItem(int index)
    {
        if (itemDetail != null && itemDetail.Material != null && itemDetail.Material.MaterialList != null
            && itemDetail.Material.MaterialList.Count > index - 1)
        {
            ProductionItemMateriaDetailScript detail = SceneManager.Instance.loadScene<ProductionItemMateriaDetailScript>(60021);
            if (detail)
            {
                detail.Response = itemDetail.Material.MaterialList[index - 1];
            }
        }
    }

    public int WashStoneNum
    {
        get { return washStoneNum; }
        set { washStoneNum = value; }
    }

    public int WashFreeNum
    {
        get { return washFreeNum; }
        set { washFreeNum = value; }
    }

    /// <summary>
    /// Shares the field with `ItemDetail` but never calls `Init`, so it redraws only the XiLian
    /// view. Unlike `ItemDetail`, it also treats a switch to null as a change, though the checkbox
    /// reset itself still needs a non-null value.
    /// </summary>
    public ItemDetailResponse ItemDetailXiLianResponse
    {
        get { return this.itemDetail; }
        set
        {
            if ((this.itemDetail == null && value != null) ||
                ((this.itemDetail != null && value == null) ||
                (this.itemDetail != null && value != null && value.InstanceID != itemDetail.InstanceID)))
            {
                if (value != null && value.EquipWashBase != null)
                {
                    List<EquipWashTroughResponse> troughs = value.EquipWashBase.EquipWashTroughResponseList;
                    if (troughs != null)
                    {
                        for (int i = 0; i < checkBoxItems.Length; i++)
                        {
                            ShowLock(i + 1, troughs.Count == 0 ? false : true, true);
                        }
                    }
                }
            }
            itemDetail = value;

            #region 洗练图标替换
            if (itemDetail != null)
            {
                int IconId = itemDetail.IconID;
                string GoodsName = itemDetail.GoodsName;
                int Trait = itemDetail.Trait;
                EquipWashBaseResponse EquipWashBase = itemDetail.EquipWashBase;

                //玩家等级
                int playerLevelXiLian = (int)PlayerManager.instance.GetProperty(Property.playerLevel);
                if (EquipWashBase != null)
                {
                    int minPlayerLvl = EquipWashBase.MinPlayerLvl;//装备首次开光前需要的洗练器玩家等级
                    // For example, player level 30 against a minimum of 35 shows the lock and a
                    // label built from 35; reaching 35 hides the lock and shows either the wash
                    // panel or the unlock button depending on `IsOpen`.
                    if (playerLevelXiLian >= minPlayerLvl)
                    {
                        ShowLockXiLian(false);
                        UnlockXiLian(EquipWashBase.IsOpen == 0 ? false : true);
                    }
                    else
                    {
                        ShowLockXiLian(true);
                        ShowUnlockXiLian(false);
                        if (labelUnlockLevel != null)
                        {
                            labelUnlockLevel.text = minPlayerLvl + "级开启";
                        }
                    }
                }
                //洗练图标替换
                if (goXiLian != null)
                {
                    goXiLian.SetIcon(IconId);
                    goXiLian.SetName(GoodsName, Trait);
                }

                // Forwards the wash data even when null; that setter then only stores it.
                this.EquipWashBaseResponse = itemDetail.EquipWashBase;
            }
            #endregion
        }
    }

    /// <summary>
    /// Redraws trough labels, the upgrade button and the stars from the wash data.
    /// `needStarsPlayAni` is cleared for any non-null value, even when `goXiLian` is absent.
    /// </summary>
    public EquipWashBaseResponse EquipWashBaseResponse
    {
        get { return equipWashBaseResponse; }
        set
        {
            equipWashBaseResponse = value;
            if (equipWashBaseResponse != null)
            {
                //洗练列表
                if (goXiLian != null)
                {
                    List<EquipWashTroughResponse> troughs = equipWashBaseResponse.EquipWashTroughResponseList;//洗练item
                    int levle = equipWashBaseResponse.Levle;//洗练item等级

                    if (goXiLian != null)
                    {
                        if (troughs != null)
                        {
                            for (int i = 0; i < troughs.Count; i++)
                            {
                                goXiLian.SetLabelTextSingle(troughs[i]);
                            }
                            // An empty trough list gets an explicit empty label, and further down
                            // the star count is forced to 0.
                            if (troughs.Count == 0)
                            {
                                goXiLian.SetLabelTextSingleNull();
                            }
                        }

                        if (btnUpgrade != null)
                        {
                            bool isCanUpgrade = (equipWashBaseResponse.IsCanUpgrade > 0 ? true : false);
                            string tip = equipWashBaseResponse.UpgradeLimitPrompt;
                            // When an upgrade is not possible, a non-empty limit prompt keeps the
                            // button visible but disabled beside the prompt; without a prompt the
                            // button is hidden.
                            if (!isCanUpgrade)
                            {
                                if (tip != null && tip != string.Empty)
                                {
                                    Utils.SetActive(btnUpgrade.gameObject, true);
                                    btnUpgrade.setEnable(false);
                                    btnUpgrade.setState(false);
                                    goXiLian.SetJinJieTip(true, tip);
                                }
                                else
                                {
                                    Utils.SetActive(btnUpgrade.gameObject, false);
                                    btnUpgrade.setEnable(false);
                                    btnUpgrade.setState(false);
                                    goXiLian.SetJinJieTip(false, tip);
                                }
                            }
                            else//可以进阶
                            {
                                btnUpgrade.setEnable(true);
                                btnUpgrade.setState(true);
                                goXiLian.SetJinJieTip(false, tip);

                                // The upgrade animation plays only when the button goes from
                                // hidden to shown, so repeated redraws while it is visible do not
                                // replay it. When `animationJinJie` is null, the button's active
                                // state is left unchanged here.
                                if (animationJinJie != null && !btnUpgrade.gameObject.activeInHierarchy)
                                {
                                    Utils.SetActive(btnUpgrade.gameObject, true);
                                    Utils.SetActive(animationJinJie.gameObject, true);
                                    animationJinJie.OnStart();
                                }
                            }
                        }
                    }
                    //开启星星
                    if (troughs == null || troughs.Count == 0)
                    {
                        goXiLian.SetStars(0, false);
                    }
                    else
                    {
                        goXiLian.SetStars(levle, false);
                    }
                }
                needStarsPlayAni = false;
            }
        }
    }

    /// <summary>
    /// Builds the cost text. With no free washes left, it costs 1 stone plus `LockTroughGoodNum`
    /// per checked box; for example, 2 per lock with two boxes checked gives a lock cost of 4 and a
    /// total of 5, with the lock share noted. With no data and no free washes the text is empty.
    /// The same formula appears in both `OnLockXiLianItems` overloads and in
    /// `UpdatePlayerProperty`.
    /// </summary>
    public EquipmentWashBaseDataResponse EquipmentWashBaseDataResponse
    {
        get { return equipmentWashBaseDataResponse; }
        set
        {
            equipmentWashBaseDataResponse = value;
            string washCost = string.Empty;
            if (washFreeNum > 0)
            {
                washCost = "亲，今日你还剩" + washFreeNum + "次免费洗炼";
            }
            else
            {
                int normalCost = 1;
                int tipNum = 0;//选中的个数
                for (byte i = 0; i < checkBoxItems.Length; i++)
                {
                       if (checkBoxItems[i].isChecked) tipNum++;
                }
                if (equipmentWashBaseDataResponse != null)
                {
                    int lockCost = equipmentWashBaseDataResponse.LockTroughGoodNum * tipNum * normalCost;
                    int totalCost = normalCost + lockCost;
                    washCost = "本次洗练花费" + totalCost + "个洗练石";
                    if (lockCost != 0) washCost += "(其中" + lockCost + "个用于锁定)";
                }
            }
            if (goXiLian != null)
            {
                goXiLian.SetCostTip(washCost);
            }
        }
    }

    /// <summary>
    /// Stores shop data, passes it to the batch wash viewer if that is open, and refreshes the
    /// stone buy dialog if that is open.
    /// </summary>
    public WashStoneShopResponse WashStoneShopResponse
    {
        get { return washStoneShopResponse; }
        set
        {
            this.washStoneShopResponse = value;
            UpgradeXiLianAllViewer upgradeXiLianAllViewer = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(60807);
            if (upgradeXiLianAllViewer != null) upgradeXiLianAllViewer.WashStoneShopResponse = this.washStoneShopResponse;
            UpdateXiLianAdd(washStoneShopResponse);
        }
    }

    /// <summary>
    /// Takes the new stone count from the purchase reply and updates this display plus the batch
    /// viewer's count and display; a null reply is stored without any redraw.
    /// </summary>
    public WashStoneBuyResponse WashStoneBuyResponse
    {
        get { return washStoneBuyResponse; }
        set
        {
            this.washStoneBuyResponse = value;
            if (washStoneBuyResponse != null)
            {
                washStoneNum = washStoneBuyResponse.WashStoneNum;
                SetXiLianShi(washStoneNum);
                UpgradeXiLianAllViewer upgradeXiLianAllViewer = SceneManager.Instance.getSceneViewer<UpgradeXiLianAllViewer>(60807);
                if (upgradeXiLianAllViewer != null)
                {
                    upgradeXiLianAllViewer.WashStoneNum = this.washStoneNum;
                    upgradeXiLianAllViewer.SetXiLianShi(washStoneNum);
                }
            }
        }
    }

    /// <summary>
    /// 显示洗练未开启锁
    /// </summary>
    /// <param name="m_show"> true ? 开启 : 锁住 </param>
    public void ShowLockXiLian(bool m_show)
    {
        if (goLock != null)
        {
            Utils.SetActive(goLock.gameObject, m_show);
        }
    }

    /// <summary>
    /// 显示未开启时解锁按键
    /// </summary>
    /// <param name="m_show"> true ? 开启 : 锁住 </param>
    public void ShowUnlockXiLian(bool m_show)
    {
        if (btnUnlockXiLian != null)
        {
            Utils.SetActive(btnUnlockXiLian.gameObject, m_show);
            // The gold cost label is written only when the button is being shown and wash data
            // exists.
            if (m_show && labelUnlockCost != null && equipWashBaseResponse != null)
            {
                labelUnlockCost.text = equipWashBaseResponse.ConsumeGold.ToString();
            }
        }
    }

    /// <summary>
    /// 点击开光按键
    /// </summary>
    void OnUnlockXiLian()
    {
        // Without wash data the required level stays 0, so the level check always passes and the
        // dialog shows a cost of 0.
        int consumeGold = 0;
        int playerLvl = 0;
        if (equipWashBaseResponse != null)
        {
            consumeGold = equipWashBaseResponse.ConsumeGold;//首次开光前需要消耗的元宝
            playerLvl = equipWashBaseResponse.MinPlayerLvl;//开光所需玩家等级
        }
        int playerLevelXiLian = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));//玩家等级
        bool flag = (playerLevelXiLian >= playerLvl) ? true : false;
        // For example, level 20 against a required 25 shows a tip with 25 and returns before any
        // dialog opens.
        if (!flag)
        {
            string strTip = "对不起，你需要达到玩家[FFC000]" + playerLvl + "[-]级。";
            SceneManager.Instance.AddTips(strTip);
            return;
        }
        string tip = "洗炼之前需要对装备进行开光，你需要花费[FFC000]" + consumeGold + "[-]元宝，确定吗？";
        // The dialog calls back by method name on this object, so `OnUnlockSure` and
        // `OnUnlockCanel` must keep these exact names.
        DialogManager.instance.OpenDialog(tip, base.gameObject, "OnUnlockSure", "OnUnlockCanel");
    }

    /// <summary>
    /// 确定开光
    /// </summary>
    void OnUnlockSure()
    {
        int InstanceID = 0;
        if (itemDetail != null)
        {
            InstanceID = itemDetail.InstanceID;
            // Sends the unlock request only when an item is set; the instance ID identifies which
            // equipment to unlock.
            RequestFactory.SendEquipmentWashRequest(1, InstanceID, null, 255, 0);//开光申请
        }
    }

    /// <summary>
    /// 取消开光
    /// </summary>
    void OnUnlockCanel()
    {
    }

    /// <summary>
    /// 解锁洗练界面
    /// </summary>
    public void UnlockXiLian(bool m_unlock)
    {
        if (goXiLian != null)
        {
            // The wash panel and the unlock button are always set opposite to each other; the show
            // button follows the panel.
            Utils.SetActive(goXiLian.gameObject, m_unlock);
            ShowUnlockXiLian(!m_unlock);

            if (btnShowXiLian != null) Utils.SetActive(btnShowXiLian.gameObject, m_unlock);
        }
    }

    /// <summary>
    /// 解锁
    /// </summary>
    /// <param name="m_response"> 解锁成功后返回的数据 </param>
    public void UnlockXiLian(EquipmentWashOpenResponse m_response)
    {
        // Only a reply whose instance ID matches the current item is applied; replies for other
        // items are ignored.
        if (m_response != null && itemDetail != null && m_response.InstanceId == itemDetail.InstanceID)
        {
            ResetPosXiLian();

            if (goXiLian != null) Utils.SetActive(goXiLian.gameObject, false);
            if (btnUnlockXiLian != null) Utils.SetActive(btnUnlockXiLian.gameObject, false);
            
            unlockBagResponse = m_response.BagResponse;
            // The bag data is handed to `parent` 2.2 seconds later, after the unlock effect has
            // had time to play.
            Invoke("UnlockXiLianEx", 2.2f);
            
            // The effect is spawned under `btnShowXiLian`, so that button must be assigned
            // whenever `goEffect` and `prefabUnlockEffect` are both set.
            if (goEffect != null && prefabUnlockEffect != null)
            {
                GameObject go = Utils.getInst(btnShowXiLian.gameObject, prefabUnlockEffect);
            }

            if (itemDetail.EquipWashBase != null)
            {
                // Marks the cached wash data as open so a later redraw of this same object shows
                // the wash panel instead of the unlock button.
                itemDetail.EquipWashBase.IsOpen = 1;
            }

            // 开光战力提示
            KaiGuangChengGongViewer view = SceneManager.Instance.loadScene<KaiGuangChengGongViewer>(60809);
            if (view != null)
            {
                // Shows the capacity values recorded so far; if the capacity update comes in after
                // this, `UpdatePlayerProperty` refreshes the open popup.
                view.SetValue(capacity_value_old);
                view.SetValue2(capacity_value_new);
            }
        }
    }

    void UnlockXiLianEx()
    {
        if (parent != null) parent.AffterXiLianAffterEffect(unlockBagResponse);
    }

    /// <summary>
    /// Reveals the wash panel, slides to it and shows every lock checkbox unchecked with its
    /// background hidden.
    /// </summary>
    public void AffterXiLianAffterEffect()
    {
        UnlockXiLian(true);
        OnShowXiLian();
        ShowLockAll(true, true);
    }

    /// <summary>
    /// 切换到洗练界面
    /// </summary>
    public void OnShowXiLian()
    {
        // Slides forward only when `goOffset` is active in the hierarchy; `OnShowHeCheng` plays
        // the reverse without that check.
        if (goOffset != null && goOffset.activeInHierarchy)
        {
            TweenPosition tween = goOffset.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.Play(true);
            }
        }
    }

    /// <summary>
    /// 切换到合成界面
    /// </summary>
    public void OnShowHeCheng()
    {
        if (goOffset != null)
        {
            TweenPosition tween = goOffset.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.Play(false);
            }
        }
    }

    /// <summary>
    /// 点击洗练按键
    /// </summary>
    void OnXiLian()
    {
		// Checkbox i maps to trough i, so the trough list order must match the checkbox order. The
		// checked troughs' `Index` values go out as the set of locked troughs. Requires
		// `equipWashBaseResponse` whenever an item is set.
		int InstanceID = 0;
		if( itemDetail != null ) {
			InstanceID = itemDetail.InstanceID;
			THashSet<byte> ids = new THashSet<byte>();
			List<EquipWashTroughResponse> troughResponseList = equipWashBaseResponse.EquipWashTroughResponseList;//洗练
			if( troughResponseList != null ) {
				for(byte i=0; i<checkBoxItems.Length; i++) {
					if(checkBoxItems[i].isChecked) {
						ids.Add(troughResponseList[i].Index);
					}
				}
			}
			RequestFactory.SendEquipmentWashRequest(2, InstanceID, ids, 255, 0);
		}
    }

    void OnXiLianAll() {
        // Without wash base data the VIP threshold is 0, so every player passes and the batch
        // viewer opens.
        int vipLvl = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
        int batchWashMinVipLoat = 0;
        if (equipmentWashBaseDataResponse != null)
        {
            batchWashMinVipLoat = equipmentWashBaseDataResponse.BatchWashMinVip;
        }
        if (vipLvl >= batchWashMinVipLoat)
        {
            UpgradeXiLianAllViewer m_viewer = SceneManager.Instance.loadScene<UpgradeXiLianAllViewer>(60807);
            if (m_viewer != null && parent != null)
            {
                m_viewer.ItemDetailResponse = itemDetail;
                m_viewer.EquipmentWashBaseDataResponse = equipmentWashBaseDataResponse;
                if (itemDetail != null)
                {
                    RequestFactory.SendEquipmentWashRequest(8, itemDetail.InstanceID, null, 255, 0);
                }

                //目前界面上使用到的锁定配置
                bool[] m_openList = new bool[3];
                for (int i = 0; i < checkBoxItems.Length; i++)
                {
                    m_openList[i] = checkBoxItems[i].isChecked;
                }
                m_viewer.OnLockXiLianItems(m_openList);
               
            }
        }
        else
        {
            string message = "对不起，你需要到达VIP" + batchWashMinVipLoat;
            SceneManager.Instance.AddTips(message);
        }
    }

    /// <summary>
    /// 洗炼进阶
    /// </summary>
    void OnJinJie()
    {
        // Sets the flag before sending the upgrade request; the next non-null
        // `EquipWashBaseResponse` clears it.
        int InstanceID = 0;
        if (itemDetail != null)
        {
            needStarsPlayAni = true;
            InstanceID = itemDetail.InstanceID;
            RequestFactory.SendEquipmentWashRequest(3, InstanceID, null, 255, 0);
        }
    }

    /// <summary>
    /// 重置洗练位置
    /// </summary>
    public void ResetPosXiLian()
    {
        if (goOffset != null)
        {
            // Temporarily activates `goOffset` so its tween can be played in reverse, then
            // restores the previous inactive state.
            bool oldActive = goOffset.activeInHierarchy;
            Utils.SetActive(goOffset, true);
            TweenPosition tween = goOffset.GetComponent<TweenPosition>();
            if (tween != null)
            {
                tween.Play(false);
            }
            if (!oldActive)
            {
                Utils.SetActive(goOffset, false);
            }

            // Snaps the position to zero after the tween call, since reversing the tween alone
            // need not leave it at the origin.
            goOffset.transform.localPosition = new Vector3(0f, 0f, 0f);//修复ios洗练奖杯图标位置不对
        }
    }

    /// <summary>
    /// 锁定/解锁洗练项
    /// </summary>
    /// <param name="m_index"> 洗练项索引 （ 1 - 2 ）</param>
    void OnLockXiLianItems(int m_index)
    {
        // `m_index` is 1-based and must fit both `checkBoxItems` and `goLockBGList`; anything else
        // is logged and ignored.
        if (m_index < 1 || m_index > checkBoxItems.Length || m_index > goLockBGList.Length)
        {
            Debug.Log("error!");
            return;
        }
        bool m_show = !checkBoxItems[m_index - 1].isChecked;//点击后选中状态

        int selectNum = 0;//被选中数量
        // Counts the clicked box plus boxes already checked and shows their lock backgrounds,
        // while `item` records the last unchecked box (1-based). At two locks the remaining box is
        // hidden and unchecked. For example, with box 1 checked, clicking box 2 gives `selectNum2`
        // 2 and `item` 3, so box 3 disappears and at most two of three can be locked.
        if (m_show)
        {
            int selectNum2 = 0;
            int item = 0;
            for (int i = 0; i < checkBoxItems.Length; i++)
            {
                UICheckbox check = checkBoxItems[i];
                if (i == m_index - 1)
                {
                    selectNum2++;
                    Utils.SetActive(goLockBGList[i].gameObject, true);
                }
                else if (check.isChecked)
                {
                    selectNum2++;
                    Utils.SetActive(goLockBGList[i].gameObject, true);
                }
                else
                {
                    item = i + 1;
                }
            }
            //解锁2个洗练项
            if (selectNum2 >= 2)
            {
                ShowLock(item, false, true);
            }

            selectNum = selectNum2;

        }
        else
        {
            // Unlocking hides the clicked box's background, counts the other checked boxes, and
            // re-shows unchecked any checkbox that is not active in the hierarchy. This method
            // never sets `isChecked` on the clicked box itself.
            int selectNum2 = 0;
            for (int i = 0; i < checkBoxItems.Length; i++)
            {
                UICheckbox check = checkBoxItems[i];

                if (i == m_index - 1)
                {
                    Utils.SetActive(goLockBGList[i].gameObject, false);
                }

                if (check.isChecked && i != m_index - 1) selectNum2++;

                //解锁2个洗练项
                if (!check.gameObject.activeInHierarchy)
                {
                    ShowLock(i + 1, true, true);
                }
            }
            selectNum = selectNum2;
        }

        string washCost = string.Empty;

        // The cost text uses the selection count computed above, not the checkboxes' current
        // `isChecked` values.
        if (washFreeNum > 0)
        {
            washCost = "亲，今日你还剩" + washFreeNum + "次免费洗炼";
        }
        else
        {
            int normalCost = 1;
            if (equipmentWashBaseDataResponse != null)
            {
                int lockCost = equipmentWashBaseDataResponse.LockTroughGoodNum * selectNum * normalCost;
                int totalCost = normalCost + lockCost;
                washCost = "本次洗练花费" + totalCost + "个洗练石";
                if (lockCost != 0) washCost += "(其中" + lockCost + "个用于锁定)";
            }
        }
        if (goXiLian != null)
        {
            goXiLian.SetCostTip(washCost);
        }
    }

    /// <summary>
    /// 设置锁定配置
    /// </summary>
    /// <param name="m_openlist"> 锁定配置 </param>
    public void OnLockXiLianItems(bool[] m_openlist)
    {
        // Requires exactly three entries, matching `goLockBGList`; otherwise it logs and changes
        // nothing.
        if (m_openlist.Length != 3 || m_openlist.Length != goLockBGList.Length)
        {
            Debug.Log("error!");
            return;
        }
        int m_openNum = 0;
        int defaultOpenIndex = 0;
        for (int i = 0; i < m_openlist.Length; i++)
        {
            Utils.SetActive(checkBoxItems[i].gameObject, true);
            checkBoxItems[i].isChecked = m_openlist[i];
            Utils.SetActive(goLockBGList[i].gameObject, m_openlist[i]);

            if (m_openlist[i])
            {
                m_openNum++;
            }
            else
            {
                defaultOpenIndex = i;
            }
        }
        // With two locks the unchecked box is hidden; for example, {true, false, true} leaves
        // `defaultOpenIndex` 1, hides box 2 and prices two locks.
        if (m_openNum == 2)
        {
            Utils.SetActive(checkBoxItems[defaultOpenIndex].gameObject, false);
            Utils.SetActive(goLockBGList[defaultOpenIndex].gameObject, false);
        }

        string washCost = string.Empty;

        if (washFreeNum > 0)
        {
            washCost = "亲，今日你还剩" + washFreeNum + "次免费洗炼";
        }
        else
        {
            int normalCost = 1;
            if (equipmentWashBaseDataResponse != null)
            {
                int lockCost = equipmentWashBaseDataResponse.LockTroughGoodNum * m_openNum * normalCost;
                int totalCost = normalCost + lockCost;
                washCost = "本次洗练花费" + totalCost + "个洗练石";
                if (lockCost != 0) washCost += "(其中" + lockCost + "个用于锁定)";
            }
        }
        if (goXiLian != null)
        {
            goXiLian.SetCostTip(washCost);
        }

    }

    /// <summary>
    /// 显示锁定列表中的某项
    /// </summary>
    /// <param name="m_index"> 锁定列表中的索引值 </param>
    void ShowLock(int m_index, bool m_show, bool m_changeCheck = false)
    {
        // `m_index` is 1-based; out-of-range values return silently after logging.
        Debug.Log(" -----------锁定洗练项: " + m_index);
        if (m_index < 1 || m_index > checkBoxItems.Length || m_index > goLockBGList.Length)
        {
            return;
        }
        Utils.SetActive(checkBoxItems[m_index - 1].gameObject, m_show);
        // With `m_changeCheck`, the box is also unchecked and its lock background hidden,
        // regardless of `m_show`.
        if (m_changeCheck)
        {
            checkBoxItems[m_index - 1].isChecked = false;
            if (goLockBGList != null)
            {
                Utils.SetActive(goLockBGList[m_index - 1].gameObject, false);
            }
        }
    }

    /// <summary>
    /// 显示锁定列表中的所有项
    /// </summary>
    public void ShowLockAll(bool m_show, bool m_changeCheck = false)
    {
        // Each i is passed to ShowLock as i + 1, since it takes a 1-based index.
        for (int i = 0; i < checkBoxItems.Length; i++)
        {
            ShowLock(i + 1, m_show, m_changeCheck);
        }
    }

    /// <summary>
    /// 设置洗练石数量 <br />
    /// 在洗练石数量变化的地方都需要调用这个方法
    /// </summary>
    /// <param name="m_value"> 当前洗练石数量 </param>
    public void SetXiLianShi(int m_value)
    {
        if (goXiLian != null)
        {
            // Only pushes the number to the wash panel; `washStoneNum` itself is updated by the
            // callers.
            goXiLian.SetXiLianShi(m_value);
        }
    }

    void OnOpenXiLianAdd()
    {
        EasyGoodsBuyViewer sceneViewer = SceneManager.Instance.getSceneViewer<EasyGoodsBuyViewer>(60808);
        // When the buy dialog is not yet open, shop data is requested and the dialog loaded. It is
        // then filled from the cached shop data, which may be stale or null, and setting
        // `WashStoneShopResponse` later refills it.
        if (sceneViewer == null)
        {
            RequestFactory.SendEquipmentWashRequest(6, 0, null, 255, 0);
            sceneViewer = SceneManager.Instance.loadScene<EasyGoodsBuyViewer>(60808);
        }

        UpdateXiLianAdd(washStoneShopResponse);
    }

    void UpdateXiLianAdd(WashStoneShopResponse m_washStoneShopResponse)
    {
        // Does nothing unless the buy dialog is open. The three prices pair by position with the
        // quantities 1, 10 and 100, and the dialog calls `OnAddXiLian` by name.
        EasyGoodsBuyViewer sceneViewer = SceneManager.Instance.getSceneViewer<EasyGoodsBuyViewer>(60808);
        if (sceneViewer == null)
        {
            return;
        }
        if (m_washStoneShopResponse != null && m_washStoneShopResponse.StoreResponse != null)
        {
            StoreResponse storeResponse = m_washStoneShopResponse.StoreResponse;
            ItemDetailResponse itemDetailResponse = storeResponse.ItemDetail;

            string title = "洗练石购买";
            string name = (itemDetailResponse == null) ? string.Empty : itemDetailResponse.GoodsName;
            string spriteName = (itemDetailResponse == null) ? string.Empty : itemDetailResponse.IconID.ToString();
            string content = (itemDetailResponse == null) ? string.Empty : itemDetailResponse.Description;
            int[] priceAdd = new int[] { m_washStoneShopResponse.PriceBy1, m_washStoneShopResponse.PriceBy10, m_washStoneShopResponse.PriceBy100 };
            string priceUnit = "元宝";
            int[] buyNums = new int[] { 1, 10, 100 };
            string hasNumUnit = "个";

            sceneViewer.SetInfo(title, spriteName, name, content, priceAdd, priceUnit, buyNums, hasNumUnit, this.gameObject, "OnAddXiLian");
        }
        else
        {
            // Without shop data the dialog is cleared with empty text and null arrays, but keeps
            // the same callback.
            sceneViewer.SetInfo(string.Empty, string.Empty, string.Empty, string.Empty, null, string.Empty, null, string.Empty,
                this.gameObject, "OnAddXiLian");
        }
    }

    void OnAddXiLian(int m_key)
    {
        // The dialog's key is reduced by one before being sent as a byte, so a key of 1 goes out
        // as 0.
        RequestFactory.SendEquipmentWashRequest(7, 0, null, 255, (byte)(m_key - 1));
    }

    #endregion

    /// <summary>
    /// 播放进阶动画
    /// </summary>
    public void PlayJinJieAnimation()
    {

        if (animationJinJie3 != null)
        {
            GameObject temp;
            // The effect is placed under this object at z -1 and destroyed after 2 seconds, so
            // repeated calls do not accumulate instances.
            temp = Utils.getInst(this.gameObject, animationJinJie3, new Vector3(0, 0, -1));
            if (temp != null)
            {
                Destroy(temp, 2f);
            }
       }
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
        // The current capacity shifts into the old slot; for example, 1000 followed by an update
        // to 1200 leaves old 1000 and new 1200 for an open capacity popup. `value` must be a boxed
        // int for the casts in this method.
        if (p == Property.fight_capacity)
        {
            capacity_value_old = capacity_value_new;
            capacity_value_new = (int)value;
            KaiGuangChengGongViewer view = SceneManager.Instance.getSceneViewer<KaiGuangChengGongViewer>(60809);
            if (view != null)
            {
                view.SetValue(capacity_value_old);
                view.SetValue2(capacity_value_new);
            }
        }
        else if (p == Property.wash_stone_num)
        {
            washStoneNum = (int)value;
            SetXiLianShi(washStoneNum);
        }
        else if (p == Property.wash_free_num)
        {
            // Recomputes the cost text with the same formula as `EquipmentWashBaseDataResponse`,
            // counting the checkboxes as they currently stand.
            washFreeNum = (int)value;
            string washCost = string.Empty;
            if (washFreeNum > 0)
            {
                washCost = "亲，今日你还剩" + washFreeNum + "次免费洗炼";
            }
            else
            {
                int normalCost = 1;
                int tipNum = 0;//选中的个数
                for (byte i = 0; i < checkBoxItems.Length; i++)
                {
                    if (checkBoxItems[i].isChecked) tipNum++;
                }
                if (equipmentWashBaseDataResponse != null)
                {
                    int lockCost = equipmentWashBaseDataResponse.LockTroughGoodNum * tipNum * normalCost;
                    int totalCost = normalCost + lockCost;
                    washCost = "本次洗练花费" + totalCost + "个洗练石";
                    if (lockCost != 0) washCost += "(其中" + lockCost + "个用于锁定)";
                }
            }
            if (goXiLian != null)
            {
                goXiLian.SetCostTip(washCost);
            }
        }
    }
}
