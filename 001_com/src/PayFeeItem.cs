/*
 * One selectable price button on the pay screen: setting PayFee shows the price followed by the
 * yuan sign, and checking the box reports that fee to ParentViewer.
 */
using UnityEngine;

public class PayFeeItem : MonoBehaviour {

    public UILabel labelPrice;          //名称

    private PayViewer.PayFee mPayFee;

    /**
	 * 父级Viewer
	 */
    public PayViewer ParentViewer
    {
        get;
        set;
    }

    /**
     * 方式
     */
    public PayViewer.PayFee PayFee
    {
        set
        {
            mPayFee = value;
            Init();
        }
    }

    /**
     * 初始化
     */
    private void Init()
    {
        labelPrice.text = mPayFee.Price+"元";
    }

    /**
     * 单击
     */
    private void OnActivate(bool isChecked)
    {
        if (isChecked)
        {
            // ParentViewer must be set before the box can be checked.
            ParentViewer.OnSelectionPayFee(mPayFee);
        }
    }


}
