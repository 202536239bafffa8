/*
 * Keeps the player's state as one shared instance: a dictionary from Property to the last raw
 * value set, plus typed fields for level, ranks, icon and two progress tracks (conquer and world).
 * SetProperty is the single write path: it updates the typed fields, stores the raw value and
 * notifies every updater registered for that Property through callback. UpdateAllAttribute loads
 * the full state from the enter-game response with isInst set, which suppresses progress
 * animations and the level-up dialog. UpdateAttribute applies later single changes, converting
 * each value to the type already stored. Progress is held as an integer percent and read back as a
 * fraction, so 50 reads as 0.5.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.manager.dialog;

namespace com.think.data.cache.player
{
public class PlayerManager
{
    /// <summary>
    /// Sole instance; the constructor is private, so every caller shares this state.
    /// </summary>
    public static readonly PlayerManager instance = new PlayerManager ();
    /// <summary>
    /// Assigned directly from the enter-game response in UpdateAllAttribute, outside the property
    /// dictionary, so updaters are not told when it changes.
    /// </summary>
    public int Player_UserId;

    private PlayerManager ()
    {

    }

    /// <summary>
    /// True only while UpdateAllAttribute runs; SetProperty then stores values directly, skipping
    /// the conquer and world animation bookkeeping and the level-up dialog.
    /// </summary>
    private bool isInst;

    //Player Level
    private int mPlayerLevel = 1;

    /// <summary>
    /// The setter writes only the field: it neither stores into the property dictionary nor
    /// notifies updaters, unlike SetProperty with Property.playerLevel.
    /// </summary>
    public int PlayerLevel {
        get {
            return mPlayerLevel;
        }
        set {
            mPlayerLevel = value;
        }
    }

    //Official Level
    private byte mOfficialLevel = 127;

    public byte OfficalLevel {
        get {
            return mOfficialLevel;
        }
        set {
            mOfficialLevel = value;
        }
    }

    //Guanzhi Level
    private byte mGuanZhiLevel = 127;

    public byte GuanZhiLevel {
        get {
            return mGuanZhiLevel;
        }
        set {
            mGuanZhiLevel = value;
        }
    }

    private int mIcon;

    public int Icon { get { return mIcon; } set { mIcon = value; } }

    /// <summary>
    /// Target percent used when a map change starts an animation: the map just left is animated up
    /// to 100, which reads back as 1.0.
    /// </summary>
    private const int FULL_PERCENT = 100;

    #region Conquer Progress

    /// <summary>
    /// Latest conquer map id; SetProperty compares each new id with it to decide whether a
    /// map-change animation is due.
    /// </summary>
    private int mConquerCurrentMapId;

    public int ConquerCurrentMapId {
        get {
            return mConquerCurrentMapId;
        }
    }

    private int mConquerCurrentPresent;

    /// <summary>
    /// Converts the stored integer percent to a fraction: a stored 45 reads as 0.45.
    /// </summary>
    public float ConquerCurrentPresent {
        get {
            return mConquerCurrentPresent / 100.0f;
        }
    }

    private int mConquerCurrentDirection;

    public int ConquerCurrentDirection {
        get {
            return mConquerCurrentDirection;
        }
    }
    /// <summary>
    /// -1 means no conquer animation is pending; otherwise the map the animation plays on, which is
    /// the map just left after a map change, or the current map when only the percent moved.
    /// </summary>
    private int mConquerAnimMapId = -1;

    public int ConquerAnimationMapId {
        get {
            return mConquerAnimMapId;
        }
    }

    /// <summary>
    /// Once set, this stays fixed while the animation is pending, so later progress updates keep
    /// its starting point. resetConquerAnimationState sets it back to -1.
    /// </summary>
    private int mConquerAnimPresentFrom = -1;

    /// <summary>
    /// An unset value of -1 reads back as -0.01; whether an animation is pending is shown by
    /// ConquerAnimationMapId, not by this value.
    /// </summary>
    public float ConquerAnimationPresentFrom {
        get {
            return mConquerAnimPresentFrom / 100.0f;
        }
    }

    /// <summary>
    /// Percent the pending animation ends at: 100 after a map change, or the newest percent when
    /// progress moved on the same map.
    /// </summary>
    private int mConquerAnimPresentTo = -1;

    public float ConquerAnimationPresentTo {
        get {
            return mConquerAnimPresentTo / 100.0f;
        }
    }

    /// <summary>
    /// Copied from the current direction when an animation starts or is extended, so direction
    /// updates after that do not alter it.
    /// </summary>
    private int mConquerAnimDirection;

    public int ConquerAnimationDirection {
        get {
            return mConquerAnimDirection;
        }
    }

    /// <summary>
    /// Clears the map id and the from value. The to and direction values keep their old contents.
    /// </summary>
    public void resetConquerAnimationState ()
    {
        mConquerAnimMapId = -1;
        mConquerAnimPresentFrom = -1;
    }

    #endregion

    #region World Progress

    private int mWorldCurrentMapId;

    public int WorldCurrentMapId {
        get {
            return mWorldCurrentMapId;
        }
    }

    private int mWorldCurrentPresent;

    public float WorldCurrentPresent {
        get {
            return mWorldCurrentPresent / 100.0f;
        }
    }

    private int mWorldCurrentDirection;

    public int WorldCurrentDirection {
        get {
            return mWorldCurrentDirection;
        }
    }
    /// <summary>
    /// -1 means no world animation is pending; in SetProperty only a changed world_map_id sets it
    /// to a map, the one just left.
    /// </summary>
    private int mWorldAnimMapId = -1;

    public int WorldAnimationMapId {
        get {
            return mWorldAnimMapId;
        }
    }

    private int mWorldAnimPresentFrom = -1;

    public float WorldAnimationPresentFrom {
        get {
            return mWorldAnimPresentFrom / 100.0f;
        }
    }

    private int mWorldAnimPresentTo = -1;

    public float WorldAnimationPresentTo {
        get {
            return mWorldAnimPresentTo / 100.0f;
        }
    }

    private int mWorldAnimDirection;

    public int WorldAnimationDirection {
        get {
            return mWorldAnimDirection;
        }
    }

    /// <summary>
    /// Clears only the map id; the stored from, to and direction values stay as they were.
    /// </summary>
    public void resetWorldAnimationState ()
    {
        mWorldAnimMapId = -1;
    }

    #endregion

    /// <summary>
    /// Last raw object passed to SetProperty for each Property, kept unconverted; GetProperty,
    /// callback and UpdateAttribute read from here.
    /// </summary>
    private Dictionary<Property,object> properties = new Dictionary<Property, object> ();
    /// <summary>
    /// Updaters per Property; a Property's entry is dropped once its last updater unregisters.
    /// </summary>
    private Dictionary<Property,List<PlayerPropertyUpdater>> listeners = new Dictionary<Property, List<PlayerPropertyUpdater>> ();

    public void Regist (Property p, PlayerPropertyUpdater updater)
    {
        Regist (p, updater, false);
    }

    /// <summary>
    /// Adding the same updater twice for one Property keeps a single entry. With getValueNow,
    /// callback pushes the current value to every updater of that Property, not only the new one,
    /// and does nothing if the Property was never set.
    /// </summary>
    public void Regist (Property p, PlayerPropertyUpdater updater, bool getValueNow)
    {
        List<PlayerPropertyUpdater> ls;
        if (listeners.TryGetValue(p, out ls)) {
            if (!ls.Contains (updater))
                ls.Add (updater);
        } else {
            ls = new List<PlayerPropertyUpdater> ();
            ls.Add (updater);
            listeners.Add (p, ls);
        }
        if (getValueNow) {
            callback (p);
        }
    }

    /// <summary>
    /// An unknown Property or updater is ignored; removing the last updater removes the Property's
    /// list, so the dictionary holds no empty lists.
    /// </summary>
    public void Unregist (Property p, PlayerPropertyUpdater updater)
    {
        List<PlayerPropertyUpdater> ls;
        if (listeners.TryGetValue(p, out ls)) {
            if (ls.Contains (updater))
                ls.Remove (updater);
            if (ls.Count == 0) {
                listeners.Remove (p);
            }
        }
    }

    public void SetProperty (Property p, object o)
    {
        switch (p) {
        case Property.map_id:
            // Outside the initial load a new map id starts an animation on the map just left,
            // toward 100 and with its last direction; moving from map 3 to map 4 gives animation
            // map 3 and target 100. Sending the same id again cancels any pending animation.
            int map_id = Convert.ToInt32 (o);
            if (!isInst) {
                if (map_id != mConquerCurrentMapId) {
                    mConquerAnimMapId = mConquerCurrentMapId;
                    mConquerAnimPresentTo = FULL_PERCENT;
                    mConquerAnimDirection = mConquerCurrentDirection;
                } else {
                    mConquerAnimMapId = -1;
                }
                mConquerCurrentMapId = map_id;
            } else {
                // During the initial load the id is taken as is and any pending animation is
                // cleared.
                mConquerCurrentMapId = map_id;
                mConquerAnimMapId = -1;
            }
            break;
        case Property.map_persent:
            // Outside the initial load a changed percent starts an animation on the current map
            // when none is pending, or extends one already pending on the current map. If the
            // pending animation belongs to a map just left, only the current percent moves and the
            // target stays at 100. An unchanged value changes nothing here.
            int map_proc = Convert.ToInt32 (o);
            if (!isInst) {
                if (map_proc != mConquerCurrentPresent) {
                    if (mConquerAnimMapId == -1) {
                        mConquerAnimMapId = mConquerCurrentMapId;
                        // The from value is only filled when unset, so a run of updates keeps its
                        // first start: current 30, then 60, then 80 gives from 30 and to 80 until
                        // resetConquerAnimationState.
                        if (mConquerAnimPresentFrom == -1)
                            mConquerAnimPresentFrom = mConquerCurrentPresent;
                        mConquerAnimPresentTo = map_proc;
                        mConquerAnimDirection = mConquerCurrentDirection;
                    } else if (mConquerAnimMapId == mConquerCurrentMapId) {
                        if (mConquerAnimPresentFrom == -1)
                            mConquerAnimPresentFrom = mConquerCurrentPresent;
                        mConquerAnimPresentTo = map_proc;
                        mConquerAnimDirection = mConquerCurrentDirection;
                    }
                    mConquerCurrentPresent = map_proc;
                }
            } else {
                mConquerCurrentPresent = map_proc;
            }
            break;
        case Property.direction:
            // A direction change never starts an animation; it only feeds the direction captured
            // by the next one.
            int direction = Convert.ToInt32 (o);
            mConquerCurrentDirection = direction;
            break;
        case Property.world_map_id:
            // Same scheme as map_id on the world track: a new id marks the map just left for an
            // animation to 100, the same id cancels it, and during the initial load the id is only
            // stored.
            int world_map_id = Convert.ToInt32 (o);
            if (!isInst) {
                if (world_map_id != mWorldCurrentMapId) {
                    mWorldAnimMapId = mWorldCurrentMapId;
                    mWorldAnimPresentTo = FULL_PERCENT;
                    mWorldAnimDirection = mWorldCurrentDirection;
                } else {
                    mWorldAnimMapId = -1;
                }
                mWorldCurrentMapId = world_map_id;
            } else {
                mWorldCurrentMapId = world_map_id;
                mWorldAnimMapId = -1;
            }
            break;
        case Property.world_direction:
            int world_direction = Convert.ToInt32 (o);
            mWorldCurrentDirection = world_direction;
            break;
        case Property.playerLevel:
            // Outside the initial load every playerLevel update opens the level-up dialog with the
            // new level, even when the level is unchanged.
            mPlayerLevel = Convert.ToInt32 (o);
            if (!isInst) {
				DialogManager.instance.LevelUp(DialogType.PlayerLevelUp,mPlayerLevel);
			}
            break;
        case Property.official_level:
            // Convert.ToByte throws OverflowException for values outside 0 to 255, before the raw
            // value is stored or updaters are notified.
            mOfficialLevel = Convert.ToByte (o);
            break;
        case Property.guanzhi_level:
            mGuanZhiLevel = Convert.ToByte (o);
            break;
        case Property.icon:
            mIcon = Convert.ToInt32 (o);
            break;
        }

        // Runs for every Property, including ones with no case above; the raw object is stored
        // even when it equals the previous value, and updaters are always notified.
        if (properties.ContainsKey(p)) {
            properties[p] = o;
        } else {
            properties.Add (p, o);
        }
        callback (p);
    }

    /// <summary>
    /// Returns null both for a Property never set and for one set to null, as the attribute list in
    /// UpdateAllAttribute can do.
    /// </summary>
    public object GetProperty (Property p)
    {
        if (properties.ContainsKey(p)) {
            return properties[p];
        }
        return null;
    }

    /// <summary>
    /// Fires only when the Property has a stored value and at least one updater; updaters run in
    /// registration order, synchronously inside SetProperty or Regist.
    /// </summary>
    void callback (Property p)
    {
        object o;
        List<PlayerPropertyUpdater> ls;
        if (properties.TryGetValue(p, out o) && listeners.TryGetValue(p, out ls)) {
            foreach (PlayerPropertyUpdater l in ls) {
                l.UpdatePlayerProperty (p, o);
            }
        }
    }

    /// <summary>
    /// Fixed fields are set first and the attribute list last, so a list entry overwrites any
    /// earlier value for the same Property. map_id is applied before map_persent, and with isInst
    /// set neither starts an animation. isInst is cleared at the end, so later SetProperty calls
    /// animate again.
    /// </summary>
    public void UpdateAllAttribute (EnterGameResponse resp)
    {
        isInst = true;
        Player_UserId = resp.Player.User_id;
        SetProperty (Property.tfNum, resp.Player.PlayerAttribute.TfNum);
        SetProperty (Property.extraTokenYK, resp.Player.PlayerAttribute.ExtraTokenYK);
        SetProperty (Property.token, resp.Player.Token);
        SetProperty (Property.extraTokenZF, resp.Player.PlayerAttribute.ExtraTokenZF);
        SetProperty (Property.extraTokenGJ, resp.Player.PlayerAttribute.ExtraTokenGJ);
        SetProperty (Property.extraTokenNT, resp.Player.PlayerAttribute.ExtraTokenNT);
        SetProperty (Property.extraTokenZZ, resp.Player.PlayerAttribute.ExtraTokenZZ);
        SetProperty (Property.maxTokenNum, resp.Player.PlayerAttribute.MaxTokenNum);
        SetProperty (Property.isAttacked, resp.Player.PlayerAttribute.IsAttacked);
        SetProperty (Property.isGetSalary, resp.Player.PlayerAttribute.IsGetSalary);
        SetProperty (Property.legionPerdayContriNum, resp.Player.PlayerAttribute.LegionPerdayContriNum);
        SetProperty (Property.legionContribution, resp.Player.PlayerAttribute.LegionContribution);
        SetProperty (Property.foceImposeNum, resp.Player.PlayerAttribute.FoceImposeNum);
        SetProperty (Property.tradeNumber, resp.Player.PlayerAttribute.TradeNumber);
        SetProperty (Property.imposeNum, resp.Player.PlayerAttribute.ImposeNum);
        SetProperty (Property.perdayTaskDoneNum, resp.Player.PlayerAttribute.PerdayTaskDoneNum);
        SetProperty (Property.bagSize, resp.Player.PlayerAttribute.BagSize);
        SetProperty (Property.signal, resp.Player.Signal);
        SetProperty (Property.userName, resp.Player.UserName);
        SetProperty (Property.nameColor, resp.Player.NameColor);
        SetProperty (Property.user_id, resp.Player.User_id);
        SetProperty (Property.exploit, resp.Player.PlayerResources.Exploit);
        SetProperty (Property.forces, resp.Player.PlayerResources.Forces);
        SetProperty (Property.loyalty, resp.Player.PlayerResources.Loyalty);
        SetProperty (Property.officerId, resp.Player.PlayerResources.OfficerId);
        SetProperty (Property.prestige, resp.Player.PlayerResources.Prestige);
        SetProperty (Property.food, resp.Player.PlayerResources.Food);
        SetProperty (Property.attackedNum, resp.Player.PlayerAttribute.AttackedNum);
        SetProperty (Property.attackNum, resp.Player.PlayerAttribute.AttackNum);
        SetProperty (Property.campaignNum, resp.Player.PlayerAttribute.CampaignNum);
        // For a first role the gold from the response goes to GameCache.cachedGold and the
        // property is published as 0.
        if (global::GameCache.IsFirstRole) {
            global::GameCache.cachedGold = resp.Player.Gold;
            SetProperty (Property.gold, 0);
        } else
            SetProperty (Property.gold, resp.Player.Gold);
        SetProperty (Property.money, resp.Player.Money);
        SetProperty (Property.vipLvl, resp.Player.VipLvl);
        SetProperty (Property.serverName, resp.Player.ServerName);
        SetProperty (Property.sex, resp.Player.Sex);
        SetProperty (Property.account_id, resp.Player.Account_id);
        SetProperty (Property.where_id, resp.Player.Where_id);
        SetProperty (Property.knowledge_value, resp.Player.Knowledge_value);
        SetProperty (Property.freeAddPotential, resp.Player.FreeAddPotential);
        SetProperty (Property.playerLevel, resp.Player.PlayerLevel);
        SetProperty (Property.clan, resp.Player.Clan);
        SetProperty (Property.expandConsume_gold, resp.Player.ExpandConsume_gold);
        SetProperty (Property.maxFood, resp.Player.PlayerResources.MaxFood);
        SetProperty (Property.maxForces, resp.Player.PlayerResources.MaxForces);
        SetProperty (Property.challenge_num, resp.Player.Challenge_num);
        SetProperty (Property.ranking_id, resp.Player.Ranking_id);
        SetProperty (Property.exp, resp.Player.Exp);
        SetProperty (Property.expNextLevel, resp.Player.ExpNextLevel);
        SetProperty (Property.ordnance_fragments, resp.Player.PlayerAttribute.OrdnanceFragments);
        SetProperty (Property.map_id, resp.Player.Map_id);
        SetProperty (Property.icon, resp.Player.Icon);
        SetProperty (Property.train_num, resp.Player.PlayerAttribute.Surplus_trainNum);
        SetProperty (Property.train_book_gold, resp.Player.PlayerAttribute.Train_book_gold);
        SetProperty (Property.game_year, resp.Player.Game_year);
        SetProperty (Property.fight_capacity, resp.Player.Fighting_capacity);
        SetProperty (Property.adam_war, resp.Player.Adam_war);
        SetProperty (Property.isSummonZhang, resp.Player.PlayerAttribute.SummonZhang);
        SetProperty (Property.technique, resp.Player.Technique);
        SetProperty (Property.map_persent, resp.Player.Map_persent);
        SetProperty (Property.direction, resp.Player.Direction);
        SetProperty (Property.official_level, resp.Player.Official_level);
        SetProperty (Property.population, resp.Player.Population);
        SetProperty (Property.area, resp.Player.Area);
        SetProperty (Property.guanzhi_level, resp.Player.Guanzhi_level);
        // These Properties get 0 here rather than a value from the response, so they count as set
        // and updaters receive them.
        SetProperty (Property.fansNum, 0);
        SetProperty (Property.focusOnNum, 0);
        SetProperty (Property.maxFocusOnNum, 0);
        SetProperty (Property.clan_ranking_id, 0);
        SetProperty (Property.contribute, 0);
        SetProperty (Property.wash_stone_num, 0);
        SetProperty (Property.wash_free_num, 0);
        SetProperty (Property.user_long_id, resp.Player.User_long_id);
        if (resp.Player.__isset.attributeList) {
            foreach (UpdatePlayerAttributeResponse attr in resp.Player.AttributeList) {
                Property p = GetPlayerAttributeType (attr.Attribute_id);
                // The integer field wins over the string and the string over the long; with no
                // field flagged the Property is stored as null, which UpdateAttribute later leaves
                // alone.
                object keyValue = null;
                if (attr.__isset.attribute_value) {
                    keyValue = attr.Attribute_value;
                } else if (attr.__isset.attribute_str) {
                    keyValue = attr.Attribute_str;
                } else if (attr.__isset.attribute_value_long) {
                    keyValue = attr.Attribute_value_long;
                }
                SetProperty (p, keyValue);
            }
        }
        isInst = false;
    }

    public Property GetPlayerAttributeType (byte type)
    {
        // Property's values are enumerated as bytes, so an id equal to a member's value returns
        // that member, e.g. the value of Property.icon returns Property.icon. Any id matching no
        // member maps to Property.account_id.
        System.Array propertyValues = System.Enum.GetValues (typeof(Property));
        foreach (byte v in propertyValues) {
            if (v == type) {
                return (Property)(byte)System.Enum.Parse (typeof(Property), Enum.GetName (typeof(Property), type), true);
            }
        }
        return Property.account_id;
    }

    public void UpdateAttribute (UpdatePLayerAttributeListResponse resp)
    {
        // Each entry passes all three value fields; the overload below picks one by the type
        // already stored.
        foreach (UpdatePlayerAttributeResponse attr in resp.AttrList) {
            UpdateAttribute ((int)attr.Attribute_id, attr.Attribute_value, attr.Attribute_value_long, attr.Attribute_str);
        }
    }

    public void UpdateAttribute (int attribute_id, int keyValue_1, long keyValue_2, string keyValue_3)
    {
        // The id is cast to byte, so an id above 255 wraps before the lookup.
        Property p = GetPlayerAttributeType ((byte)attribute_id);
        object o;
        // The new value takes the runtime type of the value already stored: a stored bool becomes
        // keyValue_1 == 1, a stored long takes keyValue_2, a stored string takes keyValue_3. A
        // Property never set, stored as null, or of any other type is left unchanged and no
        // updater is notified.
        if (properties.TryGetValue(p, out o) && o != null) {
            Type t = o.GetType ();
            if (t == typeof(byte)) {
                // The cast keeps only the low 8 bits in the default unchecked context, so 300
                // becomes 44.
                SetProperty (p, (byte)keyValue_1);
            } else if (t == typeof(System.Int16)) {
                SetProperty (p, (Int16)keyValue_1);
            } else if (t == typeof(bool)) {
                SetProperty (p, keyValue_1 == 1);
            } else if (t == typeof(int)) {
                SetProperty (p, keyValue_1);
            } else if (t == typeof(long)) {
                SetProperty (p, keyValue_2);
            } else if (t == typeof(string)) {
                SetProperty (p, keyValue_3);
            }
        }
    }
}
}
