namespace AnimationOrTween
{	
	/// <summary>
	/// What to do if the object happens to be disabled or enabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Explicit numbers keep stored settings meaning the same if members are reordered.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// What to do after be animation finishes playing.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signs mirror Direction: -1 for reverse, 0 for none, 1 for forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Direction the animation will play in during OnClick.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
