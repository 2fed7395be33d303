using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Animation's direction determines how it blends in UI Button.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// Toggle is zero, so an unset Direction defaults to Toggle.
		/// </summary>
		Toggle = 0,
		Forward = 1,
	}
}
