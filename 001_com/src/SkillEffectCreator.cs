/*
 * Spawns combat effects from prefab configs: a per-side effect attached to the attacker, and skill
 * effects placed by a positioning rule. Both paths instantiate the configured resource, scale its
 * timings when the fight queue's speedRate isn't 1, and reset local rotation and scale. CreateSK
 * also starts the attacker and hit-target animations with the effect's own skill and destroy
 * times.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;

public class SkillEffectCreator : MonoBehaviour
{

	public FightQueueScript FightQueue { get; set; }

	public GameObject createXiQiS(FightSoliderScript attacker)
	{
		// Config id 90002 for an enemy attacker, 90001 otherwise.
		int xiqiId = attacker.isEnemy ? (90000 + 2) : (90000 + 1);
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(xiqiId);
		GameObject obj = Instantiate(Resources.Load(item.Path)) as GameObject;
		if(FightQueue.speedRate != 1)
		{
			setSpeedRate(obj, FightQueue.speedRate);
		}
		obj.transform.parent = attacker.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
		return obj;
	}
	
	public GameObject CreateSK(FightActionResponse action, FightSoliderScript attacker, FightSoliderScript target, FightSoliderScript[] harmTargets, Transform[] mTransEnemy, Transform[] mTransMe)
	{
		int skId = action.SkillID;
		// Allied targets use a separate config range: skill 305 on an ally looks up 10305.
		if(!target.isEnemy)
		{
			//我方技能+10000
			skId = action.SkillID + 10000;
		}
		Logger.Log("skillId=" + action.SkillID + "/" + skId + "/" + Utils.getCurrentTime());
		PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(skId);
		byte keepPos = item.Keep;
		Transform tmp = target.transform;
		// Keep picks the anchor slot, and any unlisted value leaves the effect at the target. Case
		// 3 with GroupIndex 7 gives (7/3)*3+1 = 7 and GroupIndex 5 gives 4; case 4 with GroupIndex
		// 7 gives column 7%3 = 1.
		switch(keepPos)
		{
		case 1://保持在指定释放位置
			Transform[] mTransArray = target.isEnemy ? mTransEnemy : mTransMe;
			tmp = mTransArray[4];
			break;
		case 2://始终保持在目标位置
			tmp = target.transform;
			break;
		case 3://保持在目标阵型同行的中间位置
			int grp = (target.GroupIndex / 3) * 3 + 1;
			tmp = target.isEnemy ? mTransEnemy[grp] : mTransMe[grp];
			break;
		case 4://保持在目标阵型的同列位置
			int col = target.GroupIndex % 3;
			tmp = target.isEnemy ? mTransEnemy[col] : mTransMe[col];
			break;
		}
		GameObject obj = Instantiate(Resources.Load(item.Path)) as GameObject;
		if(FightQueue.speedRate != 1)
		{
			setSpeedRate(obj, FightQueue.speedRate);
		}
		// The effect becomes a sibling of the anchor at its local position, not its child.
		obj.transform.parent = tmp.parent;
		obj.transform.localPosition = tmp.localPosition;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;

		// Fallback timings used when the root has no SM_destroyThisTimedC.
		float skillTimeSk = 0.5f;
		float destroyTimeSk = 0.5f;

		SM_destroyThisTimedC skEffect = obj.GetComponent<SM_destroyThisTimedC>();
		if(skEffect != null)
		{
			skillTimeSk = skEffect.skillTime;
			destroyTimeSk = skEffect.destroyTime;
		}

		//播放技能动画
		if(attacker != null)
		{
			attacker.beginAttackerSkill(skillTimeSk);
		}
		
		if(harmTargets != null)
		{
			foreach(FightSoliderScript target_ in harmTargets)
			{
				if(target_ != null)
				{
					target_.beginTargetSkill(destroyTimeSk);
				}
			}
		}
		return obj;
	}
	
	/// <summary>
	/// Multiplies durations and lifetimes in the effect's hierarchy by speedRate, so a rate of 0.5
	/// turns a destroyTime of 2 into 1. It runs before CreateSK reads those times, so the
	/// animations get the scaled values.
	/// </summary>
	private void setSpeedRate(GameObject o, float speedRate)
	{
		SM_destroyThisTimedC stm = o.GetComponentInChildren<SM_destroyThisTimedC>();
		if(stm != null)
		{
			stm.destroyTime *= speedRate;
			stm.skillTime *= speedRate;
		}
		
		ParticleEmitter[] pes = o.GetComponentsInChildren<ParticleEmitter>();
		if(pes != null)
		{
			for(int i = 0, imax = pes.Length; i < imax; i++)
			{
				pes[i].minEnergy *= speedRate;
				pes[i].maxEnergy *= speedRate;
			}
		}
		
		UITweener[] uis = o.GetComponentsInChildren<UITweener>();
		if(uis != null)
		{
			for(int i = 0, imax = uis.Length; i < imax; i++)
			{
				uis[i].delay *= speedRate;
				uis[i].duration *= speedRate;
			}
		}
		
		ParticleSystem[] pss = o.GetComponentsInChildren<ParticleSystem>();
		if(pss != null)
		{
			for(int i = 0, imax = pss.Length; i < imax; i++)
			{
				pss[i].startLifetime *= speedRate;
			}
		}
	}
}
