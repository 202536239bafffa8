/*
 * One row of the pay log; its Log setter writes straight to the label.
 */
using UnityEngine;

public class PayLogItem : MonoBehaviour
{

    public UILabel labelLog;

    /**
     * 日志
     */
    public string Log
    {
        set
        {
            labelLog.text = value;
        }
    }
}
