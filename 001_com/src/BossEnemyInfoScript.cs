/*
 * Animates a boss or enemy group on the boss-fight screen. Attacks run on a repeating timer, and
 * each attack plays one pass through the frames. Accumulated damage hides soldier sprites until
 * the total reaches MaxHP, and then attacks stop.
 */
using UnityEngine;
using System;

public class BossEnemyInfoScript : BossObjectUpdateScript {
	//是否是boss
	public bool isBoss;

	private void Awake(){
		OnStart ();
		// Bosses cycle through 8 frames, others through 4.
		MaxFps = isBoss ? 8 : 4;
		maxEnemyNum = spriteLists.Count;
	}

	/// <summary>
	/// 开启战斗
	/// </summary>
	public void AddBossAttack()
	{
		// The first attack comes after GetRand(3, 10)/10 + 2 seconds, so a roll of 5 gives 2.5
		// seconds; attacks then repeat every 4 seconds.
		InvokeRepeating("StartBossFight", Utils.GetRand(3, 10) / 10f + 2, 4f);
	}

	/// <summary>
	/// 关闭战斗
	/// </summary>
	public void CloseBossAttack()
	{
		CancelInvoke("StartBossFight");
	}

	/// <summary>
	/// 使用战斗
	/// </summary>
	public void StartBossFight()
	{
		CancelInvoke("UpdatePlayerFrames");
		InvokeRepeating("UpdatePlayerFrames", 0.2f, 0.2f);
		IsFight = true;
		FightState = 1;
	}

	/// <summary>
	/// 更新战斗动作
	/// </summary>
	private void UpdatePlayerFrames()
    {
		switch(FightState){
		case 1:
			// One pass: with MaxFps 4 the frames go 1, 2, 3, 0, and OnEndAction runs 0.2 s after
			// the wrap.
			fps = (fps + 1)%MaxFps;
			SetFps (fps);
			if(fps == 0){
				Invoke("OnEndAction",0.2f);
				CancelInvoke("UpdatePlayerFrames");
			}
			break;
		}
	}

	/// <summary>
	/// 增加伤害
	/// </summary>
	/// <param name="mPrfabs">动画主题</param>
	/// <param name="hurm">杀死的士兵数量</param>
	public override void AddHurtNum(UnityEngine.Object mPrfabs, int hurm)
	{
		if (hurm < 1)
        {
			return;
		}
		base.AddHurtNum(mPrfabs, hurm);
		// MaxHP -1 leaves damage untracked; otherwise HP counts damage up toward MaxHP.
		if (MaxHP != -1) {
			HP += hurm;
			if (HP >= MaxHP) {
				CloseBossAttack();
                EndFrame();
			} else if(maxEnemyNum>1) {
				SetSpriteNum(HP);
			}
		}		
	}

	/// <summary>
	/// 设置士兵数量,如果血量-掉落
	/// </summary>
	/// <param name="hp">Hp</param>
	public  void SetSpriteNum(int hp)
	{
		// For example, HP 50 of 100 with 6 sprites hides the first 3. At most Count - 1 sprites
		// are hidden, so the last one stays visible.
		int num = (int)(((float)(hp * maxEnemyNum) / MaxHP));
		for (int i = 0, j = 0; i < num && spriteLists.Count - 1 > j; i++, j++)
		{
			Utils.SetActive(spriteLists[i].gameObject, false);
		}
	}
}
