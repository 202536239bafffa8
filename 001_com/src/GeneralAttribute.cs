/*
 * Keeps one general's values in a dictionary keyed by GeneralAttributeType, along with the list of
 * equipment that general wears. UpdateGeneralAttribyte fills the whole set from a GeneralResponse.
 * It writes the fixed base, advanced and descriptive fields first, then the optional attribute
 * list, whose entries can overwrite keys set before them. SetProperty is the single write path
 * into the dictionary, and GetPlayerAttributeType turns a wire byte into an enum key. The bagRes
 * setter patches one worn item at a time, creating the list if none is set yet.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.general;
using com.think.messages;

public class GeneralAttribute
{
    public GeneralAttribute()
    {
    }

    /// <summary>
    /// 武将穿在身上的装备
    /// </summary>
    public List<BagResponse> equipmentOnBody { get; set; }
    /// <summary>
    /// 属性
    /// </summary>
    private Dictionary<GeneralAttributeType, object> properties = new Dictionary<GeneralAttributeType, object>();

    /// <summary>
    /// Inserts or overwrites, so a repeated key keeps only the last value written. A null value is
    /// stored like any other.
    /// </summary>
    public void SetProperty(GeneralAttributeType gat, object o)
    {
        if (properties.ContainsKey(gat))
        {
            properties[gat] = o;
        }
        else
        {
            properties.Add(gat, o);
        }
    }

    /// <summary>
    /// Finds the enum member by scanning the defined values for the byte. A byte with no matching
    /// member falls back to power. The byte[] cast requires the enum's underlying type to be byte.
    /// </summary>
    public GeneralAttributeType GetPlayerAttributeType(byte type)
    {
        byte[] types = (byte[])Enum.GetValues(typeof(GeneralAttributeType));
        foreach (byte t in types)
        {
            if (t == type)
            {
                return (GeneralAttributeType)Enum.Parse(typeof(GeneralAttributeType), Enum.GetName(typeof(GeneralAttributeType), type), true);
            }
        }
        return GeneralAttributeType.power;
    }

    /// <summary>
    /// 更新装备的信息.
    /// </summary>
    public BagResponse bagRes
    {
        // Replaces the worn item whose Index matches; an item with a new Index is appended.
        set
        {
            BagResponse bg = value;
            if (equipmentOnBody == null)
            {
                equipmentOnBody = new List<BagResponse>();
            }
            // An empty list takes the item directly. Otherwise every entry with the same Index is
            // replaced, not only the first one.
            if (equipmentOnBody.Count == 0)
            {
                equipmentOnBody.Add(bg);
            }
            else
            {
                bool found = false;
                for (int i = 0; i < equipmentOnBody.Count; i++)
                {
                    if (equipmentOnBody[i].Index == bg.Index)
                    {
                        equipmentOnBody[i] = bg;
                        found = true;
                    }
                }
                if (!found)
                {
                    equipmentOnBody.Add(bg);
                }
            }
        }
    }

    public void UpdateGeneralAttribyte(GeneralResponse response)
    {
        // The response's list is assigned, not merged, so items added earlier through bagRes are
        // no longer in equipmentOnBody.
        equipmentOnBody = response.EquipmentOnBody;
        SetProperty(GeneralAttributeType.power, response.BaseProp.Power);

        SetProperty(GeneralAttributeType.magic, response.BaseProp.Magic);
        SetProperty(GeneralAttributeType.skill, response.BaseProp.Skill);
        SetProperty(GeneralAttributeType.maxHp, response.AdvProp.MaxHp);
        SetProperty(GeneralAttributeType.initiative, response.AdvProp.Initiative);
        SetProperty(GeneralAttributeType.physicsAttack, response.AdvProp.PhysicsAttack);
        SetProperty(GeneralAttributeType.physicsDefense, response.AdvProp.PhysicsDefense);
        SetProperty(GeneralAttributeType.magicAttack, response.AdvProp.MagicAttack);
        SetProperty(GeneralAttributeType.magicDefense, response.AdvProp.MagicDefense);
        SetProperty(GeneralAttributeType.skillAttack, response.AdvProp.SkillAttack);
        SetProperty(GeneralAttributeType.skillDefense, response.AdvProp.SkillDefense);
        SetProperty(GeneralAttributeType.eviteRate, response.AdvProp.EviteRate);
        SetProperty(GeneralAttributeType.criticalHitRate, response.AdvProp.CriticalHitRate);
        SetProperty(GeneralAttributeType.turnBackRate, response.AdvProp.TurnBackRate);
        SetProperty(GeneralAttributeType.name, response.Name);
        SetProperty(GeneralAttributeType.level, response.Level);
        SetProperty(GeneralAttributeType.category, response.Category);
        SetProperty(GeneralAttributeType.exp, response.Exp);
        SetProperty(GeneralAttributeType.upgradeNeedExp, response.UpgradeNeedExp);
        // The cell is stored as the server sent it.
        SetProperty(GeneralAttributeType.cell, response.Cell);
        SetProperty(GeneralAttributeType.star_lvl, response.Star_lvl);
        SetProperty(GeneralAttributeType.attack_type, response.Attack_type);
        SetProperty(GeneralAttributeType.tacticsName, response.TacticsName);
        SetProperty(GeneralAttributeType.general_intro, response.General_intro);
        SetProperty(GeneralAttributeType.category_intro, response.Category_intro);
        SetProperty(GeneralAttributeType.tactics_intro, response.Tactics_intro);
        SetProperty(GeneralAttributeType.recruit_price, response.Recruit_price);
        SetProperty(GeneralAttributeType.prestige, response.Prestige);
        SetProperty(GeneralAttributeType.category_id, response.Category_id);
        SetProperty(GeneralAttributeType.general_fighting_capacity, response.General_fighting_capacity);
        SetProperty(GeneralAttributeType.hitRate, response.AdvProp.HitRate);
        SetProperty(GeneralAttributeType.tenacityRate, response.AdvProp.TenacityRate);
        SetProperty(GeneralAttributeType.destroyRate, response.AdvProp.DestroyRate);
        // These entries are applied after the fixed fields, so an entry whose id maps to a key set
        // above overwrites that value. An id with no enum member maps to power and overwrites
        // power.
        if (response.AttributeList != null && response.AttributeList.Count > 0)
        {
            foreach (UpdateGeneralAttributeResponse gar in response.AttributeList)
            {
                GeneralAttributeType gatypeTemp = GetPlayerAttributeType(gar.Attribute_id);
                // Only one of the three optional fields is taken, in this priority order, and an
                // entry with none of them set writes nothing. Example: an entry with both
                // attribute_value and attribute_str set stores the int.
                if (gar.__isset.attribute_value)
                {
                    SetProperty(gatypeTemp, gar.Attribute_value);
                }
                else if (gar.__isset.attribute_str)
                {
                    SetProperty(gatypeTemp, gar.Attribute_str);
                }
                else if (gar.__isset.attribute_value_long)
                {
                    SetProperty(gatypeTemp, gar.Attribute_value_long);
                }
            }
        }
    }
}
