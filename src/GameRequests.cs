using System;
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
	/// <summary>
	/// Requests sent between players of the game, such as invitations or gifts. WaitingRequests
	/// and MoreRequestsWaiting hold what the last Refresh or Delete brought back.
	/// </summary>
	public abstract class GameRequests
	{
		/// <summary>
		/// The requests waiting for the current user. Reading it before a Refresh throws.
		/// </summary>
		public abstract GameRequest[] WaitingRequests { get; }

		/// <summary>
		/// True when the server holds more waiting requests than it sent; delete some and refresh
		/// to get the rest.
		/// </summary>
		public abstract bool MoreRequestsWaiting { get; }

		/// <summary>
		/// Sends a request of the given type, with the given data, to each of the recipients.
		/// </summary>
		public abstract void Send(string requestType, Dictionary<string, string> requestData, string[] recipientUserIds, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Reads the requests waiting for the current user.
		/// </summary>
		public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// Deletes the given requests, usually once they have been handled.
		/// </summary>
		public abstract void Delete(GameRequest[] requests, Callback successCallback, Callback<PlayerIOError> errorCallback);

		/// <summary>
		/// The short overloads pass null for the callbacks they leave out.
		/// </summary>
		public void Send(string requestType, Dictionary<string, string> requestData, string[] recipientUserIds) { Send(requestType, requestData, recipientUserIds, null, null); }
		public void Send(string requestType, Dictionary<string, string> requestData, string[] recipientUserIds, Callback successCallback) { Send(requestType, requestData, recipientUserIds, successCallback, null); }
		public void Refresh() { Refresh(null, null); }
		public void Refresh(Callback successCallback) { Refresh(successCallback, null); }
		public void Delete(GameRequest[] requests) { Delete(requests, null, null); }
		public void Delete(GameRequest[] requests, Callback successCallback) { Delete(requests, successCallback, null); }
	}

	/// <summary>
	/// One request received by the current user.
	/// </summary>
	public class GameRequest
	{
		public string Id { get; private set; }

		/// <summary>
		/// The type the sender gave the request.
		/// </summary>
		public string Type { get; private set; }

		public string SenderUserId { get; private set; }

		/// <summary>
		/// When the request was sent (UTC).
		/// </summary>
		public DateTime Created { get; private set; }

		/// <summary>
		/// The data the sender attached; empty when none was sent.
		/// </summary>
		public Dictionary<string, string> Data { get; private set; }

		internal GameRequest(Channel.PendingGameRequest request)
		{
			Id = request.Id;
			Type = request.Type;
			SenderUserId = request.SenderUserId;
			Created = UnixTimeConverter.FromMilliUnixTime(request.Created);
			Data = Converter.Convert(request.Data) ?? new Dictionary<string, string>();
		}
	}
}
