namespace SEngine.Time
{
	/// <summary>
	/// Errors found when checking the stored date and time.
	/// </summary>
	public enum DateTimeError {
		OverTwentyFourHoursSinceServerConnect,
		LastRecordedTimeInFuture,
		DateTimeHasNeverBeenRetrievedFromInternet,
		/// <summary>
		/// OK is last and is not zero, so a default DateTimeError holds the first error value
		/// rather than OK.
		/// </summary>
		OK
	};

	/// <summary>
	/// The kinds of time packs.
	/// </summary>
	public enum TimePackType {
		/// <summary>
		/// The number of types is fixed at three, and NewDay is the zero default.
		/// </summary>
		NewDay,
		ExtendableTimeWindow,
		NonExtendableTimeWondow
	};

}
