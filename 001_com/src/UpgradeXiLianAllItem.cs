/*
 * Renders one row of the batch wash list. Each attribute slot becomes an NGUI-coloured line of the
 * form "[hex]Name+value[-]", a good-result marker shows when the response's Effect is non-zero,
 * and the row's check box joins the radio group under the given root. Colour and attribute-name
 * tables come from GameCache and are fetched lazily on first use.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

/// <summary>
/// 批量洗练单条属性
/// </summary>
public class UpgradeXiLianAllItem : MonoBehaviour {

    private const string colorWhite = "[FFFFFF]";
    private const string colorGreen = "[00FF00]";
    private const string colorBlue = "[0000FF]";
    private const string colorRed = "[FF0000]";
    private const string colorViolet = "[8000FF]";
    private const string colorYellow = "[FFFF00]";

    public UICheckbox checkBox;     //只能在子物体中有效
    public UILabel[] labelItems;
    public UISprite[] spriteGood;

    private string[] colorList = { colorWhite, colorGreen, colorBlue, colorRed, colorViolet, colorYellow };

    private Dictionary<byte, string> colorDic;

    private Dictionary<byte, string> prefixDic;

    /// <summary>
    /// m_root becomes the check box's radio-button root, so rows sharing that root act as one
    /// exclusive group.
    /// </summary>
    public void SetLabelSingle(EquipWashTroughResponse m_response, GameObject m_root) {

        if (m_response != null) {

            int m_index = m_response.Index + 1;

            int m_value = m_response.CurValue;

            string m_reference = m_response.ReferenceValue;

            // The colour table is keyed one above the raw response value: Color 0 looks up key 1.
            int m_colorIndex = m_response.Color + 1;

            int m_attributeIndex = m_response.AttributeIndex;

            bool m_show = m_response.Effect == 0 ? false : true;

            SetLabelSingle(m_index, m_value, m_reference, m_colorIndex, m_attributeIndex);

            ShowGoodTipSingle(m_index, m_show);

            if (checkBox != null) {
                checkBox.radioButtonRoot = m_root.transform;
            }

        }

    }


    /// <summary>
    /// m_index从1开始
    /// </summary>
    /// <param name="m_index"></param>
    /// <param name="m_value"></param>
    /// <param name="m_reference"></param>
    public void SetLabelSingle(int m_index, int m_value, string m_reference, int m_colorIndex = 1, int m_attributeIndex = 1) {

        // Out-of-range slots are logged and skipped; m_index is 1-based.
        if (m_index < 1 || m_index > labelItems.Length) {
            Debug.Log("error!");
            return;
        }

        // White is kept when the colour index is missing from the table.
        string m_str = "FFFFFF";

        // The new dictionary is immediately replaced, so colorDic refers to GameCache's own table
        // rather than holding a copy.
        if (colorDic == null) {
            colorDic = new Dictionary<byte, string>();
            colorDic = GameCache.UpgradeColorsMapping;
        }

        if (colorDic.ContainsKey((byte)m_colorIndex)) {
            m_str = colorDic[(byte)m_colorIndex];
        }

        string m_prefix = string.Empty;

        if (prefixDic == null) {
            prefixDic = new Dictionary<byte, string>();
            prefixDic = GameCache.PropertiesNameMapping;
        }

        // An unknown attribute index leaves the name prefix empty.
        if (prefixDic.ContainsKey((byte)m_attributeIndex)) {
            m_prefix = prefixDic[(byte)m_attributeIndex];
        }

        // Colour "00FF00", a name prefix and value 7 give "[00FF00]" + prefix + "+7[-] ", ending
        // with a space.
        labelItems[m_index - 1].text = "[" + m_str + "]" + m_prefix + "+" + m_value.ToString() + "[-] ";
    }

    public void ShowGoodTipSingle(int m_index, bool m_show) {

        // Uses the same 1-based slot numbering as SetLabelSingle.
        if (m_index < 1 || m_index > spriteGood.Length) {
            Debug.Log("error!");
            return;
        }

        if (spriteGood != null) {

            Utils.SetActive(spriteGood[m_index - 1].gameObject, m_show);

        }

    }

    /// <summary>
    /// 获取按钮选中状态
    /// </summary>
    /// <returns></returns>
    public bool GetCheckBoxIsCheck() {

        // A missing check box counts as unchecked.
        if (checkBox != null && checkBox.isChecked) {
            return true;
        }

        return false;
    }

}
