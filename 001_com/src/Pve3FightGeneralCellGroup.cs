/*
 * Manages a formation of general cells for one side of a battle. Awake caches each cell's starting
 * position and links the cell back to this group. Setting Monster or Matrix calls Init, which
 * resets every cell to that position and creates a general in each occupied site. The rest is
 * tween sequences on the offset transform or on the cells. When a sequence ends, the stored
 * eventReceiver and callWhenFinished are used to notify the caller through SendMessage.
 */
using UnityEngine;
using System.Collections.Generic;

using com.think.messages;

/// <summary>
/// 武将矩阵容器
/// </summary>
public class Pve3FightGeneralCellGroup : MonoBehaviour 
{
	public Pve3FightGeneralCellItem[] cells;
	public UISprite spriteBackground;
	public Transform offset;
	public iTweenGroup[] fightColliderAnimationControls;
	
	public UILabel labelName;
	public UILabel labelTalk;
	public Transform parentTalk;
	
	/// <summary>
	/// Message name sent to eventReceiver at the end of an animation; each of startFight,
	/// startFight2 and startDestroyAnim overwrites it.
	/// </summary>
	private string callWhenFinished = string.Empty;
	
	// 拖动父容器
	private UIDragPanelContents draggableContent;
	
	// 缓存每个位置的坐标
	private Vector3[] cachedPositions;
	
	/// <summary>
	/// Resting x of offset, mirrored by IsEnemy: positive for the enemy side, negative for the own
	/// side. Since it is 0, both sides rest at the origin.
	/// </summary>
	private const float READY_FIGHT_X = 0f;
	
	public const float START_FIGHT_X = 60f;
	private const float START_FIGHT_DURATION_OUT = 0.4f;
	private const float START_FIGHT_DURATION_IN = 0.2f;
	
	private BloodyBattleEmbattleListResponse mMonster;
	
	public BloodyBattleEmbattleListResponse Monster 
	{ 
		set 
		{ 
			mMonster = value;
			if(labelName) 
			{
				labelName.text = mMonster.General_name;
			}
			// The Matrix setter runs Init, so the group's Awake must already have cached
			// positions. The list must not be null.
			Matrix = mMonster.MonsterEmbattleResponseList;
		} 
	}
	
	public bool IsEnemy { get; set; }
	
	private List<BloodyBattleEmbattleResponse> mMatrix;
	public List<BloodyBattleEmbattleResponse> Matrix 
	{ 
		get { return mMatrix; }
		set { mMatrix = value; Init(); }
	}
	
	void Awake()
	{
		draggableContent = GetComponent<UIDragPanelContents>();
		
		// 第一次把位置缓存下来
		if (cachedPositions == null)
		{
			cachedPositions = new Vector3[cells.Length];
			for (int i = 0, size = cells.Length; i < size; ++i)
			{
				cells[i].Group = this;
				cells[i].index = i;
				cachedPositions[i] = cells[i].transform.localPosition;
			}
		}
	}
	
	private void Init()
	{
		// 清除数据，回到第一次的屏幕位置
		for (int i = 0, size = cells.Length; i < size; ++i)
		{
			// Removes any tween left over from a destroy animation, so it cannot move the cell
			// after it is put back.
			TweenPosition tp = cells[i].GetComponent<TweenPosition>();
			if(tp)
			{
				DestroyImmediate(tp);
			}
			cells[i].clear();
			cells[i].transform.localPosition = cachedPositions[i];
		}
		spriteBackground.alpha = 1;
		if(labelName)labelName.alpha = 1;
		
		// Sites that match no cell are skipped.
		for (int i = 0, size = mMatrix.Count; i < size; ++i)
		{
			BloodyBattleEmbattleResponse response = mMatrix[i];
			Pve3FightGeneralCellItem item = getCellItem(response.Site_id);
			if (item != null)
			{
				item.createGeneralItem(response);
			}
		}
		
		// Cancels a pending endDestroyAnim so that a group reset mid-animation does not later
		// report itself destroyed or notify the receiver.
		CancelInvoke("endDestroyAnim");				  
	}
	
	/// <summary>
	/// Looks only at the first nine cells, so cells needs at least nine entries. When active, dead
	/// generals get a revive button and living ones lose theirs. When inactive, every occupied
	/// cell's button is removed.
	/// </summary>
	public void checkResetButton(bool mActive)
	{
		if(mActive)
		{
			for(int i=0;i<9;++i)
			{
				if(cells[i].General!=null)
				{
					if(cells[i].General.IsDead)
					{
						cells[i].showResetButton();
					}
					else
					{
						cells[i].hideResetButton();
					}
				}
			}
		}
		else
		{
			for(int i=0;i<9;++i)
			{
				if(cells[i].General!=null)
				{
					cells[i].hideResetButton();
				}
			}
		}
	}
	
	private Pve3FightGeneralCellItem getCellItem(byte site)
	{
		for (int j = 0, size2 = cells.Length; j < size2; ++j)
		{
			if (cells[j].index == site)
			{
				return cells[j];
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// 即将开战
	/// </summary>
	public void readyFight()
	{
		// Because READY_FIGHT_X is 0, the tween starts and ends at the origin; it only waits 0.2
		// s, then runs 0.3 s before EndReadyFight snaps the position and removes the tween.
		offset.localPosition = Vector3.zero;
		TweenPosition tp = offset.gameObject.GetComponent<TweenPosition>();
		if(tp!=null)
		{
			DestroyImmediate(tp);
		}
		
		tp = offset.gameObject.AddComponent<TweenPosition>();
		
		tp.from = Vector3.zero;
		tp.to = new Vector3(READY_FIGHT_X * (IsEnemy ? 1 : -1), 0f, 0f);
		tp.delay = START_FIGHT_DURATION_IN;
		tp.duration = 0.3f;
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "EndReadyFight";
	}
	
	private void EndReadyFight()
	{
		offset.localPosition = new Vector3(READY_FIGHT_X * (IsEnemy ? 1 : -1), 0f, 0f);
		TweenPosition tp = offset.gameObject.GetComponent<TweenPosition>();
		if(tp!=null)
		{
			DestroyImmediate(tp);
		}
	}
	
	GameObject eventReceiver;
	private UIWidget[] widgets;
	
	/// <summary>
	/// Stores the receiver for EndStartFight and starts the iTweenGroup at animationIndex, which
	/// must be a valid index.
	/// </summary>
	public void startFight(GameObject eventReceiver, string callWhenFinished, int animationIndex)
	{
		this.eventReceiver = eventReceiver;
		this.callWhenFinished = callWhenFinished;
		fightColliderAnimationControls[animationIndex].OnStart();
	}
	private void EndStartFight()
	{
		Logger.Log("CellGroup:::EndStartFight" + eventReceiver + " / " + callWhenFinished + " / " + Utils.getCurrentTime());
		
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Lunges offset out to 60 plus Utils.GetRand(0, 40) in x, mirrored for the enemy. For example,
	/// a roll of 25 gives +85 for the enemy and -85 for the own side. The tween then bounces back
	/// in EndStartFightOut, and EndStartFightIn notifies the receiver.
	/// </summary>
	public void startFight2(GameObject eventReceiver, string callWhenFinished)
	{
		this.eventReceiver = eventReceiver;
		this.callWhenFinished = callWhenFinished;
		
		offset.localPosition = new Vector3(READY_FIGHT_X * (IsEnemy ? 1 : -1), 0f, 0f);
		TweenPosition tp = offset.gameObject.GetComponent<TweenPosition>();
		if(tp!=null)
		{
			DestroyImmediate(tp);
		}
		
		tp = offset.gameObject.AddComponent<TweenPosition>();
		
		float x = START_FIGHT_X + Utils.GetRand(0, 40);
		tp.from = new Vector3(READY_FIGHT_X * (IsEnemy ? 1 : -1), 0f, 0f);
		tp.to = new Vector3(x * (IsEnemy ? 1 : -1), 0f, 0f);
		tp.duration = START_FIGHT_DURATION_OUT;
		tp.method = UITweener.Method.EaseInOut;
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "EndStartFightOut";
	}
	
	private void EndStartFightOut()
	{
		TweenPosition tp = offset.gameObject.GetComponent<TweenPosition>();
		// Reuses the same tween and plays it in reverse, back to the resting position, with
		// BounceOut over 0.2 s.
		tp.method = UITweener.Method.BounceOut;
		tp.duration = START_FIGHT_DURATION_IN;
		tp.callWhenFinished = "EndStartFightIn";
		tp.Play(false);
	}
	
	private void EndStartFightIn()
	{
		offset.localPosition = new Vector3(READY_FIGHT_X * (IsEnemy ? 1 : -1), 0f, 0f);
		TweenPosition tp = offset.gameObject.GetComponent<TweenPosition>();
		if(tp!=null)
		{
			DestroyImmediate(tp);
		}
		
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	
	private bool mIsDestroyed = false;
	public bool IsDestroyed { get { return mIsDestroyed; } }
	
	public void startDestroyAnim(GameObject eventReceiver, string callWhenFinished)
	{
		this.eventReceiver = eventReceiver;
		this.callWhenFinished = callWhenFinished;

		// Each cell starts 0.1 s after the previous one. With nine cells the delays are 0.1 to 0.9
		// s, currentDelay ends at 1.0, and endDestroyAnim runs at 1.6 s.
		float currentDelay = 0.1f;
		
		mIsDestroyed = false;
		
		foreach (Pve3FightGeneralCellItem cell in cells)
		{
			// Each cell flies toward about (800, 640), with up to 100 added randomly on each axis.
			Vector3 toPosition = new Vector3(800, 640, 0);
			toPosition.x += Utils.GetRand(0, 100);
			toPosition.y += Utils.GetRand(0, 100);
			
			Vector3 fromPositon = cell.transform.localPosition;
			
			TweenPosition tp = cell.GetComponent<TweenPosition>();
			if(tp)
			{
				DestroyImmediate(tp);
			}
			tp = cell.gameObject.AddComponent<TweenPosition>();
			tp.from = fromPositon;
			tp.to = toPosition;
			tp.delay = currentDelay;
			tp.duration = START_FIGHT_DURATION_OUT;

			currentDelay += 0.1f;
		}
		
		// The background and name fade out over 0.2 s, starting after 0.2 s.
		if (spriteBackground != null)
		{
			TweenAlpha ta = spriteBackground.GetComponent<TweenAlpha>();
			if(ta)
			{
				DestroyImmediate(ta);
			}
			ta = spriteBackground.gameObject.AddComponent<TweenAlpha>();
			ta.from = 1;
			ta.to = 0;
			ta.delay = START_FIGHT_DURATION_IN;
			ta.duration = START_FIGHT_DURATION_IN;
		}
		
		if (labelName != null)
		{
			TweenAlpha ta = labelName.GetComponent<TweenAlpha>();
			if(ta)
			{
				DestroyImmediate(ta);
			}
			ta = labelName.gameObject.AddComponent<TweenAlpha>();
			ta.from = 1;
			ta.to = 0;
			ta.delay = START_FIGHT_DURATION_IN;
			ta.duration = START_FIGHT_DURATION_IN;
		}

		Invoke("endDestroyAnim", currentDelay + 0.6f);
	}
	
	private void endDestroyAnim()
	{
		// IsDestroyed becomes true only here, after the tweens have had time to finish.
		mIsDestroyed = true;
		
		foreach (Pve3FightGeneralCellItem cell in cells)
		{
			TweenPosition tp = cell.GetComponent<TweenPosition>();
			if(tp)
			{
				DestroyImmediate(tp);
			}
		}
		
		Debug.Log(" -- callWhenFinished : " + callWhenFinished + " -" + eventReceiver);
		
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
		}
	}
}
