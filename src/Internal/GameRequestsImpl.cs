/*
 * Wraps the channel's game-request calls and caches the waiting requests from the latest Refresh
 * or Delete reply. Refresh sends the stored play codes and saves the returned ones. Refresh and
 * Delete both pass their reply through refreshed, which replaces the cached array and flag before
 * the success callback runs. Until one of them succeeds, reading either property throws.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Holds the waiting requests from the last Refresh or Delete reply.
	/// </summary>
	internal class GameRequestsImpl : GameRequests
	{
		private Channel channel;
		private GameRequest[] waitingRequests;
		private bool moreRequestsWaiting;

		public GameRequestsImpl(Channel channel)
		{
			this.channel = channel;
		}

		public override GameRequest[] WaitingRequests
		{
			get
			{
				// A null array means nothing has loaded yet. After any reply it is at least an
				// empty array, so an empty reply does not throw.
				if (waitingRequests == null) { throw new PlayerIOError(ErrorCode.GeneralError, "Cannot access requests before Refresh() has been called."); }
				return waitingRequests;
			}
		}

		public override bool MoreRequestsWaiting
		{
			get
			{
				// Loading is tested on the array because the bool has no unset state.
				if (waitingRequests == null) { throw new PlayerIOError(ErrorCode.GeneralError, "Cannot access MoreRequestsWaiting before Refresh() has been called."); }
				return moreRequestsWaiting;
			}
		}

		public override void Send(string requestType, Dictionary<string, string> requestData, string[] recipientUserIds, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The recipient array is copied into a list, and a null array is passed on as null.
			channel.GameRequestsSend(requestType, requestData, recipientUserIds == null ? null : new List<string>(recipientUserIds), successCallback, errorCallback);
		}

		/// <summary>
		/// Sends the stored play codes and, as sign-in does, stores the play codes of the reply in
		/// their place.
		/// </summary>
		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.GameRequestsRefresh(PlayCodeStorage.GetPlayCodes(), output =>
			{
				PlayCodeStorage.SetPlayCodes(output.NewPlayCodes);
				refreshed(output.Requests, output.MoreRequestsWaiting);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		/// <summary>
		/// Only the ids are sent. The reply lists the requests still waiting.
		/// </summary>
		public override void Delete(GameRequest[] requests, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// A null requests array sends an empty id list, and the reply still replaces the
			// cache.
			var ids = new List<string>();
			if (requests != null)
			{
				foreach (var request in requests)
				{
					ids.Add(request.Id);
				}
			}
			channel.GameRequestsDelete(ids, output =>
			{
				refreshed(output.Requests, output.MoreRequestsWaiting);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		private void refreshed(List<Channel.PendingGameRequest> requests, bool moreRequestsWaiting)
		{
			var list = new List<GameRequest>();
			if (requests != null)
			{
				foreach (var request in requests)
				{
					list.Add(new GameRequest(request));
				}
			}
			// A null request list becomes an empty array. For example, a reply with no requests
			// and the flag false gives an empty WaitingRequests and a false MoreRequestsWaiting.
			this.moreRequestsWaiting = moreRequestsWaiting;
			waitingRequests = list.ToArray();
		}
	}
}
