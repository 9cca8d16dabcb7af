namespace ChartboostSDK {
	/// <summary>
	/// Ignore is zero, so an unset value takes no status bar action.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Do not take any action with respect to the OS status bar.
		/// </summary>
		Ignore = 0,
		
		/// <summary>
		/// Force the status bar to be shown when Chartboost views are displayed, but to be hidden when Chartboost views are dismissed.
		/// </summary>
		RespectButtons = 1,
		
		/// <summary>
		/// Force the status bar to be shown when Chartboost views are displayed, and to keep its current visibility when returning to your Unity app.
		/// </summary>
		Respect = 2,
	}
}
