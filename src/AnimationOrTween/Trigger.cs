namespace AnimationOrTween
{
	/// <summary>
	/// What state triggers an animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// There are no explicit values, so inserting an entry shifts the numbers of those after
		/// it.
		/// </summary>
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
