/*
 * Builds download URLs for a game's GameFS files. GetUrl rejects paths without a leading slash,
 * then uses a UrlMap that the static SetMap registered for the game id, or else a fixed
 * r.playerio.com address. The maps live in one static table shared by every instance, locked on
 * the type so SetMap may run at any time.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;

namespace PlayerIOClient.Internal {
	class InternalGameFS : GameFS {
		public InternalGameFS(Channel channel, string gameId) {
			this.channel = channel;
			this.gameId = gameId;
		}

		private Channel channel;
		private string gameId;

		public override string GetUrl(string path, bool secure) {
			validatePath(path);

			UrlMap map;
			lock (typeof(InternalGameFS)) {
				if (urlMaps != null && urlMaps.TryGetValue(gameId, out map))
					return map.GetUrl(path, secure);
			}

			return (secure ? "https" : "http") + "://r.playerio.com/r/" + gameId + path;
		}

		void validatePath(string path) {
			if (!path.StartsWith("/"))
				throw new PlayerIOError(ErrorCode.GeneralError, "The path given to GameFS.GetUrl(path) must start with a slash, like: '/myfile.swf' or '/folder/file.jpg'");
		}

		private static Dictionary<string, UrlMap> urlMaps;
		internal static void SetMap(string gameId, string map) {
			lock (typeof(InternalGameFS)) {
				if (urlMaps == null) urlMaps = new Dictionary<string, UrlMap>();
				urlMaps[gameId] = new UrlMap(map);
			}
		}

		private class UrlMap {
			public UrlMap(string redirectMap) {
				// Reads pipe-separated key/value pairs: "cdnmap|B|/a.png|x1" sets the plain base
				// to B and maps /a.png to x1, so GetUrl("/a.png", false) gives "Bx1"; an odd
				// trailing token is ignored.
				string[] tokens = (redirectMap ?? "").Split('|');
				map = new Dictionary<string, string>(tokens.Length / 2);

				for (int i = 0; i + 1 < tokens.Length; i += 2) {
					switch (tokens[i]) {
						case "alltoredirect":
						case "cdnmap": baseUrl = tokens[i + 1]; break;
						case "alltoredirectsecure":
						case "cdnmapsecure": secureBaseUrl = tokens[i + 1]; break;
						default: map[tokens[i]] = tokens[i + 1]; break;
					}
				}
			}

			public string GetUrl(string path, bool secure) {
				if (map == null)
					return (secure ? secureBaseUrl : baseUrl) + path;

				string redirect;
				if (map.TryGetValue(path, out redirect))
					return (secure ? secureBaseUrl : baseUrl) + redirect;

				return (secure ? secureBaseUrl : baseUrl) + path;
			}

			private string baseUrl;
			private string secureBaseUrl;
			private Dictionary<string, string> map;
		}
	}
}
