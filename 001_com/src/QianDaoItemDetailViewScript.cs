/*
 * Shows a box's rewards in a popup. The Response setter builds one label of base reward lines and
 * a second label of VIP bonuses from the same fields. It then measures the first label to place
 * the divider and the VIP label below it.
 */
using System;
using com.think.messages;
using System.Text;
using UnityEngine;

public class QianDaoItemDetailViewScript : SceneViewer {
    public UILabel labelAttributes;
    public UILabel labelAttributesVip;
    public UISprite spriteDivider;
    /// <summary>
    /// In this template, &amp; becomes the reward name and % becomes the amount, each line ending
    /// in a newline.
    /// </summary>
    private String TEMPLET = "&: [ffffff]%[-]\n";

    public com.think.messages.QianDaoAwardResponse Response {
        set {
            com.think.messages.QianDaoAwardResponse resp = value;
            StringBuilder add = new StringBuilder();
            StringBuilder addVip = new StringBuilder();
            Vector3 v3AWhenNull = labelAttributes.transform.localPosition;
            // The VIP header depends only on Vip_rate, while the gold bonus uses Vip_gold_rate.
            if (resp.Vip_rate > 0) {
                addVip.Append("VIP额外奖励\n");
            }
            if (resp.Token > 0) {
                add.Append(getText("军令", resp.Token));
                if (resp.Vip_rate > 0) {
                    // Bonuses use integer percentage and truncate, so 150 at rate 25 gives 37.
                    addVip.Append(getText("军令", resp.Token * resp.Vip_rate / 100));
                }
            }
            if (resp.Money > 0) {
                add.Append(getText("铜钱", resp.Money));
                if (resp.Vip_rate > 0) {
                    addVip.Append(getText("铜钱", resp.Money * resp.Vip_rate / 100));
                }
            }
            if (resp.Prestige > 0) {
                add.Append(getText("玉石", resp.Prestige));
                if (resp.Vip_rate > 0) {
                    addVip.Append(getText("玉石", resp.Prestige * resp.Vip_rate / 100));
                }
            }
            if (resp.Adam_war > 0) {
                add.Append(getText("龙魂", resp.Adam_war));
                if (resp.Vip_rate > 0) {
                    addVip.Append(getText("龙魂", resp.Adam_war * resp.Vip_rate / 100));
                }
            }
            if (resp.Exploit > 0) {
                add.Append(getText("军功", resp.Exploit));
                if (resp.Vip_rate > 0) {
                    addVip.Append(getText("军功", resp.Exploit * resp.Vip_rate / 100));
                }
            }
            if (resp.Gold > 0) {
                add.Append(getText("元宝", resp.Gold));
                if (resp.Vip_gold_rate > 0) {
                    addVip.Append(getText("元宝", resp.Gold * resp.Vip_gold_rate / 100));
                }
            }
            // The item line has no trailing newline and is added only when the count is positive.
            if (resp.Item_id > 0) {
                String tempEnd = "物品:" + resp.ItemName;
                if (resp.Item_num > 0) {
                    add.Append(tempEnd).Append("X").Append(resp.Item_num);
                }
            }
            String addText = add.ToString();
            labelAttributes.text = addText.EndsWith("\n") ? addText.Substring(0, addText.Length - 1) : addText;
            // The collider sized to the label gives its rendered height. The divider goes that far
            // below the label's starting y, so a label at y 100 with height 60 puts the divider at
            // 40.
            BoxCollider bc = NGUITools.AddWidgetCollider(labelAttributes.gameObject);
            Vector3 labelAttributesV3 = spriteDivider.transform.localPosition;
            float labelAttributesHeight = bc.size.y * labelAttributes.transform.localScale.y;
            labelAttributesV3.y = v3AWhenNull.y - labelAttributesHeight;
            spriteDivider.transform.localPosition = labelAttributesV3;
            // Stepping down twice by the divider's y scale puts the VIP label at the divider y
            // minus twice that scale.
            labelAttributesV3.y = (labelAttributesV3.y - spriteDivider.transform.localScale.y);
            if (resp.Vip_rate > 0) {
                // The VIP label is only ever activated here, so a later response without a VIP
                // rate leaves it as it was.
                Utils.SetActive(labelAttributesVip.gameObject, true);
                labelAttributesVip.text = addVip.ToString();
                v3AWhenNull.y = (labelAttributesV3.y - spriteDivider.transform.localScale.y);
                labelAttributesVip.transform.localPosition = v3AWhenNull;
            }
        }
    }

    private String getText(String attributeName, int attributeNum) {
        String st = TEMPLET;
        st = st.Replace("&", attributeName);
        st = st.Replace("%", Convert.ToString(attributeNum));
        return st;
    }
}
