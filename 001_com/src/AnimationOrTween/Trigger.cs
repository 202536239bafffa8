/*
 * Trigger events are numbered 0 to 13 by order, so reordering members changes their integer
 * values.
 */
namespace AnimationOrTween
{
	public enum Trigger : int
	{
		OnClick,

		OnHover,

		OnPress,

		OnHoverTrue,

		OnHoverFalse,

		OnPressTrue,

		OnPressFalse,

		OnActivate,

		OnActivateTrue,

		OnActivateFalse,

		OnDoubleClick,

		OnSelect,

		OnSelectTrue,

		OnSelectFalse,
	}
}
