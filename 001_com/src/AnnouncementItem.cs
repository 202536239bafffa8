/*
 * An expandable announcement row. Data fills the title and content. OnInfomation plays every
 * UIButtonTween on tweenRoot in the given direction, with the first tween calling EndInfomation
 * when it finishes. EndInfomation restores Toggle direction, clears that callback and asks the
 * parent view to lay out its table again.
 */
using UnityEngine;

public class AnnouncementItem : MonoBehaviour 
{
	public UILabel labelTitle;
	public UILabel labelContent;
	public UISprite spriteArrow;
	public GameObject tweenRoot;
	public AnnouncementViewer2 parentView{get;set;}
	
	private bool isOpen = false;
	
	private UIButtonTween[] tweens;
	
	public AnnouncementDataItem Data{
		set{
			AnnouncementDataItem node = value;
			labelTitle.text = node.title;
			labelContent.text = node.message;
		}
	}
	
	private void EndScale()
	{
		parentView.resetTable();
	}
	
	public void OnInfomation(bool forward)
	{
		// The tweens are fetched once and reused, and tweens[0] requires at least one tween on
		// tweenRoot.
		if(tweens == null){
			tweens = tweenRoot.GetComponents<UIButtonTween>();
		}
		if(tweens != null){
			tweens[0].eventReceiver = gameObject;
			tweens[0].callWhenFinished = "EndInfomation";
			foreach(UIButtonTween tween in tweens){
				tween.playDirection = AnimationOrTween.Direction.Forward;
				tween.Play(forward);
			}
		}
	}
	
	private void EndInfomation()
	{
		foreach(UIButtonTween tween in tweens){
			tween.playDirection = AnimationOrTween.Direction.Toggle;
		}
		tweens[0].eventReceiver = null;
		tweens[0].callWhenFinished = string.Empty;
		parentView.resetTable();
	}
}
