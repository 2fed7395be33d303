namespace AnimationOrTween
{
	/// <summary>
	/// Enum used to disable the game object after the animation is done playing.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signs match Direction: -1 after Reverse and +1 after Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
