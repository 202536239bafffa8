using com.think.messages;

/// <summary>
/// A general's attributes (scenes 60038 and 60039): name, level, rank, tactic, fighting power, the
/// base values, the fight values and the introduction.
/// </summary>
public class GeneralAttributeViewScript : SceneViewer
{
	public UILabel labelName, labelLevel, labelCategory, labelTactics, labelFighting;
	public UILabel labelHp, labelPower, labelSkill, labelMagic;
	public UILabel labelFightValues, labelIntro;
	private GeneralResponse response;

	/// <summary>The general shown; null keeps the view as it is.</summary>
	public GeneralResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			if (response == null)
			{
				return;
			}
			labelName.text = response.Name;
			labelLevel.text = "Lv." + response.Level;
			labelCategory.text = response.Category;
			labelTactics.text = response.TacticsName;
			labelFighting.text = "" + response.General_fighting_capacity;
			labelHp.text = "" + response.AdvProp.MaxHp;
			labelPower.text = "" + response.BaseProp.Power;
			labelSkill.text = "" + response.BaseProp.Skill;
			labelMagic.text = "" + response.BaseProp.Magic;
			GeneralAdvPropResponse adv = response.AdvProp;
			labelFightValues.text = "出手：" + adv.Initiative
				+ "\n物攻：" + adv.PhysicsAttack + "\n物防：" + adv.PhysicsDefense
				+ "\n术攻：" + adv.MagicAttack + "\n术防：" + adv.MagicDefense
				+ "\n必攻：" + adv.SkillAttack + "\n必防：" + adv.SkillDefense
				+ "\n闪避：" + adv.EviteRate + "\n暴击：" + adv.CriticalHitRate + "\n反击：" + adv.TurnBackRate;
			labelIntro.text = response.General_intro;
		}
	}
}
