// Stand-in for the game backend: game requests (Send 241, Refresh 244, Delete 247), kept in memory
// per recipient.
using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Waiting requests per recipient user id, oldest first.</summary>
		public readonly Dictionary<string, List<Channel.PendingGameRequest>> GameRequests = new Dictionary<string, List<Channel.PendingGameRequest>>();

		/// <summary>The most requests one Refresh or Delete reply carries; MoreRequestsWaiting tells of the rest.</summary>
		public const int GameRequestsPerReply = 100;

		/// <summary>
		/// Send stores one request per recipient with the sender, type, data and time. Refresh answers
		/// the caller's waiting requests and, as sign-in does, the play codes it was sent as the new
		/// play codes. Delete removes the caller's requests with the given ids and answers the rest.
		/// </summary>
		private void RegisterGameRequests() {
			On<Channel.GameRequestsSendArguments, Channel.GameRequestsSendSuccess>(241, (session, args) => {
				var sender = Require(session).UserId;
				if (string.IsNullOrEmpty(args.RequestType)) throw new BackendError(PlayerIOClient.ErrorCode.GeneralError, "A request type is required");
				var created = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
				lock (this) foreach (var recipient in args.RequestRecipients ?? new List<string>()) {
					if (!GameRequests.ContainsKey(recipient)) GameRequests[recipient] = new List<Channel.PendingGameRequest>();
					GameRequests[recipient].Add(new Channel.PendingGameRequest {
						Id = Guid.NewGuid().ToString("N"), Type = args.RequestType, SenderUserId = sender,
						Created = created, Data = args.RequestData
					});
				}
				return new Channel.GameRequestsSendSuccess();
			});
			On<Channel.GameRequestsRefreshArguments, Channel.GameRequestsRefreshSuccess>(244, (session, args) => {
				bool more;
				var requests = waitingRequests(Require(session).UserId, out more);
				return new Channel.GameRequestsRefreshSuccess { Requests = requests, MoreRequestsWaiting = more, NewPlayCodes = args.PlayCodes };
			});
			On<Channel.GameRequestsDeleteArguments, Channel.GameRequestsDeleteSuccess>(247, (session, args) => {
				var userId = Require(session).UserId;
				var ids = new HashSet<string>(args.RequestIds ?? new List<string>());
				lock (this) if (GameRequests.ContainsKey(userId)) GameRequests[userId].RemoveAll(r => ids.Contains(r.Id));
				bool more;
				var requests = waitingRequests(userId, out more);
				return new Channel.GameRequestsDeleteSuccess { Requests = requests, MoreRequestsWaiting = more };
			});
		}

		private List<Channel.PendingGameRequest> waitingRequests(string userId, out bool more) {
			lock (this) {
				List<Channel.PendingGameRequest> all;
				if (!GameRequests.TryGetValue(userId, out all)) all = new List<Channel.PendingGameRequest>();
				more = all.Count > GameRequestsPerReply;
				return all.GetRange(0, Math.Min(all.Count, GameRequestsPerReply));
			}
		}
	}
}
