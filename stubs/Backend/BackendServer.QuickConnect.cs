// Stand-in for the game backend: QuickConnect (SimpleConnect 400, SimpleRegister 403,
// SimpleRecoverPassword 406, KongregateConnect 412, SimpleGetCaptcha 415, FacebookOAuthConnect 418,
// SteamConnect 421). The Facebook, Kongregate and Steam handlers stand in for those sign-in
// services: any non-empty token or ticket is taken as valid and names a user of its own.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	/// <summary>A simple user of a game.</summary>
	public class SimpleUser {
		public string Username, Password, Email, UserId;
	}

	public partial class BackendServer {
		/// <summary>Simple users per game: gameId -> users.</summary>
		public readonly Dictionary<string, List<SimpleUser>> SimpleUsers = new Dictionary<string, List<SimpleUser>>();
		/// <summary>Issued captchas not yet used: key -> answer.</summary>
		public readonly Dictionary<string, string> Captchas = new Dictionary<string, string>();
		/// <summary>Password recoveries asked for: the email each recovery mail would go to.</summary>
		public readonly List<string> PasswordRecoveries = new List<string>();

		/// <summary>
		/// Register needs a username, a password, an email and the answer of a captcha issued by
		/// SimpleGetCaptcha (a key is used once); a taken username or email is refused. A simple
		/// user's id is "simple:" + username. The captcha "image" is a GameFS file holding the answer.
		/// </summary>
		private void RegisterQuickConnect() {
			On<Channel.SimpleConnectArguments, Channel.SimpleConnectSuccess>(400, (none, args) => {
				var user = findUser(args.GameId, args.UsernameOrEmail);
				if (user == null || user.Password != args.Password) throw new BackendError(ErrorCode.AccessDenied, "Unknown user or wrong password");
				var session = quickSignIn(args.GameId, user.UserId, args.PlayerInsightSegments);
				return new Channel.SimpleConnectSuccess { Token = session.Token, UserId = session.UserId,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PlayerInsightState = PlayerInsightState(session) };
			});
			On<Channel.SimpleRegisterArguments, Channel.SimpleRegisterSuccess>(403, (none, args) => {
				if (args.GameId != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + args.GameId);
				var error = new Channel.RegistrationError { ErrorCode = (int)ErrorCode.GeneralError };
				string answer;
				lock (this) {
					if (args.CaptchaKey == null || !Captchas.TryGetValue(args.CaptchaKey, out answer)) answer = null;
					else {
						Captchas.Remove(args.CaptchaKey);
						Settings.GameFSFiles.Remove("/captcha/" + args.CaptchaKey);
					}
					if (string.IsNullOrEmpty(args.Username)) error.UsernameError = "A username is required";
					else if (findUser(args.GameId, args.Username) != null) error.UsernameError = "The username is taken";
					if (string.IsNullOrEmpty(args.Password)) error.PasswordError = "A password is required";
					if (string.IsNullOrEmpty(args.Email)) error.EmailError = "An email is required";
					else if (findUser(args.GameId, args.Email) != null) error.EmailError = "The email is taken";
					if (answer == null || answer != args.CaptchaValue) error.CaptchaError = "Wrong or missing captcha";
					if (error.UsernameError != null || error.PasswordError != null || error.EmailError != null || error.CaptchaError != null) {
						error.Message = "Registration refused";
						throw new BackendRegistrationError(error);
					}
					if (!SimpleUsers.ContainsKey(args.GameId)) SimpleUsers[args.GameId] = new List<SimpleUser>();
					SimpleUsers[args.GameId].Add(new SimpleUser { Username = args.Username, Password = args.Password,
						Email = args.Email, UserId = "simple:" + args.Username });
				}
				var session = quickSignIn(args.GameId, "simple:" + args.Username, args.PlayerInsightSegments);
				return new Channel.SimpleRegisterSuccess { Token = session.Token, UserId = session.UserId,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PartnerId = args.PartnerId, PlayerInsightState = PlayerInsightState(session) };
			});
			On<Channel.SimpleRecoverPasswordArguments, Channel.SimpleRecoverPasswordSuccess>(406, (none, args) => {
				var user = findUser(args.GameId, args.UsernameOrEmail);
				if (user == null) throw new BackendError(ErrorCode.GeneralError, "Unknown user: " + args.UsernameOrEmail);
				lock (this) PasswordRecoveries.Add(user.Email);
				return new Channel.SimpleRecoverPasswordSuccess();
			});
			On<Channel.KongregateConnectArguments, Channel.SimpleConnectSuccess>(412, (none, args) => {
				if (string.IsNullOrEmpty(args.UserId) || string.IsNullOrEmpty(args.GameAuthToken)) throw new BackendError(ErrorCode.AccessDenied, "Kongregate refused the sign-in");
				var session = quickSignIn(args.GameId, "kongregate:" + args.UserId, args.PlayerInsightSegments);
				return new Channel.SimpleConnectSuccess { Token = session.Token, UserId = session.UserId,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PlayerInsightState = PlayerInsightState(session) };
			});
			On<Channel.SimpleGetCaptchaArguments, Channel.SimpleGetCaptchaSuccess>(415, (none, args) => {
				if (args.GameId != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + args.GameId);
				var key = Guid.NewGuid().ToString("N");
				var answer = Guid.NewGuid().ToString("N").Substring(0, 5);
				lock (this) {
					Captchas[key] = answer;
					Settings.GameFSFiles["/captcha/" + key] = answer;
				}
				return new Channel.SimpleGetCaptchaSuccess { CaptchaKey = key, CaptchaImageUrl = "http://127.0.0.1:" + Port + "/gamefs/" + args.GameId + "/captcha/" + key };
			});
			On<Channel.FacebookOAuthConnectArguments, Channel.FacebookOAuthConnectSuccess>(418, (none, args) => {
				if (string.IsNullOrEmpty(args.AccessToken)) throw new BackendError(ErrorCode.AccessDenied, "Facebook refused the access token");
				var session = quickSignIn(args.GameId, "facebook:" + args.AccessToken, args.PlayerInsightSegments);
				return new Channel.FacebookOAuthConnectSuccess { Token = session.Token, UserId = session.UserId,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), FacebookUserId = args.AccessToken, PartnerId = args.PartnerId,
					PlayerInsightState = PlayerInsightState(session) };
			});
			On<Channel.SteamConnectArguments, Channel.SteamConnectSuccess>(421, (none, args) => {
				if (string.IsNullOrEmpty(args.SteamAppId) || string.IsNullOrEmpty(args.SteamSessionTicket)) throw new BackendError(ErrorCode.AccessDenied, "Steam refused the session ticket");
				var session = quickSignIn(args.GameId, "steam:" + args.SteamSessionTicket, args.PlayerInsightSegments);
				return new Channel.SteamConnectSuccess { Token = session.Token, UserId = session.UserId,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PlayerInsightState = PlayerInsightState(session) };
			});
		}

		/// <summary>The game's simple user with this username or email, or null.</summary>
		private SimpleUser findUser(string gameId, string usernameOrEmail) {
			lock (this) {
				List<SimpleUser> users;
				if (SimpleUsers.TryGetValue(gameId ?? "", out users))
					foreach (var user in users) if (user.Username == usernameOrEmail || user.Email == usernameOrEmail) return user;
				return null;
			}
		}

		/// <summary>Checks the game and opens a session for the user, as sign-in does.</summary>
		private Session quickSignIn(string gameId, string userId, List<string> segments) {
			if (gameId != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + gameId);
			lock (this) {
				if (!Segments.ContainsKey(userId)) Segments[userId] = new Dictionary<string, string>();
				SetSegments(userId, segments);
			}
			return NewSession(gameId, userId, false);
		}
	}
}
