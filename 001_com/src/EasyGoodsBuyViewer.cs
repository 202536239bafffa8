/*
 * Fills a simple purchase popup from the SetInfo arguments. Each target is skipped when it is
 * null. The price, quantity and button arrays are filled only when their lengths match.
 */
using UnityEngine;

//简易的物品购买界面
public class EasyGoodsBuyViewer : SceneViewer {

    public UILabel labelTitle;
    public UILabel labelName;
    public UISprite spriteIcon;
    public UILabel labelIntroduce;
    public UILabel[] labelPrice;
    public UILabel[] labelBuyNum;
    public UIButtonEventScript[] buttonBuyList;

    public void SetInfo(string m_title, string m_icon, string m_name, string m_introduce,
                        int[] m_price, string m_price_unit,int[] m_buycount,string m_buycount_unit,
                        GameObject m_control, string m_function_name)
    {
        if (labelTitle != null)
            labelTitle.text = m_title;
        if (labelName != null)
            labelName.text = m_name;
        if (spriteIcon != null)
            spriteIcon.spriteName = m_icon;
        if (labelIntroduce != null)
            labelIntroduce.text = m_introduce;
        if (labelPrice != null && m_price != null && labelPrice.Length == m_price.Length)
        {
            for (int i = 0; i < labelPrice.Length; ++i)
            {
                // For example, m_price {10, 50} with unit "g" gives the labels "10g" and "50g".
                labelPrice[i].text = m_price[i].ToString() + m_price_unit;
            }
        }
        if (labelBuyNum != null && m_buycount != null && labelBuyNum.Length == m_buycount.Length)
        {
            for (int i = 0; i < labelBuyNum.Length; ++i)
            {
                labelBuyNum[i].text = "购买" + m_buycount[i].ToString() + m_buycount_unit;
            }
        }
        // Button wiring checks m_price's length, not m_buycount's. Each button sends
        // m_function_name to m_control with keyEvent 1, 2, ..., the option's index plus one, so
        // the receiver can tell the options apart.
        if(m_control!=null&&buttonBuyList!=null&&m_price!=null&&m_price.Length== buttonBuyList.Length)
        {
            for(int i=0;i< buttonBuyList.Length; ++i )
            {
                buttonBuyList[i].receiver = m_control;
                buttonBuyList[i].functionName = m_function_name;
                buttonBuyList[i].keyEvent = i+1;
            }
        }
    }
}
