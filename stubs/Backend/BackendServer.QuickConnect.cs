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
			On<identifier76.identifier506, identifier76.identifier513>(400, (none, args) => {
				var user = findUser(args.GameId, args.UsernameOrEmail);
				if (user == null || user.Password != args.Password) throw new BackendError(ErrorCode.AccessDenied, "Unknown user or wrong password");
				var session = quickSignIn(args.GameId, user.UserId, args.PlayerInsightSegments);
				return new identifier76.identifier513 { identifier514 = session.Token, identifier515 = session.UserId,
					identifier517 = GameFSRedirectMap(session.GameId), identifier519 = PlayerInsightState(session) };
			});
			On<identifier76.identifier521, identifier76.identifier533>(403, (none, args) => {
				if (args.identifier522 != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + args.identifier522);
				var error = new identifier76.identifier540 { identifier541 = (int)ErrorCode.GeneralError };
				string answer;
				lock (this) {
					if (args.identifier526 == null || !Captchas.TryGetValue(args.identifier526, out answer)) answer = null;
					else {
						Captchas.Remove(args.identifier526);
						Settings.GameFSFiles.Remove("/captcha/" + args.identifier526);
					}
					if (string.IsNullOrEmpty(args.identifier523)) error.identifier543 = "A username is required";
					else if (findUser(args.identifier522, args.identifier523) != null) error.identifier543 = "The username is taken";
					if (string.IsNullOrEmpty(args.identifier524)) error.identifier544 = "A password is required";
					if (string.IsNullOrEmpty(args.identifier525)) error.identifier545 = "An email is required";
					else if (findUser(args.identifier522, args.identifier525) != null) error.identifier545 = "The email is taken";
					if (answer == null || answer != args.identifier527) error.identifier546 = "Wrong or missing captcha";
					if (error.identifier543 != null || error.identifier544 != null || error.identifier545 != null || error.identifier546 != null) {
						error.identifier542 = "Registration refused";
						throw new BackendRegistrationError(error);
					}
					if (!SimpleUsers.ContainsKey(args.identifier522)) SimpleUsers[args.identifier522] = new List<SimpleUser>();
					SimpleUsers[args.identifier522].Add(new SimpleUser { Username = args.identifier523, Password = args.identifier524,
						Email = args.identifier525, UserId = "simple:" + args.identifier523 });
				}
				var session = quickSignIn(args.identifier522, "simple:" + args.identifier523, args.identifier530);
				return new identifier76.identifier533 { identifier534 = session.Token, identifier535 = session.UserId,
					identifier537 = GameFSRedirectMap(session.GameId), identifier538 = args.identifier529, identifier539 = PlayerInsightState(session) };
			});
			On<identifier76.SimpleRecoverPasswordArguments, identifier76.SimpleRecoverPasswordSuccess>(406, (none, args) => {
				var user = findUser(args.GameId, args.UsernameOrEmail);
				if (user == null) throw new BackendError(ErrorCode.GeneralError, "Unknown user: " + args.UsernameOrEmail);
				lock (this) PasswordRecoveries.Add(user.Email);
				return new identifier76.SimpleRecoverPasswordSuccess();
			});
			On<identifier76.KongregateConnectArguments, identifier76.identifier513>(412, (none, args) => {
				if (string.IsNullOrEmpty(args.UserId) || string.IsNullOrEmpty(args.GameAuthToken)) throw new BackendError(ErrorCode.AccessDenied, "Kongregate refused the sign-in");
				var session = quickSignIn(args.GameId, "kongregate:" + args.UserId, args.PlayerInsightSegments);
				return new identifier76.identifier513 { identifier514 = session.Token, identifier515 = session.UserId,
					identifier517 = GameFSRedirectMap(session.GameId), identifier519 = PlayerInsightState(session) };
			});
			On<identifier76.SimpleGetCaptchaArguments, identifier76.SimpleGetCaptchaSuccess>(415, (none, args) => {
				if (args.GameId != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + args.GameId);
				var key = Guid.NewGuid().ToString("N");
				var answer = Guid.NewGuid().ToString("N").Substring(0, 5);
				lock (this) {
					Captchas[key] = answer;
					Settings.GameFSFiles["/captcha/" + key] = answer;
				}
				return new identifier76.SimpleGetCaptchaSuccess { CaptchaKey = key, CaptchaImageUrl = "http://127.0.0.1:" + Port + "/gamefs/" + args.GameId + "/captcha/" + key };
			});
			On<identifier76.identifier575, identifier76.identifier582>(418, (none, args) => {
				if (string.IsNullOrEmpty(args.identifier577)) throw new BackendError(ErrorCode.AccessDenied, "Facebook refused the access token");
				var session = quickSignIn(args.identifier576, "facebook:" + args.identifier577, args.identifier579);
				return new identifier76.identifier582 { identifier583 = session.Token, identifier584 = session.UserId,
					identifier586 = GameFSRedirectMap(session.GameId), identifier587 = args.identifier577, identifier588 = args.identifier578,
					identifier589 = PlayerInsightState(session) };
			});
			On<identifier76.identifier591, identifier76.identifier598>(421, (none, args) => {
				if (string.IsNullOrEmpty(args.identifier593) || string.IsNullOrEmpty(args.identifier594)) throw new BackendError(ErrorCode.AccessDenied, "Steam refused the session ticket");
				var session = quickSignIn(args.identifier592, "steam:" + args.identifier594, args.identifier595);
				return new identifier76.identifier598 { identifier599 = session.Token, identifier600 = session.UserId,
					identifier602 = GameFSRedirectMap(session.GameId), identifier604 = PlayerInsightState(session) };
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
