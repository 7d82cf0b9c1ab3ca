using System.Collections.Generic;

namespace PlayerIOClient {
	/// <summary>
	/// Sign-in without a connection id: simple users (username or email and password), Kongregate,
	/// Facebook and Steam. Each sign-in gives a Client, like PlayerIO.Connect.
	/// </summary>
	public abstract class QuickConnect {
		/// <summary>
		/// Sign in a simple user with a username or email and a password.
		/// </summary>
		public abstract void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments,
			Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Register a simple user and sign in as that user. A refused registration gives a
		/// PlayerIORegistrationError saying which field was wrong.
		/// </summary>
		/// <param name="captchaKey">The key from SimpleGetCaptcha, when the game requires a captcha.</param>
		/// <param name="captchaValue">The text the user read from the captcha image.</param>
		/// <param name="extraData">Extra values to store on the new user.</param>
		public abstract void SimpleRegister(string gameId, string username, string password, string email, string captchaKey,
			string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments,
			Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback);

		/// <summary>
		/// Send a password recovery email to a simple user.
		/// </summary>
		public abstract void SimpleRecoverPassword(string gameId, string usernameOrEmail,
			Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sign in a Kongregate user with its user id and game auth token.
		/// </summary>
		public abstract void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments,
			Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Get a captcha image of the given size for SimpleRegister.
		/// </summary>
		public abstract void SimpleGetCaptcha(string gameId, int width, int height,
			Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sign in a Facebook user with an OAuth access token.
		/// </summary>
		public abstract void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, string[] playerInsightSegments,
			Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Sign in a Steam user with a session ticket for the Steam app.
		/// </summary>
		public abstract void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, string[] playerInsightSegments,
			Callback<Client> successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// This and the following short overloads pass null as the error callback.
		/// </summary>
		public void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments,
				Callback<Client> successCallback) {
			SimpleConnect(gameId, usernameOrEmail, password, playerInsightSegments, successCallback, null);
		}

		public void SimpleRegister(string gameId, string username, string password, string email, string captchaKey,
				string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments,
				Callback<Client> successCallback) {
			SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId, playerInsightSegments,
				successCallback, null);
		}

		public void SimpleRecoverPassword(string gameId, string usernameOrEmail, Callback successCallback) {
			SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, null);
		}

		public void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments,
				Callback<Client> successCallback) {
			KongregateConnect(gameId, userId, gameAuthToken, playerInsightSegments, successCallback, null);
		}

		public void SimpleGetCaptcha(string gameId, int width, int height, Callback<SimpleGetCaptchaOutput> successCallback) {
			SimpleGetCaptcha(gameId, width, height, successCallback, null);
		}

		public void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, string[] playerInsightSegments,
				Callback<Client> successCallback) {
			FacebookOAuthConnect(gameId, accessToken, partnerId, playerInsightSegments, successCallback, null);
		}

		public void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, string[] playerInsightSegments,
				Callback<Client> successCallback) {
			SteamConnect(gameId, steamAppId, steamSessionTicket, playerInsightSegments, successCallback, null);
		}
	}
}
