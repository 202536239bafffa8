/*
 * Drives one legion unit on the fight field: a name label, a kill label, pop-up hp labels and a
 * block of soldier sprites whose visible count follows its hit points. Callers start an action
 * through Pitch, JustMove, Descent, Change, Attack, Harm or Win. Update then advances that action
 * one step at a time, swapping sprite frames or moving. When Pitch, Descent, Attack, Harm or Win
 * finish, the unit reports to its pool through pool.Callback.
 */
using UnityEngine;
using System.Text;

public class LegionPlayerScript : MonoBehaviour 
{
	public UILabel labelName;
	public UILabel labelKill;
	
	private UIAtlas atlas;
	/// <summary>
	/// Frame names indexed from 0: frame 0 shows "01", frame 11 shows "12".
	/// </summary>
	private string[] spriteNames;
	/// <summary>
	/// Hp handling indexes these sprites as 0 to 8.
	/// </summary>
	public UISprite[] soliders;
	public UILabel[] hps;
	private int hpMax;
	private int hp;
	
	private System.Collections.Generic.Dictionary<byte, int> hpMap;
	
	public float duration = 0.05f;
	
	/// <summary>
	/// Current animation frame; setSprite shows spriteNames[frame] on every visible soldier.
	/// </summary>
	private int frame = 0;
	private int killSum = 0;

	public com.think.messages.LegionFightPlayerResponse player;
	public int poolIndex = 0;
	private LegionPoolScript pool;
	
	private LegionPlayerAction playerAction = LegionPlayerAction.Standby;
	private bool isAttacker;
	
	public int MOVE_FRAMES = 10;
	public int JUST_MOVE_FRAMES = 6;
	
	private bool isInPool;
	private int StepCount;
	private Vector3 moveTo;
	private int moveFrameIndex = 0;
	
	/// <summary>
	/// Per-step offsets computed by Move or justMove.
	/// </summary>
	private float dx;
	private float dy;
	private int count;
	
	private bool isDestroy;

	public UIAtlas Atlas
	{
		set
		{
			atlas = value;
			foreach (UISprite ss in soliders)
			{
				ss.atlas = atlas;
			}
			rebuildSpriteName();
		}
	}
	
	public com.think.messages.LegionFightPlayerResponse Player
	{
		get
		{
			return player;
		}
		set
		{
			player = value;
			Init();
		}
	}

	/// <summary>
	/// Copies the pool's Index into poolIndex, so the pool assigned must not be null.
	/// </summary>
	public LegionPoolScript Pool
	{
		get
		{
			return pool;
		}
		set
		{
			pool = value;
			poolIndex = pool.Index;
		}
	}
	
	public bool IsAttacker
	{
		get
		{
			return isAttacker;
		}
		set
		{
			isAttacker = value;
		}
	}
	
	public int ListIndex
	{
		get;
		set;
	}
	
	public bool IsInPool
	{
		get
		{
			return isInPool;
		}
		set
		{
			isInPool = value;
		}
	}
	
	public bool IsFighted
	{
		get;
		set;
	}
	
	public bool IsDestroy
	{
		get
		{
			return isDestroy;
		}
		set
		{
			isDestroy = value;
		}
	}

	private void callBack()
	{
		pool.Callback(this);
	}
	
	/// <summary>
	/// Lets the fight close the gap this defender leaves in its reserve column.
	/// </summary>
	private void callBack2()
	{
		pool.LegionFight.checkDefenderPitch(ListIndex);
	}

	private float last;
	/// <summary>
	/// A step runs only when more than duration seconds have passed since the last one, so with
	/// 0.05 an animation advances at most about 20 steps a second, whatever the frame rate.
	/// </summary>
	void Update () 
	{
		if (Time.time > last + duration)
		{
			last = Time.time;
			switch (playerAction)
			{
			case LegionPlayerAction.Standby:
			{
				count++;
				break;
			}
			case LegionPlayerAction.Pitch :
			{
				setSprite();
				moveFrameIndex++;
				// Moving on even steps only, by twice the per-step share, covers most of the way
				// and the last step snaps to moveTo. Example: x from 0 to 1 with MOVE_FRAMES 10
				// gives dx 0.2 and positions 0.2, 0.4, 0.6, 0.8, then 1.
				if (moveFrameIndex < MOVE_FRAMES)
				{
					if (moveFrameIndex % 2 == 0)
					{
						gameObject.transform.Translate(dx, dy, 0);
					}
				}
				else
				{
					SetAction(LegionPlayerAction.Standby);
					gameObject.transform.position = moveTo;
					// Defenders close their reserve column before the pool is told that the move
					// has ended.
					if (!isAttacker)
					{
						callBack2();
					}
					callBack();
				}
				break;
			}
			case LegionPlayerAction.JustMove :
			{
				setSprite();
				moveFrameIndex++;
				if (moveFrameIndex < JUST_MOVE_FRAMES)
				{
					if (moveFrameIndex % 2 == 0)
					{
						gameObject.transform.Translate(dx, dy, 0);
					}
				}
				else
				{
					SetAction(LegionPlayerAction.Standby);
					gameObject.transform.position = moveTo;
				}
				break;
			}
			case LegionPlayerAction.Descent :
			{
				setSprite();
				// The fade starts when the step counter equals the fight's alphaSoliderStartFrame.
				if (moveFrameIndex == Pool.LegionFight.alphaSoliderStartFrame)
				{
					alphaSolider();
				}
				moveFrameIndex++;
				// Unlike Pitch, every step moves and the unit is not snapped to moveTo; reaching
				// MOVE_FRAMES marks it destroyed before the pool is called back.
				if (moveFrameIndex < MOVE_FRAMES)
				{
					gameObject.transform.Translate(dx, dy, 0);
				}
				else
				{
					isDestroy = true;
					callBack();
				}
				break;
			}
			case LegionPlayerAction.Attack :
			{
				// SetAction resets frame to 0, so steps show frames 1 to 8 ("02" to "09") and the
				// ninth step ends the attack; the pool is called back 0.8 s later.
				frame++;
				if (frame < 9)
				{
					setSprite();
				}
				else
				{
					SetAction(LegionPlayerAction.Standby);
					Invoke("callBack", getWaitTime());
				}
				break;
			}
			case LegionPlayerAction.Harm :
			{
				// Harm starts at frame 8, so steps show frames 9 to 11 ("10" to "12") and the
				// twelfth step ends it.
				frame++;
				if (frame < 12)
				{
					setSprite();
				}
				else
				{
					SetAction(LegionPlayerAction.Standby);
					Invoke("callBack", getWaitTime());
				}
				break;
			}
			// Win has no animation: it returns to Standby on the next step and calls back after
			// the wait.
			case LegionPlayerAction.Win :
			{
				SetAction(LegionPlayerAction.Standby);
				Invoke("callBack", getWaitTime());
				break;
			}
			case LegionPlayerAction.Dead :
			{
				break;
			}
			}
		}
	}
	
	/// <summary>
	/// Delay in seconds between the end of Attack, Harm or Win and the pool callback.
	/// </summary>
	private float getWaitTime()
	{
		return 0.8f;
	}

	private void Init()
	{
		labelName.text = player.Role_name;
		hp = player.MaxHp;
		hpMax = player.MaxHp;
		
		SetAction(LegionPlayerAction.Standby);
	}

	/// <summary>
	/// Sets the action and its first frame. Win also counts a kill and shows the kill label, using
	/// one suffix for the first kill and another from the second on.
	/// </summary>
	private void SetAction(LegionPlayerAction action_)
	{
		playerAction = action_;
		switch (playerAction)
		{
		case LegionPlayerAction.Standby:
		{
			setSprite(0);
			break;
		}
		case LegionPlayerAction.Pitch:
		case LegionPlayerAction.JustMove:
		{
			setSprite(0);
			break;
		}
		case LegionPlayerAction.Attack:
		{
			setSprite(0);
			break;
		}
		case LegionPlayerAction.Harm:
		{
			setSprite(8);
			break;
		}
		case LegionPlayerAction.Win:
		{
			setSprite(0);
			killSum++;
			if (killSum == 1)
			{
				labelKill.text = killSum + "弑";
			}
			else if(killSum > 1)
			{
				labelKill.text = killSum + "连弑";
			}
			Utils.SetActive(labelKill.gameObject, true);
			break;
		}
		case LegionPlayerAction.Dead:
		{
			break;
		}
		case LegionPlayerAction.Descent:
		{
			setSprite(0);
			break;
		}
		}
	}

	private void setSprite(int frame_)
	{
		frame = frame_;
		setSprite();
	}
	
	private void setSprite()
	{
		foreach (UISprite ss in soliders)
		{
			if (Utils.IsActive(ss.gameObject))
			{
				ss.spriteName = spriteNames[frame];
			}
		}
	}
	
	public void Pitch(Vector3 from, Vector3 to)
	{
		SetAction(LegionPlayerAction.Pitch);
		foreach (UISprite ss in soliders)
		{
			if (Utils.IsActive(ss.gameObject))
			{
				TweenAnim tm = ss.gameObject.GetComponent<TweenAnim>();
				if (tm == null)
				{
					tm = ss.gameObject.AddComponent<TweenAnim>();
				}
				tm.alphaAcivate(0.4f);
			}
		}
		Move(from, to);
	}
	
	public void JustMove(Vector3 from, Vector3 to)
	{
		SetAction(LegionPlayerAction.JustMove);
		justMove(from, to);
	}
	
	public void Descent(Vector3 from, Vector3 to)
	{
		SetAction(LegionPlayerAction.Descent);
		Move(from, to);
	}

	/// <summary>
	/// Places the unit without animation and reports to the pool at once.
	/// </summary>
	public void Change(Vector3 to)
	{
		gameObject.transform.position = to;
		callBack();
	}

	public void Attack()
	{
		SetAction(LegionPlayerAction.Attack);
	}
	
	
	/// <summary>
	/// Starts the hit animation and applies the hp change; returns the share of maximum hp lost, as
	/// computed by ProcessHarm.
	/// </summary>
	public float Harm(com.think.messages.LegionHarm harm)
	{
		SetAction(LegionPlayerAction.Harm);
		float total = ProcessHarm(harm);
		
		return total;
	}
	
	public void Win()
	{
		SetAction(LegionPlayerAction.Win);
	}
	
	/// <summary>
	/// dx and dy are doubled because Update moves only on every other step.
	/// </summary>
	private void Move(Vector3 from, Vector3 to)
	{
		gameObject.transform.position = from;
		moveTo = to;
		moveFrameIndex = 0;
		dx = (moveTo.x - from.x) * 2 / MOVE_FRAMES;
		dy = (moveTo.y - from.y) * 2 / MOVE_FRAMES;
	}

	private void justMove(Vector3 from, Vector3 to)
	{
		gameObject.transform.position = from;
		moveTo = to;
		moveFrameIndex = 0;
		dx = (moveTo.x - from.x) * 2 / JUST_MOVE_FRAMES;
		dy = (moveTo.y - from.y) * 2 / JUST_MOVE_FRAMES;
	}

	/// <summary>
	/// DamageHp is signed: positive heals and shows "+N" in green, negative hurts and shows in red,
	/// zero shows the label with its text unchanged; hp is not clamped. The target number of
	/// visible soldiers is hp * 9 / hpMax. At or below 0 all are hidden, up to 1 a single random
	/// soldier stays, and otherwise random soldiers are hidden or shown to close the gap.
	/// </summary>
	private float ProcessHarm (com.think.messages.LegionHarm harm)
	{
		float total = harm.DamageHp;
		hp += harm.DamageHp;
		UILabel label = getHpLabel();
		if (label != null)
		{
			if(harm.DamageHp > 0)
			{
				label.text = "+" + harm.DamageHp;
				label.color = new Color(0, 1, 0);
			}
			else if(harm.DamageHp < 0)
			{
				label.text = "" + harm.DamageHp;
				label.color = new Color(1, 0, 0);
			}
			Utils.SetActive(label.gameObject, true);
		}
		
		float rac_1 = 0;
		foreach (UISprite s in soliders)
		{
			if (Utils.IsActive(s.gameObject))
			{
				rac_1++;	
			}
		}
		
		float rac_x = hp * 9f / hpMax;
		if (rac_x <= 0)
		{
			for (int i = 0; i < 9; i++)
			{
				if (soliders[i] != null)
				{
					Utils.SetActive(soliders[i].gameObject, false);
				}
			}
		}
		else if (rac_x > 0 && rac_x <= 1)
		{
			GameObject go = getRandSolider();
			for (int i = 0; i < 9; i++)
			{
				if (soliders[i].gameObject != null && soliders[i].gameObject != go)
				{
					Utils.SetActive(soliders[i].gameObject, false);
				}
			}
		}
		else
		{
			// Example: hpMax 900 and hp falls to 350, so rac_x is 3.5; with 9 visible, rac_3 is
			// 5.5, the loop runs for i 0 to 5 and hides 6, leaving 3. A gap below 1 either way
			// changes nothing.
			float rac_3 = rac_1 - rac_x;
			if (rac_3 >= 1)
			{
				for (int i = 0; i < rac_3; i++)
				{
					GameObject go = getRandSolider();
					if (go != null)
						Utils.SetActive(go, false);
				}
			}
			else if(rac_3 <= -1)
			{
				rac_3 = -rac_3;
				for (int i = 0; i < rac_3; i++)
				{
					GameObject go = getRandSolider2();
					if (go != null)
						Utils.SetActive(go, true);
				}
			}
		}
		
		// Loss as a fraction of hpMax, capped at 1: damage -450 of 900 gives 0.5, and a heal gives
		// a negative value.
		float r_total = -total/hpMax;
		if (r_total > 1)
		{
			r_total = 1;
		}
		return r_total;
	}
	
	/// <summary>
	/// Takes the first hidden hp label so several hits can show at once; returns null when all are
	/// showing.
	/// </summary>
	private UILabel getHpLabel()
	{
		foreach(UILabel l in hps)
		{
			if (!Utils.IsActive(l.gameObject))
			{
				return l;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Tries up to 100 random indexes from Utils.GetRand(0, 8) for a visible soldier and returns
	/// null if none is found; getRandSolider2 does the same for a hidden one.
	/// </summary>
	private GameObject getRandSolider()
	{
		for(int i = 0;i < 100; i++)
		{
			int r = Utils.GetRand(0, 8);
			if (Utils.IsActive(soliders[r].gameObject))
			{
				return soliders[r].gameObject;
			}
		}
		return null;
	}
	
	private GameObject getRandSolider2()
	{
		for(int i = 0;i < 100; i++)
		{
			int r = Utils.GetRand(0, 8);
			if (!Utils.IsActive(soliders[r].gameObject))
			{
				return soliders[r].gameObject;
			}
		}
		return null;
	}
	
	private void alphaSolider()
	{
		foreach (UISprite ss in soliders)
		{
			if (Utils.IsActive(ss.gameObject))
			{
				TweenAnim tm = ss.gameObject.GetComponent<TweenAnim>();
				if (tm == null)
				{
					tm = ss.gameObject.AddComponent<TweenAnim>();
				}
				tm.alphaDeactivate(0.4f);
			}
		}
	}
	
	/// <summary>
	/// Names are the numbers 1 to 12, padded to two digits.
	/// </summary>
	private void rebuildSpriteName()
	{
		StringBuilder sb = new StringBuilder();
		spriteNames= new string[12];
		for (int i = 1; i <= 12; i++)
		{
			sb.Length = 0;
			if (i < 10)
			{
				sb.Append(0);
			}
			sb.Append(i);
			spriteNames[i - 1] = sb.ToString();
		}
	}
}
