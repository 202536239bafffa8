/*
 * Fills one wash-attribute panel: icon, coloured name, star level, per-slot attribute lines, stone
 * count and two tip labels. Each attribute line comes from the template "@+#(%)", with the keys
 * filled by the attribute name, current value and reference text, and is coloured by its colour
 * index. Callers set each part through separate methods.
 */
using UnityEngine;
using System;
using com.think.messages;

/// <summary>
/// 单格洗练属性
/// </summary>

public class UpgradeXiLian : MonoBehaviour {

    public UISprite spriteIcon;
    public UILabel labelName;
    public UpgradeStars upgradeStars;
    public UILabel[] labelItems;
    public UILabel labelXiLianShi;              //洗炼银两
    public UILabel labelCostTip;                //洗炼消耗提示
    public UILabel labelJinJieTip;              //洗炼进阶提示

    private string upgradeTip = "@+#(%)";
    /// <summary>
    /// Each key pairs with the value at the same position in tip_value; the values are overwritten
    /// on every SetLabelTextSingle call.
    /// </summary>
    private string[] tip_keys = { "@", "#", "%" };
    private string[] tip_value = { string.Empty, string.Empty, string.Empty };

    /// <summary>
    /// m_index is 1-based, so slot 1 writes labelItems[0]. The attribute and colour indices are
    /// cast to byte before lookup.
    /// </summary>
    public void SetLabelTextSingle(int m_index, int m_value, string m_reference, int m_colorIndex = 1, int m_attributeIndex = 1) {

        tip_value[0] = GameCache.PropertiesNameMapping[(byte)m_attributeIndex];
        tip_value[1] = Convert.ToString(m_value);
        tip_value[2] = m_reference;

        labelItems[m_index - 1].text = Utils.replace(upgradeTip, tip_keys, tip_value);
        labelItems[m_index - 1].color = Color_.GetTraitColor((byte)m_colorIndex);

    }


    public void SetLabelTextSingle(EquipWashTroughResponse m_response) {

        if (m_response != null) {

            // The response's 0-based Index becomes the 1-based slot the overload expects, while
            // Color is passed through unchanged.
            int m_index = m_response.Index + 1;

            int m_value = m_response.CurValue;

            string m_reference = m_response.ReferenceValue;

            int m_colorIndex = m_response.Color;

            int m_attributeIndex = m_response.AttributeIndex;

            SetLabelTextSingle(m_index, m_value, m_reference, m_colorIndex, m_attributeIndex);

        }

    }

    /// <summary>
    /// Sets every line's text to "+0" and leaves its colour as it was.
    /// </summary>
    public void SetLabelTextSingleNull() {

        for (int i = 0; i < labelItems.Length; i++) {

            labelItems[i].text = "+0";

        }
    }

    /// <summary>
    /// The stars are centred; the effect plays on the last changed star only when m_playAni is set.
    /// </summary>
    public void SetStars(int m_value, bool m_playAni) {
        if (upgradeStars != null) {
            upgradeStars.SetLevel(m_value, true);
            if (m_playAni) {
                upgradeStars.PlayAniamtion(m_value);
            }
        }
    }

    public void SetIcon(int m_id) {
        if (spriteIcon != null) {
            spriteIcon.spriteName = m_id.ToString();
        }
    }

    public void SetName(string m_name, int m_color) {

        if (labelName != null) {

            labelName.text = m_name;

            labelName.color = Color_.GetTraitColor((byte)m_color);

        }

    }

    public void SetXiLianShi(int m_value) {

        if (labelXiLianShi != null) {

            labelXiLianShi.text = m_value.ToString();

        }

    }

    /// <summary>
    /// 设置洗练银两消耗提示
    /// </summary>
    /// <param name="m_str"></param>
    public void SetCostTip(string m_str) {

        if (labelCostTip != null) {

            labelCostTip.text = m_str;

        }

    }

    /// <summary>
    /// 设置洗练进阶提示
    /// </summary>
    /// <param name="m_show"></param>
    /// <param name="m_str"></param>
    public void SetJinJieTip(bool m_show, string m_str) {

        // The text is written even when the label is hidden, so it is ready once shown again.
        if (labelJinJieTip != null) {

            Utils.SetActive(labelJinJieTip.gameObject, m_show);

            labelJinJieTip.text = m_str;

        }

    }

}
