/*
 * One selectable pay method button: setting PayMethod shows its name, and checking it passes the
 * method to ParentViewer.OnSelectionPayMethod, which rebuilds the amount list.
 */
using UnityEngine;

public class PayMenuItem : MonoBehaviour {

    public UILabel labelName;          //名称

    private PayViewer.PayMethod mPayMethod;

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
        labelName.text = mPayMethod.Name;       
    }

    /**
     * 单击
     */
    private void OnActivate(bool isChecked)
    {
        if (isChecked)
        {
            ParentViewer.OnSelectionPayMethod(mPayMethod);
        }
    }


}
