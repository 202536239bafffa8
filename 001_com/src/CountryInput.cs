/*
 * Text-entry popup for clan operations. OperationType picks the title and length limit, and
 * OnAffect sends the entered text in a clan request of that type. Closing plays the slide tween in
 * reverse before OnClose2 destroys the object.
 */
using UnityEngine;
using com.think.manager.dialog;

public class CountryInput : MonoBehaviour {



    public GameObject MParnt
    {
        get;
        set;
    }

    public UIInput inputTxt;

    public UILabel labelTitle;
    
    public TweenPosition twennMove;

    private int operationType;
    
    public int OperationType
    {
        get
        {
            return operationType;
        }
        set
        {
            operationType = value;
            // Type 3 takes decree text up to 120 characters; types 4 and 5 take a name of up to 6
            // characters, with the title naming the role.
            if (operationType == 3)
            {
                inputTxt.maxChars = 120;
                labelTitle.text = "请在下面输入圣旨内容";
            }
            else if (operationType == 4 || operationType == 5)
            {
                inputTxt.maxChars = 6;
                string strText = "请在下面输入您心目中&的姓名";
                labelTitle.text = Utils.replace(strText, "&", operationType == 4 ? "王后" : "丞相");
            }
        }
    }


    void OnAffect()
    {
        string word = operationType == 4 || operationType == 5 ? inputTxt.text : null;
        string decree = operationType == 3 ? inputTxt.text : null;
        
        RequestFactory.SendClanRequest((byte)operationType,0,word,decree,0,0);
        OnClose();
    }


    void OnClose()
    {
        twennMove.eventReceiver = base.gameObject;
        twennMove.Play(false);
    }

    void OnClose2(TweenPosition tw)
    {
        twennMove.eventReceiver = null;
        Utils.SetActive(base.gameObject, false);
        Destroy(base.gameObject);
    }
}
