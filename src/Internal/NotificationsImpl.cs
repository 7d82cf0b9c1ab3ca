/*
 * Keeps the current user's notification endpoints in memory and forwards endpoint and send
 * requests to the Channel. Each refresh or endpoint change sends the stored version string. Its
 * success response goes through refreshed, which replaces the stored array only when the server's
 * version differs from the stored one. Register, toggle and delete skip the server when there is
 * nothing to do and call success at once. MyEndpoints throws until a response has filled the
 * array, so Refresh or a changed endpoint has to come first.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class NotificationsImpl : Notifications
    {
        private Channel channel;
        /// <summary>
        /// Version of the endpoint list last stored. It is null until a response arrives, and it is
        /// sent back with each refresh or change request.
        /// </summary>
        private string version;
        /// <summary>
        /// Stays null until a response brings a new version. MyEndpoints throws while it is null,
        /// and get treats null as nothing loaded.
        /// </summary>
        private InternalNotificationEndpoint[] myEndpoints;

        public NotificationsImpl(Channel channel)
        {
            this.channel = channel;
        }

        public override NotificationEndpoint[] MyEndpoints
        {
            get 
            {
                if (myEndpoints == null) { throw new PlayerIOError(ErrorCode.NotificationsNotLoaded, "Cannot access notification endpoints before refresh is called. Please call client.Notifications.Refresh() first"); }
                return myEndpoints; 
            }
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Success first updates the stored endpoints and only then calls the caller's
            // callback, so MyEndpoints can already be read inside it.
            channel.NotificationsRefresh(version, output =>
            {
                refreshed(output.Version, output.Endpoints); 
                if (successCallback != null) { successCallback(); }
            }, errorCallback);
        }

        private void refreshed(string version, List<Channel.Reachable> endpoints)
        {
            // The same version means the list is unchanged, so the existing array and its endpoint
            // objects are kept. A null endpoint list becomes an empty array rather than leaving
            // the field null.
            if (this.version != version)
            {
                this.version = version;
                myEndpoints = (endpoints ?? new List<Channel.Reachable>()).ConvertAll(ep => new InternalNotificationEndpoint(ep)).ToArray();
            }
        }

        public override void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Before any endpoints are loaded, get returns null, so in that case the endpoint is
            // always sent to the server.
            var endpoint = get(endpointType, identifier);
            // The request is skipped only when a stored endpoint with this type and identifier
            // already has the same enabled flag and an equal configuration. For example, a stored
            // {"a":"1"} against a new {"a":"2"} is sent, while a stored null against a new empty
            // dictionary is not.
            if(endpoint == null || endpoint.Enabled != enabled || !areEqual(endpoint.Configuration, configuration))
            {
                channel.NotificationsRegisterEndpoints(version, new List<Channel.Reachable> { 
                    new Channel.Reachable{ Type = endpointType, Identifier = identifier, Configuration = Converter.Convert(configuration), Enabled = enabled } 
                }, output => 
                {
                    refreshed(output.Version, output.Endpoints);
                    if(successCallback != null) { successCallback(); }
                }, errorCallback);
            }
            else
            {
                if (successCallback != null) { successCallback(); }
            }
        }

        public override void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null or empty array yields an empty list, and success is reported without
            // contacting the server.
            var notifs = convert(notifications);
            if (notifs.Count > 0)
            {
                channel.NotificationsSend(notifs, successCallback, errorCallback);
            }
            else
            {
                if (successCallback != null) { successCallback(); }
            }
        }

        private List<Channel.ConnectionNotification> convert(Notification[] notifications)
        {
            var list = new List<Channel.ConnectionNotification>();
            if (notifications != null)
            {
                foreach (var notification in notifications)
                {
                    list.Add(new Channel.ConnectionNotification
                    {
                        Recipient = notification.RecipientUserId,
                        EndpointType = notification.EndpointType,
                        Data = Converter.Convert(notification.Data)
                    });
                }
            }
            return list;
        }

        public override void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Only each endpoint's Type and Identifier are sent; its configuration and enabled
            // state play no part here.
            var endps = convert(endpoints);
            if (endps.Count > 0)
            {
                channel.NotificationsToggleEndpoints(version, endps, enable, output =>
                {
                    refreshed(output.Version, output.Endpoints);
                    if (successCallback != null) { successCallback(); }
                }, errorCallback);
            }
            else
            {
                if (successCallback != null) { successCallback(); }
            }
        }

        public override void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            var endps = convert(endpoints);
            if (endps.Count > 0)
            {
                channel.NotificationsDeleteEndpoints(version, endps, output =>
                {
                    refreshed(output.Version, output.Endpoints);
                    if (successCallback != null) { successCallback(); }
                }, errorCallback);
            }
            else
            {
                if (successCallback != null) { successCallback(); }
            }
        }

        private NotificationEndpoint get(string endpointType, string identifier)
        {
            // Array.Find returns the first endpoint matching both type and identifier, or null
            // when none matches.
            return myEndpoints == null ? null : Array.Find(myEndpoints, e => e.Type == endpointType && e.Identifier == identifier);
        }

        private List<Channel.EndpointId> convert(NotificationEndpoint[] endpoints)
        {
            var list = new List<Channel.EndpointId>();
            if (endpoints != null)
            {
                foreach (var endpoint in endpoints)
                {
                    list.Add(new Channel.EndpointId { Type = endpoint.Type, Identifier = endpoint.Identifier });
                }
            }
            return list;
        }

        private bool areEqual(Dictionary<string, string> a, Dictionary<string, string> b)
        {
            // Null dictionaries count as empty, so null and an empty configuration compare equal.
            if (a == null) { a = new Dictionary<string, string>(); }
            if (b == null) { b = new Dictionary<string, string>(); }
            // Dictionary keys are unique, so equal counts plus every key of a being in b with the
            // same value means both hold exactly the same pairs. Values are compared by string
            // content.
            if (a.Count == b.Count)
            {
                foreach(var kvp in a)
                {
                    string v;
                    if(!b.TryGetValue(kvp.Key, out v) || kvp.Value != v) { return false; }
                }
                return true;
            }
            return false;
        }
    }
}
