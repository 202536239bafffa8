/*
 * Fills the general detail panel from Response after GeneralCore's Init: each optional label is
 * set only when assigned, the attribute sprite and experience slider are always updated, and a
 * preview icon is built under transGeneral. The preview icon is reused across calls for the same
 * general id and destroyed and rebuilt when the id changes.
 */
using UnityEngine;
using com.think.messages;
using com.think.io;

public class NewGeneralAttribute : GeneralCore {
	
	//将领类别标签(谁,猛将,等)
	public UILabel labelBZ;
	//将领血量值
	public UILabel labelBL;
	//将领战法文字标签
	public UILabel labelSkill;
	//将领武力值
	public UILabel labelWL;
	//将领技巧值
	public UILabel labelJJ;
	//将领智谋值
	public UILabel labelZM;
	//将领属性图片
	public UISprite spriteAttributeYou;
	//将领经验进度
	public UISlider sliderExp;
	
	public Transform transGeneral;
	
	private GeneralListItemViewScript selectionGeneral;
	
	protected override void Init()
	{
		base.Init();
		
		if(labelBZ)
		{
			setLabelValue(labelBZ, Response.Category);
		}
		if(labelBL)
		{
			labelBL.text = System.Convert.ToString(Response.AdvProp.MaxHp);
		}
		if(labelSkill)
		{
			setLabelValue(labelSkill, Response.TacticsName);
		}
		if(labelWL)
		{
			labelWL.text = System.Convert.ToString(Response.BaseProp.Power);
		}
		if(labelJJ)
		{
			labelJJ.text = System.Convert.ToString(Response.BaseProp.Skill);
		}
		if(labelZM)
		{
			labelZM.text = System.Convert.ToString(Response.BaseProp.Magic);
		}
		Vector3 vSAY = spriteAttributeYou.transform.localPosition;
		// The sprite steps down 51 units per specialty type: type 2 puts it at -175 - 102 = -277.
		vSAY.y = - 175 - (Response.Specialty_type * 51);
		spriteAttributeYou.transform.localPosition = vSAY;

		// Fraction of experience toward the next level: 30 of 120 gives 0.25.
		sliderExp.sliderValue = (float)Response.Exp/(float)Response.UpgradeNeedExp;
		
		if(transGeneral != null)
		{
			if(selectionGeneral != null && selectionGeneral.Response.General_id != Response.General_id)
			{
				Utils.SetActive(selectionGeneral.gameObject, false);
				GameObject.Destroy(selectionGeneral.gameObject);
				selectionGeneral = null;
			}
			
			if(selectionGeneral == null)
			{
				// The prefab is chosen by offsetting GENERAL_LIST_ITEM_TRAIT1 by General_type; the
				// icon's collider is turned off so it takes no clicks or drags.
				UnityEngine.Object tempObj = PrefabComponentManager.instance.GetPrefabComponent(
					Param.GENERAL_LIST_ITEM_TRAIT1 + Response.General_type);
				GameObject goItem = Utils.getInst(transGeneral.gameObject, tempObj);
				selectionGeneral = goItem.GetComponent<GeneralListItemViewScript>();
				selectionGeneral.IsActivateGeneralRoot = false;
				selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
			}
			selectionGeneral.Response = Response;
			selectionGeneral.IsActivateLv = false;
			selectionGeneral.IsActivateName = false;
		}
	}
	
	//保留标签原有的"]"前缀，替换其后的文字
	private void setLabelValue(UILabel label, string text)
	{
		// An empty label or one without ']' takes the text as is; "x]old" with "new" becomes
		// "x]new".
		string current = label.text;
		if(string.IsNullOrEmpty(current))
		{
			label.text = text;
		}
		else
		{
			int index = current.IndexOf("]");
			if(index == -1)
			{
				label.text = text;
			}
			else
			{
				label.text = current.Substring(0, index + 1) + text;
			}
		}
	}
}
