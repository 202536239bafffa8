/*
 * Row view for one challenge entry. Assigning Item stores the FunctionItem, loads its icon into a
 * new material and fills the description and reward labels. spriteIcon and labelReward may be left
 * unassigned; labelName must be set.
 */
using UnityEngine;
using com.think.data.function;

public class ChallengeListItem : MonoBehaviour
{

    public UITexture spriteIcon;

    public UILabel labelName;

    public UILabel labelReward;

    private FunctionItem item;

    public FunctionItem Item
    {
        get
        {
            return item;
        }
        set
        {
            item = value;
            Init();
        }
    }

    private void Init()
    {
        Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
        Texture2D tex = Utils.LoadTextureAsResource("Ui/" + item.Icon) as Texture2D;
        mat.mainTexture = tex;
        if (spriteIcon != null)
        {
            spriteIcon.material = mat;
        }
        labelName.text = item.Desc;
        if (labelReward != null)
        {
            labelReward.text = item.Reward;
        }
    }
}
