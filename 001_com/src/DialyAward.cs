/*
 * Drives one activity reward box. Assigning Response switches the box between its claimed and
 * unclaimed look. Clicking it opens a DialyBoxDetailView under MParnt that lists the box's rewards
 * one per line.
 */
using UnityEngine;
using com.think.data.prefab;

public class DialyAward : MonoBehaviour
{
    public UILabel labelType;
    public UISprite spriteBox;
    public SceneViewer MParnt;
    private com.think.messages.ActiveAwardResponse response;

    public com.think.messages.ActiveAwardResponse Response
    {
        set
        {
            response = value;
            // Claimed boxes show a fixed claimed label with box_2. Unclaimed boxes show the
            // required activity value with box_1.
            if (response.Had_got)
            {
                labelType.text = "已领取";
                spriteBox.spriteName = "box_2";
            }
            else
            {
                labelType.text = System.Convert.ToString(response.Required_active);
                spriteBox.spriteName = "box_1";
            }
        }
        get
        {
            return response;
        }
    }

    private void OnActivateAward()
    {
        // Nothing happens before a Response has been assigned or when the detail prefab cannot be
        // found.
        if (response != null)
        {
            Object obj = PrefabComponentManager.instance.GetPrefabComponent(Param.DIALY_BOX_DETAIL);
            if (obj != null)
            {
                DialyBoxDetailView script = Utils.getInst(MParnt.gameObject, obj).GetComponent<DialyBoxDetailView>();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string split = "\n";
                for (int i = 0, iMax = response.ListAward.Count; i < iMax; i++)
                {
                    com.think.messages.ResourceResponse temp = response.ListAward[i];
                    // Type 0 entries are wrapped in an NGUI color tag picked by Trait and closed
                    // with "[-]". "+Num" is appended only when Num is above 1.
                    if (temp.Type == 0)
                    {
                        sb.Append('[');
                        sb.Append(Color_.GetTraitColorStringValue(temp.Trait));
                        sb.Append(']');
                        sb.Append(temp.Resource).Append("[-]");
                        if (temp.Num > 1)
                        {
                            sb.Append('+').Append(temp.Num);
                        }

                    }
                    else
                    {
                        // Other types index SOURCE_NAME from zero, so type 1 uses entry 0 and type
                        // 2 uses entry 1. The name is followed directly by Num, e.g. entry 1 then
                        // "50".
                        int type = temp.Type - 1;
                        sb.Append(Param.SOURCE_NAME[type]).Append(temp.Num);
                    }

                    // The separator goes between entries only, so there is no trailing newline.
                    if (i < iMax - 1)
                    {
                        sb.Append(split);
                    }
                }
                script.labelDetail.text = sb.ToString();
            }
        }
    }
}
