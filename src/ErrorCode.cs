namespace PlayerIOClient {
	/// <summary>
	/// The kinds of error a PlayerIOError reports; an error reply carries the member's number.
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
