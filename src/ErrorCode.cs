namespace PlayerIOClient {
	/// <summary>
	/// The kinds of error a PlayerIOError reports; the backend sends the number of its member.
	/// </summary>
	public enum ErrorCode {
		GeneralError = 0,
		InternalError = 1,
		AccessDenied = 2,
		LoggedOut = 3,
		NotificationsNotLoaded = 4,
		YahooNotAvailable = 5,
		YahooNotLoaded = 6,
	}
}
