// Stand-in for the game backend: game requests (Send 241, Refresh 244, Delete 247), kept in memory
// per recipient.
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Waiting requests per recipient user id, oldest first.</summary>
		public readonly Dictionary<string, List<identifier76.identifier418>> GameRequests = new Dictionary<string, List<identifier76.identifier418>>();

		/// <summary>The most requests one Refresh or Delete reply carries; MoreRequestsWaiting tells of the rest.</summary>
		public const int GameRequestsPerReply = 100;

		/// <summary>
		/// Send stores one request per recipient with the sender, type, data and time. Refresh answers
		/// the caller's waiting requests and, as sign-in does, the play codes it was sent as the new
		/// play codes. Delete removes the caller's requests with the given ids and answers the rest.
		/// </summary>
		private void RegisterGameRequests() {
			On<identifier76.identifier406, identifier76.identifier410>(241, (session, args) => {
				var sender = Require(session).UserId;
				if (string.IsNullOrEmpty(args.identifier407)) throw new BackendError(PlayerIOClient.ErrorCode.GeneralError, "A request type is required");
				var created = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
				lock (this) foreach (var recipient in args.identifier409 ?? new List<string>()) {
					if (!GameRequests.ContainsKey(recipient)) GameRequests[recipient] = new List<identifier76.identifier418>();
					GameRequests[recipient].Add(new identifier76.identifier418 {
						identifier419 = Guid.NewGuid().ToString("N"), identifier420 = args.identifier407, identifier421 = sender,
						identifier422 = created, identifier423 = args.identifier408
					});
				}
				return new identifier76.identifier410();
			});
			On<identifier76.identifier412, identifier76.identifier414>(244, (session, args) => {
				bool more;
				var requests = waitingRequests(Require(session).UserId, out more);
				return new identifier76.identifier414 { identifier415 = requests, identifier416 = more, identifier417 = args.identifier413 };
			});
			On<identifier76.identifier425, identifier76.identifier427>(247, (session, args) => {
				var userId = Require(session).UserId;
				var ids = new HashSet<string>(args.identifier426 ?? new List<string>());
				lock (this) if (GameRequests.ContainsKey(userId)) GameRequests[userId].RemoveAll(r => ids.Contains(r.identifier419));
				bool more;
				var requests = waitingRequests(userId, out more);
				return new identifier76.identifier427 { identifier428 = requests, identifier429 = more };
			});
		}

		private List<identifier76.identifier418> waitingRequests(string userId, out bool more) {
			lock (this) {
				List<identifier76.identifier418> all;
				if (!GameRequests.TryGetValue(userId, out all)) all = new List<identifier76.identifier418>();
				more = all.Count > GameRequestsPerReply;
				return all.GetRange(0, Math.Min(all.Count, GameRequestsPerReply));
			}
		}
	}
}
