using UnityEngine;
using com.think.messages;

/// <summary>
/// The attribute panel of a general's detail (GeneralDetail): name, level, rank and base values.
/// </summary>
public class GeneralAttributesScript : MonoBehaviour
{
	public UILabel labelName, labelLevel, labelCategory, labelHp, labelPower, labelSkill, labelMagic;

	public GeneralResponse GeneralAttribute
	{
		set
		{
			GeneralResponse general = value;
			labelName.text = general.Name;
			labelLevel.text = "Lv." + general.Level;
			labelCategory.text = general.Category;
			labelHp.text = "" + general.AdvProp.MaxHp;
			labelPower.text = "" + general.BaseProp.Power;
			labelSkill.text = "" + general.BaseProp.Skill;
			labelMagic.text = "" + general.BaseProp.Magic;
		}
	}
}
