// Stand-in for the game backend: sign-in (Connect 10, Authenticate 13).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Player-insight segments per game user ("group:value" strings read as group -> value).</summary>
		public readonly Dictionary<string, Dictionary<string, string>> Segments = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Connect takes a userId and an auth of "{unix seconds}:{hex HMAC-SHA1 of "{seconds}:{userId}"}"
		/// keyed with the game's shared secret. Authenticate takes either the same `userId` and
		/// `auth` arguments, or a `userToken` that Settings.UserTokens maps to a social-network user;
		/// it answers the play codes it was sent as the new play codes.
		/// </summary>
		private void RegisterSignIn() {
			On<Channel.ConnectArguments, Channel.ConnectSuccess>(10, (none, args) => {
				var session = signIn(args.GameId, args.UserId, args.Auth, false, args.PlayerInsightSegments);
				session.ConnectionId = args.ConnectionId;
				return new Channel.ConnectSuccess {
					Token = session.Token, UserId = session.UserId, ShowBranding = false,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PlayerInsightState = PlayerInsightState(session)
				};
			});
			On<Channel.AuthenticateArguments, Channel.AuthenticateSuccess>(13, (none, args) => {
				var arguments = Converter.Convert(args.AuthenticationArguments) ?? new Dictionary<string, string>();
				Session session;
				string userId;
				if (arguments.ContainsKey("userToken")) {
					if (!Settings.UserTokens.TryGetValue(arguments["userToken"], out userId))
						throw new BackendError(ErrorCode.AccessDenied, "Unknown user token");
					session = signIn(args.GameId, userId, null, true, args.PlayerInsightSegments);
				} else if (arguments.TryGetValue("userId", out userId) && arguments.ContainsKey("auth")) {
					session = signIn(args.GameId, userId, arguments["auth"], false, args.PlayerInsightSegments);
				} else {
					throw new BackendError(ErrorCode.GeneralError, "Authenticate takes userId and auth, or userToken");
				}
				session.ConnectionId = args.ConnectionId;
				return new Channel.AuthenticateSuccess {
					Token = session.Token, UserId = session.UserId, ShowBranding = false,
					GameFSRedirectMap = GameFSRedirectMap(session.GameId), PlayerInsightState = PlayerInsightState(session),
					IsSocialNetworkUser = session.IsSocialNetworkUser, NewPlayCodes = args.PlayCodes
				};
			});
		}

		/// <summary>Checks the game and, where given, the auth; then opens a session.</summary>
		private Session signIn(string gameId, string userId, string auth, bool isSocialNetworkUser, List<string> segments) {
			if (gameId != Settings.GameId) throw new BackendError(ErrorCode.GeneralError, "Unknown game: " + gameId);
			if (string.IsNullOrEmpty(userId)) throw new BackendError(ErrorCode.GeneralError, "A userId is required");
			if (!isSocialNetworkUser && auth != ExpectedAuth(auth, userId)) throw new BackendError(ErrorCode.AccessDenied, "Invalid auth for user " + userId);
			lock (this) {
				if (!Segments.ContainsKey(userId)) Segments[userId] = new Dictionary<string, string>();
				SetSegments(userId, segments);
			}
			return NewSession(gameId, userId, isSocialNetworkUser);
		}

		/// <summary>The auth the shared secret gives for the timestamp that the given auth carries.</summary>
		private string ExpectedAuth(string auth, string userId) {
			var time = (auth ?? "").Split(':')[0];
			var hash = new HMACSHA1(Encoding.UTF8.GetBytes(Settings.SharedSecret)).ComputeHash(Encoding.UTF8.GetBytes(time + ":" + userId));
			return time + ":" + BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
		}

		/// <summary>Reads each "group:value" segment into the user's segments.</summary>
		public void SetSegments(string userId, List<string> segments) {
			if (segments == null) return;
			foreach (var segment in segments) {
				var at = segment.IndexOf(':');
				if (at > 0) Segments[userId][segment.Substring(0, at)] = segment.Substring(at + 1);
			}
		}

		/// <summary>Players online (live sessions of the game; -1 for a connection without the right) and the user's segments.</summary>
		public Channel.PlayerInsightState PlayerInsightState(Session session) {
			lock (this) {
				int online = 0;
				foreach (var other in Sessions.Values) if (other.GameId == session.GameId) online++;
				if (session.ConnectionId == Settings.NoPlayerInsightConnectionId) online = -1;
				return new Channel.PlayerInsightState { PlayersOnline = online, Segments = Converter.Convert(Segments[session.UserId]) };
			}
		}
	}
}
