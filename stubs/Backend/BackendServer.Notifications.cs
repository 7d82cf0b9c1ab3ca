// Stand-in for the game backend: ErrorLog (write an error 50) and Notifications (Refresh 213,
// RegisterEndpoints 216, Send 219, ToggleEndpoints 222, DeleteEndpoints 225), from in-memory state.
using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace Backend {
	public partial class BackendServer {
		/// <summary>Errors written through ErrorLog, in arrival order.</summary>
		public readonly List<identifier76.ExceptionMessage> ErrorLog = new List<identifier76.ExceptionMessage>();
		/// <summary>Notification endpoints per user, keyed by "type/identifier".</summary>
		public readonly Dictionary<string, Dictionary<string, identifier76.identifier367>> Endpoints = new Dictionary<string, Dictionary<string, identifier76.identifier367>>();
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
			On<identifier76.ExceptionMessage, identifier76.ExceptionOutput>(50, (session, args) => {
				Require(session);
				lock (this) ErrorLog.Add(args);
				return new identifier76.ExceptionOutput();
			});
			On<identifier76.identifier362, identifier76.identifier364>(213, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, null);
				return new identifier76.identifier364 { identifier365 = reply.Version, identifier366 = reply.Endpoints };
			});
			On<identifier76.GetHostsForIdInput, identifier76.GetHostsForIdOutput>(216, (session, args) =>
				changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var endpoint in args.Endpoints ?? new List<identifier76.identifier367>()) endpoints[endpoint.identifier368 + "/" + endpoint.identifier369] = endpoint;
				}));
			On<identifier76.UpdateEndpointsInput, identifier76.UpdateEndpointsOutput>(222, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var key in args.Endpoints ?? new List<identifier76.EndpointId>()) {
						identifier76.identifier367 endpoint;
						if (endpoints.TryGetValue(key.Type + "/" + key.Identifier, out endpoint)) endpoint.identifier371 = args.Enabled;
					}
				});
				return new identifier76.UpdateEndpointsOutput { Version = reply.Version, Endpoints = reply.Endpoints };
			});
			On<identifier76.DisconnectEndpointsInput, identifier76.DisconnectEndpointsOutput>(225, (session, args) => {
				var reply = changeEndpoints(Require(session).UserId, endpoints => {
					foreach (var key in args.Endpoints ?? new List<identifier76.EndpointId>()) endpoints.Remove(key.Type + "/" + key.Identifier);
				});
				return new identifier76.DisconnectEndpointsOutput { Version = reply.Version, Endpoints = reply.Endpoints };
			});
			On<identifier76.SendNotificationsInput, identifier76.SendNotificationsOutput>(219, (session, args) => {
				Require(session);
				lock (this) foreach (var notification in args.Notifications ?? new List<identifier76.ConnectionNotification>()) {
					Dictionary<string, identifier76.identifier367> endpoints;
					if (notification.Recipient == null || !Endpoints.TryGetValue(notification.Recipient, out endpoints)) continue;
					foreach (var endpoint in endpoints.Values) if (endpoint.identifier371 && endpoint.identifier368 == notification.EndpointType)
						Deliveries.Add(new Delivery { RecipientUserId = notification.Recipient, EndpointType = endpoint.identifier368, EndpointIdentifier = endpoint.identifier369, Data = identifier0.Convert(notification.Data) });
				}
				return new identifier76.SendNotificationsOutput();
			});
		}

		/// <summary>Applies a change (if any, which gives a new version) to the user's endpoints; answers the version and list.</summary>
		private identifier76.GetHostsForIdOutput changeEndpoints(string userId, System.Action<Dictionary<string, identifier76.identifier367>> change) {
			lock (this) {
				if (!Endpoints.ContainsKey(userId)) { Endpoints[userId] = new Dictionary<string, identifier76.identifier367>(); endpointVersions[userId] = 1; }
				if (change != null) { change(Endpoints[userId]); endpointVersions[userId]++; }
				return new identifier76.GetHostsForIdOutput { Version = endpointVersions[userId].ToString(), Endpoints = new List<identifier76.identifier367>(Endpoints[userId].Values) };
			}
		}
	}
}
