/*
 * Shared enums, callback interfaces and delegates for fighting, legion actions, shop use, soldier
 * materials, drops, widgets, labels and guide notifications.
 */
using UnityEngine;

/// <summary>
/// Backed by a byte with implicit values 0 to 18 in declaration order, so inserting a member shifts
/// every later value.
/// </summary>
public enum FightAction : byte{
	Stand,
	Fight,
	BeAttack,
	Dodge,
	Fight_End,
	BeAttack_End,
	Dodge_End,
	Move,
	XiQi,
	Init,
	Attacker_Enter,
	Attacker_Move,
	Attacker_Begin,
	Attacker_Doing,
	Attacker_End,
	Target_Begin,
	Target_Doing,
	Target_End,
	Wait
}
public interface IDroppable{
	void OnDrop(GameObject go);
}
public interface IWidgetUpdater{
	void OnWidgetUpdate(UIWidget widget);
}
public interface LabelUpdater{
	void OnLabelUpdate();
}
public enum LegionPlayerAction{  
	Standby,  //休闲
	Pitch,//投掷
	Attack,//攻击
	Harm,//受伤
	Dead,//死亡
	Win,//胜利
	Descent,//下降
	JustMove  //直接移动
}

public delegate void ShopNumBuyDelegate<T>(T num);

public enum ShopUseTpye:int{
	Buy,
	Use,
	Sell
}
public enum SoliderMaterialType : byte{
	BODY,
	WEAPON,
	HORSE
}

public delegate void UpdateGameDelegate();

public delegate void UpdateGameDelegateNext();

public interface iGuideNotify
{

	void CallbackNotify();
}
