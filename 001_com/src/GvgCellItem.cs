/*
 * A selectable cell that passes its cellX and cellY to ParentView and can blink with a ping-pong
 * alpha tween.
 */
using UnityEngine;

public class GvgCellItem : MonoBehaviour
{
	public GvgSceneView ParentView;

	public int cellIndex;

	public int cellX;

	public int cellY;

	public UISprite spriteShadow;

	private void Start()
	{
		if (spriteShadow == null)
		{
			// Falls back to the UISprite on this object when none is assigned.
			spriteShadow = GetComponent<UISprite>();
		}
	}

	private void OnSelectCell()
	{
		ParentView.OnSelectCell(cellX, cellY);
	}

	public void StartShine()
	{
		// Alpha swings between 0 and 0.28, taking 0.3 seconds each way.
		TweenAlpha tweenAlpha = base.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.duration = 0.3f;
		tweenAlpha.from = 0f;
		tweenAlpha.to = 0.28f;
		tweenAlpha.style = UITweener.Style.PingPong;
	}

	public void StopShine()
	{
		TweenAlpha component = base.gameObject.GetComponent<TweenAlpha>();
		if ((bool)component)
		{
			// Removed at once so the tween can't change alpha again after it is set below.
			Object.DestroyImmediate(component);
		}
		// Cells 7, 57 and 107 rest at 0.3 alpha; all others go fully transparent.
		if (cellIndex == 7 || cellIndex == 57 || cellIndex == 107)
		{
			spriteShadow.alpha = 0.3f;
		}
		else
		{
			spriteShadow.alpha = 0f;
		}
	}
}
