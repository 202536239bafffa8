/*
 * Shows one general in a battle formation cell and lets the player drag it around. Assigning
 * Response fills the icon, id, HP fields, slider and name label. The two damage setters add to the
 * response's HP, either through a floating HP animation or at once. Drop works out where the unit
 * was released and sends request 9 with a target cell index or 255, or calls Back. OnDrop handles
 * a general-list entry dropped onto this unit. Cell and its Group must be set before Response,
 * because Init and updateHarm read them.
 */
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class Pve3FightGeneralItem : DraggableItem, IDroppable
{
	public UILabel labelName;
	public UISprite spriteIcon;
	public UISlider sliderHp;
	
	public int hp;
	
	public int hpMax;

	public int generalId;
	
	private int cachedIcon;

	public Pve3FightGeneralCellItem Cell{
		get;
		set;
	}
	
	private string iconName;
	public string IconName{
		set{
			// Frees the old sprite only when a different name replaces it; the new sprite is
			// applied either way.
			if (this.iconName != null && this.iconName.Equals(value) == false) {
				Utils.DelGeneralSpriteIcon(this.iconName);
			}
			this.iconName = value;
			Utils.ChangeGeneralSpriteIcon(this.spriteIcon, this.iconName);
		}
	}
	
	private BloodyBattleEmbattleResponse response;
	public BloodyBattleEmbattleResponse Response{
		get{
			return this.response;
		}
		set{
			this.response = value;
			this.Init ();
		}
	}
	
	public bool IsDead{
		get{
			return this.response.Hp <= 0;
		}
	}

	public int DamageHp{
		set{
			// The value is added, so damage comes in negative: Hp 500 with -120 leaves 380.
			this.response.Hp += value;
			this.hp = this.response.Hp;
			// The slider is not refreshed here; EndHpAnim does it after the animation.
			this.createHpAnim (value);
		}
	}
	
	public int DamageHpImmediate{
		set{
			this.response.Hp += value;
			this.hp = this.response.Hp;
			this.updateHarm ();
		}
	}
	
	private void Init ()
	{
		// A zero icon is replaced in the response itself, so later reads see the replacement
		// value.
		if (this.response.Icon == 0) {
			this.response.Icon=11600;
		}
		IconName = Convert.ToString (this.response.Icon);
		this.generalId=this.response.ObjectID;
		this.hp = this.response.Hp;
		this.hpMax = this.response.MaxHp;
		this.updateHarm ();
		if (this.Cell.Group.IsEnemy == false) {
			this.labelName.text = this.response.General_name;
			Utils.SetActive(this.labelName.gameObject, true);
		} else {
			Utils.SetActive(this.labelName.gameObject, false);
		}
	}

	public void createHpAnim(int hp)
	{
		//加载动画特效
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(40304);
		GameObject go = Utils.getInst(this.gameObject, Resources.Load(item.Path));
		Pve3Hp pve3hp=go.GetComponent<Pve3Hp>();
		// Passes this object and the name "EndHpAnim" to the animation along with the side flag.
		pve3hp.startHpAnim(hp, this.Cell.Group.IsEnemy, this.gameObject, "EndHpAnim");
	}
	
	private void EndHpAnim()
	{
		this.updateHarm ();
	}

	private void updateHarm()
	{
		// Gives the slider's 0 to 1 fill, e.g. 380/500 = 0.76.
		float valueHp=(float)this.response.Hp/(float)this.response.MaxHp;
		this.sliderHp.sliderValue = valueHp;
		// Runs on every refresh, so HP back above zero restores the cell from its dead state.
		if (this.response.Hp <= 0) {
			this.Cell.createDeadAnim ();
		} else {
			this.Cell.resetAlive();
		}
	}
	
	protected override void Drop ()
	{
		Collider go = UICamera.lastHit.collider;
		if(go == null){
			this.Back();
			return;
		}
		
		GeneralListItemViewScript itemView = go.GetComponent<GeneralListItemViewScript>();
		GeneralsListScript generalsListScript=go.GetComponent<GeneralsListScript>();
		
		// Checked before IsDead, so a dead unit can still be dropped on the list.
		if(itemView != null || generalsListScript!=null){
			//撤退
			RequestFactory.sendBloodyBattleRequest(9, this.response.InstanceId, (byte)255);
			return;
		}
		if (this.IsDead) {
			this.Back();
			return;
		}
		Pve3FightGeneralCellItem cell = go.GetComponent<Pve3FightGeneralCellItem>();
		if (cell != null) {
			RequestFactory.sendBloodyBattleRequest(9, this.response.InstanceId,(byte)cell.index);
			return;
		}
		Pve3FightGeneralItem genItem = go.GetComponent<Pve3FightGeneralItem>();
		if (genItem != null) {
			RequestFactory.sendBloodyBattleRequest(9, this.response.InstanceId,(byte)genItem.Cell.index);
			return;
		}
		this.Back();
	}
	
	public void OnDrop(GameObject go)
	{
		GeneralListItemViewScript itemView = go.GetComponent<GeneralListItemViewScript>();
		if (itemView != null){
			// Sends the dropped general's instance id with this unit's cell as the target.
			RequestFactory.sendBloodyBattleRequest(9, itemView.Response.General_instance_id, (byte)this.Cell.index);
			return;
		}

	}
}
