namespace SpringAdvert
{
	/// <summary>
	/// What happened to the most recent advert.
	/// </summary>
	public enum AdvertResult
	{
		None,
		PreparingToPlay,
		Playing,
		CompletedSuccessfully,
		Cancelled,
		Error_FailedToPlay,
		Error_NotConnectedToNet,
		Error_ManagerNotInitialized,
		Success,
		Loaded,
		Shown,
		Clicked,
		Skipped,
		Error,
		Awarded,
		Closed,
		NetworkError,
		NoVideo,
		Paused
	}
}
