/*
 * Pay record screen. On start it sends a record request. When a record list is assigned to
 * Response, it adds one row per record string to the grid and repositions it.
 */
using UnityEngine;
using com.think.messages;

public class PayLogViewer : SceneViewer {

    public GameObject prefabLogItem;        //预设

    public UIGrid grid;                     //表格     

    private PayRecordListResponse response;

    public PayRecordListResponse Response
    {
        set
        {
            response = value;
            Init();            
        }
    }

    /**
     * 创建表格
     */
    private void Init()
    {
        // A null record list would throw here; an empty one just repositions an empty grid.
        foreach(string log in response.PayRecordList){
            GameObject item = Utils.getInst(grid.gameObject, prefabLogItem);
            PayLogItem pli = item.GetComponent<PayLogItem>();
            pli.Log = log;
        }
        grid.Reposition();
    }

    protected override void _OnStart()
    {
        base._OnStart();
        //请求
        RequestFactory.sendYeePayRequest(2, 0, 0, null, null);
        
    }
}
