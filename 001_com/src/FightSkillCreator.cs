/*
 * Spawns fight effect prefabs and keeps their timing in step with the fight's speed rate.
 * createXiQiS attaches an effect, chosen by the attacker's side, to the attacker. CreateSK picks a
 * skill prefab by skill id and side and places it at an anchor chosen by the config's Keep value.
 * It then tells the attacker and each hit target how long the skill and its removal take.
 * FightQueue must be set before either method runs, since both read its speedRate.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
public class FightSkillCreator : MonoBehaviour {
	public FightView FightQueue{
		set ;
		get ;
	}

	public GameObject createXiQiS (SoliderGroup attacker) {
		// Enemy attackers use config 90002, and the player's side uses 90001.
		int key = attacker.isEnemy ? 90002 : 90001;
		PrefabComponentManager.ComponentConfigItem tempItem = PrefabComponentManager.instance.GetPrefabComponentConfig (key);
		GameObject attackPlayer = (GameObject)GameObject.Instantiate (Resources.Load (tempItem.Path));
		if (FightQueue.speedRate != 1) {
			setSpeedRate(attackPlayer, FightQueue.speedRate);
		}	
		attackPlayer.transform.parent = attacker.transform;
		attackPlayer.transform.localPosition = Vector3.zero;
		attackPlayer.transform.localRotation = Quaternion.identity;
		attackPlayer.transform.localScale = Vector3.one;
		return attackPlayer;
	}

	public GameObject CreateSK(FightActionResponse action, SoliderGroup attacker, SoliderGroup target, SoliderGroup[] harmTargets, Transform[] mTransEnemy, Transform[] mTransMe){
		int key = action.SkillID;
		// Targets on the player's side use the config 10000 above the skill id, e.g. skill 305
		// becomes 10305.
		if (!target.isEnemy)
			key += 10000;
		PrefabComponentManager.ComponentConfigItem tempItem = PrefabComponentManager.instance.GetPrefabComponentConfig (key);
		byte keep = tempItem.Keep;
		Transform tran = target.transform;
		// Keep picks the anchor. 1 uses slot 4 of the target's side, 2 uses the target itself, 3
		// uses the second slot of the target's block of three and 4 uses the slot for GroupIndex
		// modulo 3. For GroupIndex 5, Keep 3 gives 3*(5/3)+1 = 4 and Keep 4 gives 2. Any other
		// value stays on the target.
		switch (keep) {
			case 1:
				Transform[] mTrans = target.isEnemy?mTransEnemy:mTransMe;
				tran = mTrans [4];
			break;
			case 2:
				tran = target.transform;
			break;
			case 3:
				int tempIndex = 3 * (target.GroupIndex / 3) + 1;
				tran = target.isEnemy?mTransEnemy [tempIndex]:mTransMe [tempIndex];
			break;
			case 4:
				int tempRow = (target.GroupIndex % 3);
				tran = target.isEnemy?mTransEnemy [tempRow]:mTransMe [tempRow];
			break;
		}
		GameObject skill = (GameObject)GameObject.Instantiate (Resources.Load (tempItem.Path));
		if (FightQueue.speedRate != 1) {
			setSpeedRate(skill, FightQueue.speedRate);
		}	
		// The effect becomes a sibling of the anchor and copies its local position; it is not
		// placed under the anchor.
		skill.transform.parent = tran.parent;
		skill.transform.localPosition = tran.localPosition;
		skill.transform.localRotation = Quaternion.identity;
		skill.transform.localScale = Vector3.one;

		// Both times default to 0.5 seconds unless the root carries SM_destroyThisTimedC. In that
		// case its values, already scaled by setSpeedRate, are used.
		float skillTime = 0.5f;
		float destroyTime = skillTime;
		SM_destroyThisTimedC sdtc = skill.GetComponent <SM_destroyThisTimedC> ();
		if (sdtc != null) {
			skillTime = sdtc.skillTime;
			destroyTime = sdtc.destroyTime;
		}
		if (attacker != null) {
			attacker.beginAttackerSkill(skillTime);
		}
		if (harmTargets != null) {
			foreach (SoliderGroup target2 in harmTargets){
				if(target2 != null)
				target2.beginTargetSkill(destroyTime);
			}
		}
		return skill;
	}

	/// <summary>
	/// Multiplies each duration-like value by speedRate, so a rate of 0.5 turns a 2-second lifetime
	/// into 1 second. Emitter energies, tween delays and durations, and particle lifetimes on the
	/// object and its children are scaled.
	/// </summary>
	private void setSpeedRate (GameObject o, float speedRate){
		SM_destroyThisTimedC sm = o.GetComponentInChildren<SM_destroyThisTimedC>();
		if (sm != null) {
			sm.destroyTime *= speedRate;
			sm.skillTime *= speedRate;
		}
		ParticleEmitter[] pe = o.GetComponentsInChildren<ParticleEmitter> ();
		if (pe != null) {
			for (int i = 0, length = pe.Length; i < length; i++){
				pe[i].minEnergy *= speedRate;
				pe[i].maxEnergy *= speedRate;
			}
		}
		UITweener[] ts = o.GetComponentsInChildren<UITweener> ();
		if (ts != null) {
			for (int i = 0, length = ts.Length; i < length; i++){
				ts[i].delay *= speedRate;
				ts[i].duration *= speedRate;
			}
		}
		ParticleSystem[] ps = o.GetComponentsInChildren<ParticleSystem> ();
		if (ps != null) {
			for (int i = 0, length = ps.Length; i < length; i++){
				ps[i].startLifetime *= speedRate;
			}
		}
	}
}
