/*
 * Shows a general's three potential values against their caps as labels and sliders, and marks
 * increases with an animated floating tip. Setting Response refreshes the numbers through
 * SetGeneralMJAttribute. It also keeps a single general list item under transGeneral, built from a
 * prefab chosen by general type, and replaces it when a different general arrives. The l_ fields
 * carry the previous potentials from one assignment to the next, and this is how a change is
 * detected.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.prefab;

public class MiJiGeneralAttributeUpdateScript : MonoBehaviour
{
    public UILabel[] attribute;
    public UISlider[] attribute_slider;
    public UILabel[] general_attribute;
    public TweenAlpha[] attribute_tip;
    public Transform transGeneral;
    private GeneralListItemViewScript selectionGeneral;
    private Object objAttribute;
    private bool isUpdata = false;
    private int[] alphaIndex;

    /// <summary>
    /// -1 means no earlier value is known, so the first assignment records the values without
    /// showing any change.
    /// </summary>
    private int l_powerPotential = -1;
    private int l_skillPotential = -1;
    private int l_magicPotential = -1;

    private GeneralResponse response;

    public GeneralResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            // isUp is computed before response is overwritten. It is true only when an earlier
            // response exists for the same general id, so switching generals does not play the
            // change tips.
            bool isUp = response != null && this.response.General_id == value.General_id;
            response = value;
            // alphaIndex is created once, sized to attribute_tip.
            if (alphaIndex == null)
            {
                alphaIndex = new int[attribute_tip.Length];
            }
            isUpdata = response == null || this.response.General_id == value.General_id;
            SetGeneralMJAttribute(response,isUp);

            // An item that shows another general is destroyed, so that a new one is built from the
            // prefab for the new general's type.
            if (selectionGeneral != null && selectionGeneral.Response.General_id != response.General_id)
            {
                Utils.SetActive(selectionGeneral.gameObject, false);
                Destroy(selectionGeneral.gameObject);
                selectionGeneral = null;
            }

            if (selectionGeneral == null)
            {
                Object obj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
                GameObject go = Utils.getInst(this.transGeneral.gameObject, obj);
                selectionGeneral = go.GetComponent<GeneralListItemViewScript>();
                // The item's collider is turned off, so the displayed general does not respond to
                // clicks.
                selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            selectionGeneral.Response = response;
            selectionGeneral.IsActivateLv = false;
            selectionGeneral.IsActivateName = false;
        }
    }

    // @brief 回调函数 - 播放透明度 
    void OnAlpha(TweenAlpha tw)
    {
        // Detaches this object as the tween's receiver and plays the tween in reverse.
        tw.eventReceiver = null;
        tw.Play(false);

    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetGeneralMJAttribute(GeneralResponse _r, bool isUpdate)
    {
        general_attribute[0].text = System.Convert.ToString(_r.BaseProp.Power);
        general_attribute[1].text = System.Convert.ToString(_r.BaseProp.Skill);
        general_attribute[2].text = System.Convert.ToString(_r.BaseProp.Magic);

        int power = 0;
        int skill = 0;
        int magic = 0;

        // A missing potential attribute counts as 0.
        object oTemp = GeneralManager.instance.GetGeneralAttributeByAttributeId(_r, GeneralAttributeType.powerPotential);    //武力潜力
        if (oTemp != null) power = System.Convert.ToInt32(oTemp);
        oTemp = GeneralManager.instance.GetGeneralAttributeByAttributeId(_r, GeneralAttributeType.skillPotential);           //技巧潜力
        if (oTemp != null) skill = System.Convert.ToInt32(oTemp);
        oTemp = GeneralManager.instance.GetGeneralAttributeByAttributeId(_r, GeneralAttributeType.magicPotential);           //智力潜力
        if (oTemp != null) magic = System.Convert.ToInt32(oTemp);

        // Example: a stored power of 120 and a new value of 125 for the same general replays tip 0
        // and spawns a "+5" tip. This object becomes the tween's receiver whenever the value
        // changed.
        if (l_powerPotential != -1 && power != l_powerPotential)
        {
            attribute_tip[0].eventReceiver = this.gameObject;

            if (isUpdata && isUpdate)
            {
                attribute_tip[0].Play(true);
                AddAttributeTip(0, "+" + (power - l_powerPotential));
            }
        }

        l_powerPotential = power;

        if (l_skillPotential != -1 && skill != l_skillPotential)
        {
            attribute_tip[1].eventReceiver = this.gameObject;

            if (isUpdata && isUpdate)
            {
                attribute_tip[1].Play(true);
                AddAttributeTip(1, "+" + (skill - l_skillPotential));
            }
        }

        l_skillPotential = skill;

        if (l_magicPotential != -1 && magic != l_magicPotential)
        {
            attribute_tip[2].eventReceiver = this.gameObject;

            if (isUpdata && isUpdate)
            {
                attribute_tip[2].Play(true);
                AddAttributeTip(2, "+" + (magic - l_magicPotential));
            }
        }

        l_magicPotential = magic;

        // Each slider shows value divided by cap, so 60 of 200 gives 0.3. The division is done in
        // floating point, so a cap of 0 yields infinity or NaN rather than an exception.
        attribute_slider[0].sliderValue = (float)power / _r.BaseProp.PowerPotential;
        attribute_slider[1].sliderValue = (float)skill / _r.BaseProp.SkillPotential;
        attribute_slider[2].sliderValue = (float)magic / _r.BaseProp.MagicPotential;

        this.attribute[0].text = power + " / " + _r.BaseProp.PowerPotential;
        this.attribute[1].text = skill + " / " + _r.BaseProp.SkillPotential;
        this.attribute[2].text = magic + " / " + _r.BaseProp.MagicPotential;
    }

    /// <summary>
    /// Loads the tip prefab on first use and keeps it in objAttribute. It then spawns one tip under
    /// the parent of the matching base-value label and sets its message.
    /// </summary>
    private void AddAttributeTip(int index, string p)
    {

        if (objAttribute == null)
        {
            objAttribute = PrefabComponentManager.instance.GetPrefabComponent(Param.OTHER_Tip4);
        }

        if (objAttribute != null)
        {
            GameObject go = Utils.getInst(general_attribute[index].transform.parent.gameObject, objAttribute);

            MoveUpAlphaTip mt = go.GetComponent<MoveUpAlphaTip>();

            if (mt != null)
            {
                mt.Msg = p;
            }
        }
    }
}
