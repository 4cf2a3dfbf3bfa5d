namespace LORVOTRO.ArabicBible.Patterns
{
	/// <summary>
	/// State a screen reports while loading or working.
	/// </summary>
	public enum ViewStatus
	{
		Ready,
		Busy,
		/// <summary>
		/// Marks a change that should not be passed on to the screen's listeners.
		/// </summary>
		DoNotBubble,
		// Other names the screens use for the same two states.
		Idle = Ready,
		Full = Ready,
		None = Ready,
		ReadyForReading = Ready,
		Initializing = Busy,
		Loading = Busy
	}
}
