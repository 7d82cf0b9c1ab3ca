/*
 * Sends each quick-connect sign-in (username and password, registration, Kongregate, Facebook
 * OAuth, Steam) as a call on the shared Channel. Each call also carries the client API name, the
 * client info and the segments converted by PlayerInsightImpl.GetSegments. Each success lambda
 * passes the caller's gameId and the reply's redirect map, token, user id, branding flag, partner
 * id and player-insight state to the createClient handler. signedIn then passes the resulting
 * Client on. Error callbacks go to the channel untouched, and the password-recovery and captcha
 * calls produce no Client.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// QuickConnect through the channel's wrappers (methods 400 to 421). Each sign-in reply becomes
	/// a Client through the handler given at construction.
	/// </summary>
	internal class QuickConnectImpl : QuickConnect {
		/// <summary>
		/// Set once by the constructor and used for every request; no method here changes it.
		/// </summary>
		private Channel channel;
		/// <summary>
		/// Called on each successful sign-in to build the Client from the reply fields.
		/// </summary>
		private CreateClientHandler createClient;

		public QuickConnectImpl(Channel channel, CreateClientHandler createClient) {
			this.channel = channel;
			this.createClient = createClient;
		}

		public override void SimpleConnect(string gameId, string usernameOrEmail, string password, string[] playerInsightSegments,
				Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			// The lambda captures the caller's gameId and passes it to createClient with the reply
			// fields; errorCallback goes to the channel as it is.
			channel.SimpleConnect(gameId, usernameOrEmail, password, PlayerInsightImpl.GetSegments(playerInsightSegments),
				PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), result => {
					// createClient runs before signedIn checks the callback, so a Client is built
					// even when successCallback is null.
					signedIn(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding,
						result.PartnerId, result.PlayerInsightState), successCallback);
				}, errorCallback);
		}

		public override void SimpleRegister(string gameId, string username, string password, string email, string captchaKey,
				string captchaValue, Dictionary<string, string> extraData, string partnerId, string[] playerInsightSegments,
				Callback<Client> successCallback, Callback<PlayerIORegistrationError> errorCallback) {
			// Registration failures arrive as PlayerIORegistrationError rather than PlayerIOError.
			channel.SimpleRegister(gameId, username, password, email, captchaKey, captchaValue, extraData, partnerId,
				PlayerInsightImpl.GetSegments(playerInsightSegments), PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), result => {
					signedIn(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding,
						result.PartnerId, result.PlayerInsightState), successCallback);
				}, errorCallback);
		}

		public override void SimpleRecoverPassword(string gameId, string usernameOrEmail,
				Callback successCallback, Callback<PlayerIOError> errorCallback) {
			// Forwarded unchanged: the reply to this call has no fields, so there is nothing to
			// build a Client from.
			channel.SimpleRecoverPassword(gameId, usernameOrEmail, successCallback, errorCallback);
		}

		public override void KongregateConnect(string gameId, string userId, string gameAuthToken, string[] playerInsightSegments,
				Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.KongregateConnect(gameId, userId, gameAuthToken, PlayerInsightImpl.GetSegments(playerInsightSegments),
				PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), result => {
					signedIn(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding,
						result.PartnerId, result.PlayerInsightState), successCallback);
				}, errorCallback);
		}

		public override void SimpleGetCaptcha(string gameId, int width, int height,
				Callback<SimpleGetCaptchaOutput> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.SimpleGetCaptcha(gameId, width, height, result => {
				// Copies the two reply fields into the public output type; with no success
				// callback nothing is built.
				if (successCallback != null) successCallback(new SimpleGetCaptchaOutput(result.CaptchaKey, result.CaptchaImageUrl));
			}, errorCallback);
		}

		/// <summary>
		/// The reply's Facebook user id is not passed on; the Client carries the connect user id.
		/// </summary>
		public override void FacebookOAuthConnect(string gameId, string accessToken, string partnerId, string[] playerInsightSegments,
				Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.FacebookOAuthConnect(gameId, accessToken, partnerId, PlayerInsightImpl.GetSegments(playerInsightSegments),
				PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), result => {
					signedIn(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding,
						result.PartnerId, result.PlayerInsightState), successCallback);
				}, errorCallback);
		}

		public override void SteamConnect(string gameId, string steamAppId, string steamSessionTicket, string[] playerInsightSegments,
				Callback<Client> successCallback, Callback<PlayerIOError> errorCallback) {
			channel.SteamConnect(gameId, steamAppId, steamSessionTicket, PlayerInsightImpl.GetSegments(playerInsightSegments),
				PlayerIO.GetClientAPI(), PlayerIO.GetClientInfo(), result => {
					signedIn(createClient(gameId, result.GameFSRedirectMap, result.Token, result.UserId, result.ShowBranding,
						result.PartnerId, result.PlayerInsightState), successCallback);
				}, errorCallback);
		}

		/// <summary>
		/// Shared by all five sign-in paths; a null callback drops the Client without notice.
		/// </summary>
		private static void signedIn(Client client, Callback<Client> successCallback) {
			if (successCallback != null) successCallback(client);
		}
	}
}
