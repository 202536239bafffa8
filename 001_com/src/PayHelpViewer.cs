/*
 * Shows a pay method's name and help text; assigning PayMethod fills both labels and gives the
 * help label a collider sized to its widget.
 */
using UnityEngine;

public class PayHelpViewer : SceneViewer {

    public UILabel labelHelp;       //内容
    public UILabel labelTitle;      //标题

    private PayViewer.PayMethod mPayMethod;

    /**
     * 充值方式
     */
    public PayViewer.PayMethod PayMethod
    {
        set
        {
            mPayMethod = value;
            Init();
        }
    }

    /**
     * 初始化
     */
    private void Init()
    {
        labelTitle.text = mPayMethod.Name;
        labelHelp.text = mPayMethod.Help;
        NGUITools.AddWidgetCollider(labelHelp.gameObject);
    }

}
