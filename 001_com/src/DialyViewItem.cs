/*
 * Shows one daily activity row: name, progress, activity reward, completion mark, icon and an
 * optional cooldown timer. A row with a matching cooldown registers with CDTimeManager.
 * CDTimeManager then calls UpdateItem, which refreshes the timer label only for cooldown items
 * whose Type equals the row's CdType. Clicking the row closes the parent screen and opens the task
 * guide for its target.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.cd;

public class DialyViewItem : MonoBehaviour,IUpdater,ICDUpdater
{

    public UITexture texture;
    public UILabel labelName;
    public UILabel labelTime;
    public UILabel labelNumber;
    public UILabel labelVitality;
    public UISprite spriteComplete;


    public SceneViewer ParentView
    {
        get;
        set;
    }

    private ActiveMsgResponse response;
    public ActiveMsgResponse Response
    {
        set
        {
            response = value;
            labelName.text = response.Active_name;
            labelNumber.text = response.ProgressDesc;
            labelVitality.text = "活跃度+" + response.ActiveDegree;
            // The completion mark is visible only when State is 1.
            Utils.SetActive(spriteComplete.gameObject, (response.State == 1));

            // A new material is created on every assignment, using the icon texture loaded from
            // "Ui/" plus the Icon name.
            Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
            Texture2D t = Utils.LoadTextureAsResource("Ui/" + response.Icon) as Texture2D;
            m.mainTexture = t;
            texture.material = m;

            //设置cd时间
            CDTimeResponse cdTime = CDTimeManager.instance.GetCDTimeResponseByType(response.CdType);
            // The row registers for cooldown updates only when a cooldown of its CdType exists.
            // Otherwise the time label keeps its prefab text.
            if (cdTime != null)
            {
                CDTimeManager.instance.regist(this);
                labelTime.text = Utils.GetDurationTimeString(cdTime.CdTime);
                labelTime.color = Color_.GetCdColor(cdTime.Color);
            }
        }
    }

    void OnDestroy()
    {
        // Unregistering stops CDTimeManager from calling this row after it is destroyed.
        CDTimeManager.instance.unregist(this);
    }

    void OnActive()
    {
        // The parent screen is closed before the task guide opens.
        ParentView.OnBack();
        SceneManager.Instance.GetTaskGuide(response.QuestTarget);
    }

    //更新活跃度倒计时
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {

        if (item.GetUpdateItemType() == UpdateItemType.CDTime)
        {
            // The cast assumes every CDTime update item is a CDTimeItem.
            CDTimeResponse re = (item as CDTimeItem).Response;
            if (response != null)
            {
                if (re.Type == response.CdType)
                {
                    labelTime.text = Utils.GetDurationTimeString(re.CdTime);
                    labelTime.color = Color_.GetCdColor(re.Color);
                }
            }
        }
    }

    /// <summary>
    /// The list form of the update is not used by this row.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {

    }
}
