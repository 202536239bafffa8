/*
 * Shows a fight failure summary: setting Response fills the loss labels and, when defeat scores
 * are present, sets each score's icon on the sprite at its index, passes borrowed generals to
 * GeneralHelp and builds a raiders panel for any fight strategies. The response is stored so that
 * OnAnimationEnd can later animate the lowest-scoring entries, and OnPlayHelp highlights every
 * assigned function.
 */
using System;
using UnityEngine;
using com.think.messages;

public class FightFailureInfoScript : MonoBehaviour
{
	public UILabel labelDiSunShi;
	public UILabel labelMeSunShi;

	public FunctionNotify[] functions;
	public UISprite[] sprites;
	//增加显示联盟扫荡相关内容
	public Transform tranFightRaider = null;

	/// <summary>
	/// 战报信息
	/// </summary>
	/// <value>The response.</value>
	public  com.think.messages.PlayerFightResponse Response
	{
		set
		{
			response = value;
			labelDiSunShi.text = Convert.ToString(response.AttackerLoss);
			labelMeSunShi.text = Convert.ToString(response.TargetLoss);
			if (response.__isset.defeat_score)
			{
				response.Defeat_score.Sort(new Comparison<PlayerFightScoreResponse>(sortByScore));
				foreach (PlayerFightScoreResponse pfs in response.Defeat_score)
				{
					sprites[pfs.Index].spriteName = pfs.Icon;
					sprites[pfs.Index].MakePixelPerfect();
				}

				//借将功能
				if (GeneralHelp && response.__isset.borrowGeneralList)
				{
					GeneralHelp.BoorowGenerals = response.BorrowGeneralList;
				}  

				if (response.ListFightStrategy != null && response.ListFightStrategy.Count > 0)
				{
					//动态创建UI
					UnityEngine.Object obj = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_RAIDERS);
					if (obj != null)
					{
						FightRaiders temp = Utils.getInst(tranFightRaider.gameObject, obj).GetComponent<FightRaiders>();
						temp.ListFightStrategy = response.ListFightStrategy;
					}
				}
			}


		}
	}
	private void OnAnimationEnd()
	{
		if (response.__isset.defeat_score)
		{
			response.Defeat_score.Sort(new Comparison<PlayerFightScoreResponse>(sortByScore));
			// After the descending sort, the last entry holds the lowest score; every entry with
			// that score, possibly several, slides its function down 32 units over 0.4 seconds and
			// ping-pongs its sprite to 1.2 times its scale, with z kept at 1.
			byte score = response.Defeat_score[response.Defeat_score.Count - 1].Score;
			foreach (PlayerFightScoreResponse pfs in response.Defeat_score)
			{
				if (pfs.Score == score)
				{
					TweenPosition tw = functions[pfs.Index].gameObject.AddComponent<TweenPosition>();
					Vector3 from = functions[pfs.Index].transform.localPosition;
					Vector3 to = functions[pfs.Index].transform.localPosition;
					to.y = from.y - 32;
					tw.from = from;
					tw.to = to;
					tw.duration = 0.4f;

					TweenScale ts = sprites[pfs.Index].gameObject.AddComponent<TweenScale>();
					Vector3 offset = sprites[pfs.Index].transform.localScale;
					Vector3 toScale = offset * 1.2f;
					toScale.z = 1F;
					ts.from = offset;
					ts.to = toScale;
					ts.style = UITweener.Style.PingPong;
					ts.duration = 0.4f;
				}
			}
		}
	}

	private PlayerFightResponse response;

	/// <summary>
	/// Comparison for List.Sort: higher scores come first and equal scores go by ascending index,
	/// so scores 3, 1, 1 at indexes 2, 0, 1 sort to indexes 2, 0, 1.
	/// </summary>
	private int sortByScore(PlayerFightScoreResponse a, PlayerFightScoreResponse b)
	{
		if (a.Score > b.Score)
		{
			return -1;
		}
		if (a.Score < b.Score)
		{
			return 1;
		}
		if (a.Index > b.Index)//根据index排序
		{
			return 1;
		}
		if (a.Index < b.Index)
		{
			return -1;
		}
		return 0;
	}

	void OnPlayHelp()
	{
		foreach (FunctionNotify fn in functions)
		{
			if (fn)
			{
				SceneManager.Instance.createHighLight(fn.FunctionId, fn.transform, 1, 0, 2f);
			}
		}
	}

    public FightRequesGeneralHelpScript GeneralHelp = null;
}
