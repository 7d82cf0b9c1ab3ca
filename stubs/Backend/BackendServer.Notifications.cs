// Stand-in for the game backend: ErrorLog (write an error 50) and Notifications (Refresh 213,
// RegisterEndpoints 216, Send 219, ToggleEndpoints 222, DeleteEndpoints 225), from in-memory state.
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Errors written through ErrorLog, in arrival order.</summary>
		public readonly List<Channel.ExceptionMessage> ErrorLog = new List<Channel.ExceptionMessage>();
		/// <summary>Notification endpoints per user, keyed by "type/identifier".</summary>
		public readonly Dictionary<string, Dictionary<string, Channel.Reachable>> Endpoints = new Dictionary<string, Dictionary<string, Channel.Reachable>>();
		/// <summary>Notifications delivered by Send: one per enabled endpoint of the recipient.</summary>
		public readonly List<Delivery> Deliveries = new List<Delivery>();
		private readonly Dictionary<string, int> endpointVersions = new Dictionary<string, int>();

		public class Delivery {
			public string RecipientUserId, EndpointType, EndpointIdentifier;
			public Dictionary<string, string> Data;
		}

		/// <summary>
		/// Each change to a user's endpoints gives them a new version; every endpoint reply carries
		/// the version and the whole list. Send delivers a notification to each enabled endpoint of
		/// the recipient with the notification's endpoint type.
		/// </summary>
		private void RegisterNotifications() {
			On<Channel.ExceptionMessage, Channel.ExceptionOutput>(50, (session, args) => {
				Require(session);
				lock (this) ErrorLog.Add(args);
				return new Channel.ExceptionOutput();
			});
			On<Channel.NotificationsRefreshArguments, Channel.NotificationsRefreshSuccess>(213, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, null);
				return new Channel.NotificationsRefreshSuccess { Version = reply.Version, Endpoints = reply.Endpoints };
			});
			On<Channel.NotificationsRegisterEndpointsArguments, Channel.NotificationsRegisterEndpointsSuccess>(216, (session, args) =>
				changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var endpoint in args.Endpoints ?? new List<Channel.Reachable>()) endpoints[endpoint.Type + "/" + endpoint.Identifier] = endpoint;
				}));
			On<Channel.NotificationsToggleEndpointsArguments, Channel.NotificationsToggleEndpointsSuccess>(222, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var key in args.Endpoints ?? new List<Channel.EndpointId>()) {
						Channel.Reachable endpoint;
						if (endpoints.TryGetValue(key.Type + "/" + key.Identifier, out endpoint)) endpoint.Enabled = args.Enabled;
					}
				});
				return new Channel.NotificationsToggleEndpointsSuccess { Version = reply.Version, Endpoints = reply.Endpoints };
			});
			On<Channel.NotificationsDeleteEndpointsArguments, Channel.NotificationsDeleteEndpointsSuccess>(225, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var key in args.Endpoints ?? new List<Channel.EndpointId>()) endpoints.Remove(key.Type + "/" + key.Identifier);
				});
				return new Channel.NotificationsDeleteEndpointsSuccess { Version = reply.Version, Endpoints = reply.Endpoints };
			});
			On<Channel.NotificationsSendArguments, Channel.NotificationsSendSuccess>(219, (session, args) => {
				Require(session);
				lock (this) foreach (var notification in args.Notifications ?? new List<Channel.ConnectionNotification>()) {
					Dictionary<string, Channel.Reachable> endpoints;
					if (notification.Recipient == null || !Endpoints.TryGetValue(notification.Recipient, out endpoints)) continue;
					foreach (var endpoint in endpoints.Values) if (endpoint.Enabled && endpoint.Type == notification.EndpointType)
						Deliveries.Add(new Delivery { RecipientUserId = notification.Recipient, EndpointType = endpoint.Type, EndpointIdentifier = endpoint.Identifier, Data = Converter.Convert(notification.Data) });
				}
				return new Channel.NotificationsSendSuccess();
			});
		}

		/// <summary>Applies a change (if any, which gives a new version) to the user's endpoints; answers the version and list.</summary>
		private Channel.NotificationsRegisterEndpointsSuccess changeEndpoints(string userId, System.Action<Dictionary<string, Channel.Reachable>> change) {
			lock (this) {
				if (!Endpoints.ContainsKey(userId)) { Endpoints[userId] = new Dictionary<string, Channel.Reachable>(); endpointVersions[userId] = 1; }
				if (change != null) { change(Endpoints[userId]); endpointVersions[userId]++; }
				return new Channel.NotificationsRegisterEndpointsSuccess { Version = endpointVersions[userId].ToString(), Endpoints = new List<Channel.Reachable>(Endpoints[userId].Values) };
			}
		}
	}
}
