/*
 * Dialog that lists rewarded resources, then closes itself. Init raises the camera depth when a
 * camera is assigned. It then passes the dialog's response to Resource, which fills the grid.
 * Resource resizes the background or shifts the grid to fit the count, and schedules OnClose two
 * seconds later. OnClose sends OnBack to the parent viewer.
 */
using System;
using UnityEngine;

using messages=com.think.messages;

public class ProvinceBoxViewScript : AbstractDialogView{

    public GameObject prfabs;
    public UISprite spriteRewardBack;
    public UIGrid grid;
    public Camera mCamera;

    public bool rNow;

    protected override void Init () {
        if (mCamera != null) {
            mCamera.depth = 330f;
        }
        this.Resource = dialogItem.response as messages.ResourceListResponse;
    }

    public messages.ResourceListResponse Resource {
        set {
            messages.ResourceListResponse resource = value;
            int size = resource.ListResponse.Count;
            foreach(messages.ResourceResponse rr in resource.ListResponse){
                GameObject go = Utils.getInst(grid.gameObject,prfabs);
                DungeonRewardItem dri = go.GetComponent<DungeonRewardItem>();
                // Type 0 items show raw text with no icon; other types use the Param tables at
                // Type - 1 plus the formatted amount.
                if(rr.Type == 0){
                    dri.SetItemInfo(null,rr.Resource,-1);
                }else{
                    int index = rr.Type - 1;
                    dri.SetItemInfo(Param.SOURCE_ICON[index],Param.SOURCE_NAME[index] + Utils.dataConversion(rr.Num),-1);
                }
            }

            // Each item past three stretches the background's y scale by 70; five items add 140.
            if(size > 3){
                Vector3 v = spriteRewardBack.gameObject.transform.localScale;
                v.y = v.y + (size - 3)*70;
                spriteRewardBack.gameObject.transform.localScale = v;
            }else if(size < 3){
                Vector3 v = grid.transform.localPosition;
                if(size == 1){
                    v.y = -35;
                }else if(size == 2){
                    v.y = 0;
                }                
                grid.transform.localPosition = v;
            }

            grid.Reposition();
            // The dialog closes itself two seconds after the list is shown.
            Invoke("OnClose",2);
        }
    }

    protected override void OnClose () {
        ParentViewer.SendMessage("OnBack",SendMessageOptions.DontRequireReceiver);
    }
}
