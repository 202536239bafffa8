/*
 * An icon for one general that reports selection to its MParnt object and accepts bag items
 * dropped onto the general. A dropped equipment item is checked against the item's allowed
 * vocations before a package operation is requested; any other item goes through the material
 * branch. In both cases the icon then acts as if it were picked. It also supplies its general id
 * to the robot and shows a talk bubble when told that the general's state changed.
 */
using UnityEngine;
using robot;
using com.think.messages;
using com.think.io;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.manager.dialog;

/// <summary>
/// 武将图标的script
/// 玩家点击后可进行下一步操作
/// </summary>
public class NewGeneralListItem : GeneralCore , IDroppable , IRobotUpdater {
    public UICheckbox boxSelectoion;
    private bool isCanSelection = false;
	private string functionName = "OnSelectionGeneral";
    
    public GameObject MParnt {
        get;
        set;
    }

	public string FunctionName {
		get { return functionName; }
		set { functionName = value; }
	}

    public bool IsCanSelection {
        get { return isCanSelection; }
        set {
            isCanSelection = value;
            // Setting true needs MParnt already set, because MParnt's transform becomes the radio
            // root shared by all icons under that parent. Setting false does not disable the
            // checkbox.
            if (isCanSelection) {
                boxSelectoion.enabled = true;
                boxSelectoion.radioButtonRoot = MParnt.transform;
            }
        }
    }

	private void OnSelection(){
		if (MParnt != null) {
            if (!IsBag)
            {
                MParnt.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
                // Picking a general caches its id as the upgrade target. Picking the bag entry
                // clears that id to 0 and sends the message with no argument.
                GameCache.upgradeGeneralId = Response.General_id;
            }
            else
            {
                MParnt.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
                GameCache.upgradeGeneralId = 0;
            }
		}
	}

    /// <summary>
    /// 执行拖放操作
    /// </summary>
    /// <param name="go"></param>
    public void OnDrop(GameObject go)
    {
        BagResponse br = null;
        // The item is looked for first as a NewPackageItem and then as a NewPackageItem_Bag; if
        // neither is found, nothing happens.
        NewPackageItem pi = go.GetComponent<NewPackageItem>();
        if (pi != null)//背包中
        {
            br = pi.Response;
        }
        else//武将背包
        {
            NewPackageItem_Bag pib = go.GetComponent<NewPackageItem_Bag>();
            if (pib != null)
            {
                br = pib.Response;
            }
        }
        if (br != null)
        {
            if (br.Type == 1)//装备
            {
                bool isRight = true;
                // When RequiedVocation is set it is a comma-separated list, so "1,3" accepts
                // Soldiers_type 1 or 3 and rejects 2. Without it, any general may equip the item.
                if (br.ItemDetail.__isset.requiedVocation)
                {//装备限制职业
                    string[] vcs = br.ItemDetail.RequiedVocation.Split(new char[]{ ','});
                    int size = vcs.Length;
                    isRight = false;
                    for (int i = 0; i < size; i++)
                    {
                        byte vocation = byte.Parse(vcs[i]);
                        if (vocation == Response.Soldiers_type) {
                            isRight = true;
                            break;
                        }
                    }
                }
                if (isRight)
                {
                    RequestFactory.GetPackageOperation(4, Response.General_id, br.InstanceID, br.Index, -1);
                }
                else {
                    // On a mismatch a message is shown, and the return skips OnSelection so the
                    // icon is not picked.
                    com.think.manager.dialog.DialogManager.instance.OpenMessage("职业不符,请选择合适武器" , null);
                    return;
                }
            }
            else//材料
            {
                RequestFactory.GetPackageOperation(6, Response.General_id, br.InstanceID, br.Index, -1);
            }
            OnSelection();
        }
    }

    /// <summary>
    /// 获取自己关联的武将id
    /// </summary>
    /// <returns></returns>
    public int getRobotGeneralId() {
        return this.Response.General_id;
    }


    /// <summary>
    /// 武将状态发生变化时，通知机器人
    /// </summary>
    /// <param name="type"></param>
    /// <param name="generalId"></param>
    public void UpdateGeneral(RobotOperationType type, int generalId)
    {
        // A new talk object is created under this icon for each change and placed one unit in
        // front of it. It is filled with the robot's event text when it has a GeneralTalk
        // component.
        GameObject talk =  Utils.getInst(this.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_TALK));
        GeneralTalk gt = talk.GetComponent<GeneralTalk>();
        talk.transform.localPosition = new Vector3(0, 0, -1);
        if (gt)
        {
            gt.TalkInfo = RobotScript.instance.GeneralTalkByEvent(type, generalId);
        }
    }
}
