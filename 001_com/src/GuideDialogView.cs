/*
 * Shows one guide dialog step. It fills a label and an icon from the inherited response, then
 * slides a bottom panel and a top panel into place. When the slide ends, it reveals the
 * information area and turns on the next button. When IsSameLast is true, the panels are placed at
 * their end positions with no tween, so back-to-back dialogs don't replay the slide.
 */
using UnityEngine;

public class GuideDialogView : GuideComponentView
{
	public UILabel label;
	public UISprite sprite;
	public UITexture texture;
	public Transform bottomTransform;
	public Transform topTransform;
	public Transform infomationTransform;
	public UIButtonEventScript buttonNext;

	/// <summary>
	/// The bottom panel slides from y -600 to -300 and the top from 652 to 352, each moving 300
	/// units over PositionDuration seconds.
	/// </summary>
	private Vector3 BottomPositionForm = new Vector3(0f, -600f, 0f);
	private Vector3 BottomPositionTo = new Vector3(0f, -300f, 0f);
	private Vector3 TopPositionFrom = new Vector3(0f, 652f, 0f);
	private Vector3 TopPositionTo = new Vector3(0f, 352f, 0f);
	private float PositionDuration = 0.4f;

	public bool IsSameLast { get; set; }

	public string Message
	{
		set
		{
			label.text = value;
		}
	}

	public int IconId
	{
		set
		{
			setIconId(value);
		}
	}

	/// <summary>
	/// The sprite branch is tried first, so any id of 11000 or more goes to the sprite when one is
	/// assigned. The texture path is used only when there is no sprite and the id is 20000 or more;
	/// ids below 11000 change nothing.
	/// </summary>
	private void setIconId(int iconId)
	{
		if (sprite != null && iconId >= 11000)
		{
			Utils.ChangeGeneralSpriteIcon(sprite, "" + iconId);
		}
		else if (texture != null && iconId >= 20000)
		{
			Texture texture = Resources.Load("guide/" + iconId) as Texture;
			// Copying the shared material leaves the loaded asset untouched when its main texture
			// is swapped.
			Material material = new Material(Resources.Load("guide/Materials/20000") as Material);
			material.mainTexture = texture;
			this.texture.material = material;
		}
	}

	protected override void InitGuide()
	{
		this.Message = response.Message;
		this.IconId = response.Icon;
		// The cast requires ParentViewer to be a GuideSceneViewScript; the parent's shared button
		// is hidden while a dialog shows.
		Utils.SetActive(((GuideSceneViewScript)ParentViewer).btn.gameObject, false);
		BoxCollider componentInChildren = gameObject.GetComponentInChildren<BoxCollider>();
		if (componentInChildren)
		{
			componentInChildren.enabled = true;
		}
		if (IsSameLast)
		{
			bottomTransform.localPosition = BottomPositionTo;
			topTransform.localPosition = TopPositionTo;
			OnShowInfomation();
		}
		else
		{
			TweenPosition tweenPosition = bottomTransform.gameObject.AddComponent<TweenPosition>();
			tweenPosition.from = BottomPositionForm;
			tweenPosition.to = BottomPositionTo;
			tweenPosition.duration = PositionDuration;
			tweenPosition.eventReceiver = base.gameObject;
			// Only the bottom tween reports its end. Both tweens share one duration, so
			// OnShowInfomation runs when the pair has arrived and the next button stays off until
			// then.
			tweenPosition.callWhenFinished = "OnShowInfomation";
			TweenPosition tweenPosition2 = topTransform.gameObject.AddComponent<TweenPosition>();
			tweenPosition2.from = TopPositionFrom;
			tweenPosition2.to = TopPositionTo;
			tweenPosition2.duration = PositionDuration;
		}
	}

	private void OnShowInfomation()
	{
		Utils.SetActive(infomationTransform.gameObject, true);
		buttonNext.enabled = true;
	}
}
