// Stand-in for the game backend's web API: answers the library's numbered API methods over HTTP
// from in-memory state. A request is `POST .../api/{methodId}` whose body is the request message;
// the reply is one byte (1 = success, 0 = error) followed by the reply or error message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	/// <summary>The stand-in's settings: the games it knows and what they hold.</summary>
	public class BackendSettings {
		public string GameId = "test-game";
		public string SharedSecret = "test-secret";
		/// <summary>Authenticate's `userToken` values and the social-network users they stand for.</summary>
		public Dictionary<string, string> UserTokens = new Dictionary<string, string> { { "yahoo-token-1", "yahoo-user-1" } };
		/// <summary>GameFS files: path -> content; the sign-in reply's redirect map points at them.</summary>
		public Dictionary<string, string> GameFSFiles = new Dictionary<string, string> { { "/logo.png", "logo" } };
		/// <summary>GameFS redirects: path -> stored path.</summary>
		public Dictionary<string, string> GameFSRedirects = new Dictionary<string, string> { { "/latest.txt", "/v2/latest.txt" } };
		// Yahoo: social-network profiles by user id, and each user's friends and blocked users.
		public Dictionary<string, SocialProfile> SocialProfiles = new Dictionary<string, SocialProfile> {
			{ "yahoo-user-1", new SocialProfile { DisplayName = "Yuki", AvatarUrl = "http://avatars.example/yuki.png", CountryCode = "JP", LastOnline = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc) } },
			{ "yahoo-user-2", new SocialProfile { DisplayName = "Sam", AvatarUrl = "http://avatars.example/sam.png", CountryCode = "US" } }
		};
		public Dictionary<string, List<string>> SocialFriends = new Dictionary<string, List<string>> { { "yahoo-user-1", new List<string> { "yahoo-user-2" } } };
		public Dictionary<string, List<string>> SocialBlocked = new Dictionary<string, List<string>> { { "yahoo-user-1", new List<string> { "yahoo-user-3" } } };
		// Achievements: the game's achievement definitions (id, title, description, image url, goal).
		public List<Channel.Achievement> Achievements = new List<Channel.Achievement> {
			new Channel.Achievement { Identifier = "first-win", Title = "First win", Description = "Win a game", ImageUrl = "http://example.com/first-win.png", ProgressGoal = 1 },
			new Channel.Achievement { Identifier = "collector", Title = "Collector", Description = "Collect 10 coins", ImageUrl = "http://example.com/collector.png", ProgressGoal = 10 },
		};
		// BigDB
		/// <summary>BigDB indexes: table -> index name -> the property names it orders by, in order.</summary>
		public Dictionary<string, Dictionary<string, string[]>> BigDBIndexes = new Dictionary<string, Dictionary<string, string[]>> {
			{ "Scores", new Dictionary<string, string[]> { { "byLevelScore", new[] { "level", "score" } } } }
		};
		// PayVault
		/// <summary>Item prices in coins: item key -> price; Buy takes only these items.</summary>
		public Dictionary<string, int> ItemPrices = new Dictionary<string, int> { { "sword", 50 }, { "potion", 10 } };
		// PlayerInsight: a connection id without the right to read players online (they read -1).
		public string NoPlayerInsightConnectionId = "noinsight";
		// Multiplayer
		/// <summary>When above 0, the room server writes each message it sends in pieces of this many bytes, one at a time.</summary>
		public int RoomChunkSize = 0;
		// Cluster (server-side calls)
		/// <summary>The key a game server joins the cluster with; DevServerLogin hands out keys for development servers.</summary>
		public string ClusterAccessKey = "test-cluster-key";
		public string ClusterName = "test-cluster";
		/// <summary>GetGameAssemblyUrl: game code id -> the URLs of its game assembly.</summary>
		public Dictionary<string, List<string>> GameAssemblyUrls = new Dictionary<string, List<string>> { { "test-code", new List<string> { "http://127.0.0.1/assemblies/test-code.dll" } } };
		/// <summary>DevServerLogin: username -> password.</summary>
		public Dictionary<string, string> Developers = new Dictionary<string, string> { { "developer", "dev-password" } };
		public int HeartbeatSeconds = 10;
	}

	/// <summary>A signed-in user.</summary>
	public class Session {
		public string Token;
		public string GameId;
		public string UserId;
		public bool IsSocialNetworkUser;
		public string ConnectionId;
	}

	/// <summary>An error answered to the caller with its ErrorCode.</summary>
	public class BackendError : Exception {
		public ErrorCode Code;
		public BackendError(ErrorCode code, string message) : base(message) { Code = code; }
	}

	public partial class BackendServer {
		public readonly BackendSettings Settings;
		public int Port { get; private set; }
		public readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
		/// <summary>The method number of every API request received, answered or not.</summary>
		public readonly List<int> Calls = new List<int>();
		private readonly Dictionary<int, Func<Session, Stream, IMessageLite>> handlers = new Dictionary<int, Func<Session, Stream, IMessageLite>>();
		private HttpListener listener;

		public BackendServer(BackendSettings settings) {
			Settings = settings;
			// One line per part of the API; each part's handlers and state are in its own file.
			RegisterSignIn();
			RegisterYahoo();
			RegisterGameRequests();
			RegisterAchievements();
			RegisterBigDB();
			RegisterPayVault();
			RegisterQuickConnect();
			RegisterNotifications();
			RegisterPlayerInsight();
			RegisterMultiplayer();
			RegisterCluster();
		}

		/// <summary>Registers the handler for one method number; a null session means not signed in.</summary>
		public void On<A, O>(int methodId, Func<Session, A, O> handler) where A : IMessageLite, new() where O : IMessageLite {
			handlers[methodId] = (session, body) => handler(session, Serializer.Deserialize<A>(body));
		}

		/// <summary>The session of a call that needs a signed-in user.</summary>
		public static Session Require(Session session) {
			if (session == null) throw new BackendError(ErrorCode.AccessDenied, "Unknown or missing player token");
			return session;
		}

		public Session NewSession(string gameId, string userId, bool isSocialNetworkUser) {
			var session = new Session { Token = Guid.NewGuid().ToString("N"), GameId = gameId, UserId = userId, IsSocialNetworkUser = isSocialNetworkUser };
			lock (this) Sessions[session.Token] = session;
			return session;
		}

		public void Start(int port) {
			Port = port;
			listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			new Thread(() => {
				while (listener.IsListening) {
					HttpListenerContext context;
					try { context = listener.GetContext(); } catch (Exception) { return; }
					ThreadPool.QueueUserWorkItem(_ => Answer(context));
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop() {
			listener.Close();
		}

		/// <summary>The redirect map a sign-in reply carries: files are served by this stand-in.</summary>
		public string GameFSRedirectMap(string gameId) {
			var map = "cdnmap|http://127.0.0.1:" + Port + "/gamefs/" + gameId + "|cdnmapsecure|http://127.0.0.1:" + Port + "/gamefs/" + gameId;
			foreach (var redirect in Settings.GameFSRedirects) map += "|" + redirect.Key + "|" + redirect.Value;
			return map;
		}

		private void Answer(HttpListenerContext context) {
			var path = context.Request.Url.AbsolutePath;
			using (var response = context.Response) {
				// One request per connection: a kept-alive connection reused by the client now and
				// then failed with "The response ended prematurely".
				response.KeepAlive = false;
				if (path.StartsWith("/gamefs/")) {
					serveFile(path.Substring(path.IndexOf('/', "/gamefs/".Length)), response);
					return;
				}
				int methodId;
				Func<Session, Stream, IMessageLite> handler;
				if (path.StartsWith("/api/") && int.TryParse(path.Substring(5), out methodId)) lock (Calls) Calls.Add(methodId);
				if (!path.StartsWith("/api/") || !int.TryParse(path.Substring(5), out methodId) || !handlers.TryGetValue(methodId, out handler)) {
					response.StatusCode = 404;
					return;
				}
				var body = new MemoryStream();
				try {
					Session session = null;
					var token = context.Request.Headers["playertoken"];
					if (token != null) lock (this) Sessions.TryGetValue(token, out session);
					var reply = handler(session, context.Request.InputStream);
					body.WriteByte(1);
					Serializer.Serialize(body, reply);
				} catch (BackendRegistrationError e) {
					body.SetLength(0);
					body.WriteByte(0);
					Serializer.Serialize(body, e.Message540);
				} catch (Exception e) {
					var error = e as BackendError ?? new BackendError(ErrorCode.InternalError, e.ToString());
					body.SetLength(0);
					body.WriteByte(0);
					Serializer.Serialize(body, new Channel.ApiError { ErrorCode = (int)error.Code, Message = error.Message });
				}
				response.ContentType = "application/octet-stream";
				var bytes = body.ToArray();
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
		}

		private void serveFile(string path, HttpListenerResponse response) {
			string content;
			bool found;
			lock (this) found = Settings.GameFSFiles.TryGetValue(path, out content);
			if (!found) {
				response.StatusCode = 404;
				return;
			}
			var bytes = System.Text.Encoding.UTF8.GetBytes(content);
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}
	}

	/// <summary>A registration error, answered with the field errors of RegistrationError.</summary>
	public class BackendRegistrationError : Exception {
		public Channel.RegistrationError Message540;
		public BackendRegistrationError(Channel.RegistrationError message) : base(message.Message) { Message540 = message; }
	}
}
