/*
 * A draggable unit marker that snaps back to its remembered parent on drop and plays the move,
 * attack and return animations for a fight. Index sets its colour and score text. RefrehTransfrom
 * records the current parent, which GoBack later restores. InitMoveAtcion plays _CurrentClip with
 * a running sprite, then switches to attacking once the clip's length has passed. GoBackPosition
 * chooses by state whether to play a return clip and a score tip, and it schedules ResetPoint to
 * put the marker back after three seconds.
 */
using UnityEngine;

public class CSPointItem : DraggableItem, IDroppable
{
	public GameObject mFire;
	
	public byte state;
	
	private Vector3 mScorePos;
	
	
	#region 新得跨服战表现层
	
	public int index;
	
	public Transform ParentTransfrom;

    Transform mTransform;

	/// <summary>
	/// Frame prefixes are built as unit + direction + action. For example, unit 2, AttackDir 0 and
	/// action 1 give "Qi_Up_Run", so AttackDir must stay within 0–3.
	/// </summary>
	string[] spriteAniName = new string[3] { "Bing_", "Che_", "Qi_" };

	string[] spriteMoveDir = new string[4] { "Up_", "Down_", "Left_", "Right_" };

	string[] spriteAction = new string[2] { "Attack", "Run" };
	
	public int Index
	{
		get{return index;}
		// Values outside 1–3 store the index but leave the colour and text unchanged.
		set{index = value;
			switch (index) {
				case 1:
					mSprite.color = Color_Gold;
					labelScore.text = "军需+8";
					break;
				case 2:
					mSprite.color = Color_Silver;
					labelScore.text = "军需+4";
					break;
				case 3:
					mSprite.color = Color_Cuprum;
					labelScore.text = "军需+2";
					break;
			}
		}
	}
	
	public UISpriteAnimation mSpritePlayer;
	
	public UISprite mSprite;
	
	public UILabel labelScore;
	
	public Animation mAnimation;
	
	//玩家动画片段
	public AnimationClip _CurrentClip { get;  set; }
	
	public int AttackDir;
	#endregion
	
	#region 颜色选择
	
	static Color Color_Gold = Color_.GetColor(255, 247, 0);
	static Color Color_Silver = Color_.GetColor( 251, 142, 255 );
    static Color Color_Cuprum = Color_.GetColor( 177, 253, 255 );
	#endregion
	
	void Awake()
	{
		// Caches the tip's starting position so that every ShowTip tween begins from the same
		// spot.
		mScorePos = labelScore.transform.parent.localPosition;
	}
	
	protected override void Drop()
	{
		
		GoBack();
	}
	
	#region IDroppable
	
	public void OnDrop(GameObject go)
	{
	}
	
	#endregion
	
	#region Private
	
	void GoBack() {
		transform.parent = ParentTransfrom;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}
	
	public void RefrehTransfrom()
	{
		ParentTransfrom = transform.parent;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		
	}
	
	#endregion
	
	#region 新地跨服战表现层
	
	public void InitMoveAtcion()
	{   
		mAnimation.Play(_CurrentClip.name);
		
		mSpritePlayer.namePrefix = spriteAniName[2] + spriteMoveDir[AttackDir] + spriteAction[1];
		mSpritePlayer.framesPerSecond = 8;
		mSpritePlayer.eventReceiver = null;
		mSpritePlayer.loop = true;
		mSpritePlayer.rebuild();
	 
		this.Invoke("PlayAttackAnimation",_CurrentClip.length);
	}
	
	public GameObject xX;
	
	void PlayAttackAnimation()
	{
		mSpritePlayer.namePrefix = spriteAniName[2] + spriteMoveDir[AttackDir] + spriteAction[0];
		mSpritePlayer.framesPerSecond = 8;
		mSpritePlayer.eventReceiver = null;
		mSpritePlayer.loop = true;
		mSpritePlayer.rebuild();
		
		xX.SetActive(true);
		
		mFire.SetActive(true);
		
	}
	
	public void ResetPoint()
	{	
		mSpritePlayer.enabled = false;
		mTransform = this.transform;
		mTransform.localPosition = new Vector3 (0, 0, 0);
		
		if (mAnimation.isPlaying) {
		 	mAnimation.Stop();
		}
		mSprite.spriteName = "Qi_Up_Attack_01";
		
	}
	
	public void GoBackPosition(byte state)
	{
		labelScore.transform.parent.gameObject.SetActive(false);
		
		// The state-1 tip is scheduled before the clip check so it still appears when no clip
		// exists. That path returns without scheduling ResetPoint.
		if (state == 1) 
		{
			this.Invoke("ShowTip",1.0f);
		}
		
			
		if(_CurrentClip == null) 
		{
			return; 
		}

		// With a clip, the one-second tip is cancelled and scheduled again at three seconds, after
		// the return clip starts.
		this.CancelInvoke("ShowTip");

		if (state == 1) 
		{
			// Only clips named p1, p2 or p3 have a matching "-1" return clip; any other name skips
			// straight to the sprite change.
			if(_CurrentClip.name == "p1")
			{
				mAnimation.Play("p1-1");
			}
			else if (_CurrentClip.name == "p2")
			{
				mAnimation.Play("p2-1");
			}
			else if (_CurrentClip.name == "p3")
			{
				mAnimation.Play("p3-1");
			}
			
			mSpritePlayer.namePrefix = spriteAniName[2] + spriteMoveDir[1] + spriteAction[0];
			mSpritePlayer.framesPerSecond = 8;
			mSpritePlayer.eventReceiver = null;
			mSpritePlayer.loop = true;
			mSpritePlayer.rebuild();
			this.Invoke("ShowTip",3f);
		}

		this.Invoke("ResetPoint",3f);
		
	}
	
	void ShowTip()
	{
		GameObject tip = labelScore.transform.parent.gameObject;
		tip.SetActive(true);
		
		
		
		// The old TweenPosition is destroyed first so only one tween runs, raising the tip 120
		// units from the cached position.
		TweenPosition tp = tip.GetComponent<TweenPosition>();
        if (tp != null)
        {
            DestroyImmediate(tp);
        }
		
		tp = tip.AddComponent<TweenPosition>();
		tp.from = mScorePos;
		tp.to = new Vector3(mScorePos.x,mScorePos.y+120,mScorePos.z);
	}
	
	public void HideTip()
	{
		labelScore.transform.parent.gameObject.SetActive(false);
	}
	#endregion
}
