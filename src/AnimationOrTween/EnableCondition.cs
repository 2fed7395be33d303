namespace AnimationOrTween
{
	/// <summary>
	/// Whether the affected widget(s) will be enabled or disabled when the play condition is met.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is zero, so an unset value defaults to it.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
