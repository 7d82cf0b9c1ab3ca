using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    /// <summary>
    /// Read-only view of one registered endpoint, identified by the pair Type and Identifier.
    /// </summary>
    public abstract class NotificationEndpoint
    {
        public abstract string Type { get; }
        public abstract string Identifier { get; }
        /// <summary>
        /// May be empty; lookups and comparisons inside the library treat a null configuration like
        /// an empty one.
        /// </summary>
        public abstract Dictionary<string, string> Configuration { get; }
        public abstract bool Enabled { get; }
    }

    /// <summary>
    /// One notification to send: the user it goes to, the kind of endpoint that should deliver it,
    /// and the key/value data it carries.
    /// </summary>
    public class Notification
    {
        public string RecipientUserId { get; private set; }
        public string EndpointType { get; private set; }
        /// <summary>
        /// Starts empty; add the values the notification should carry.
        /// </summary>
        public Dictionary<string, string> Data { get; private set; }

        public Notification(string recipientUserId, string endpointType)
        {
            RecipientUserId = recipientUserId;
            EndpointType = endpointType;
            Data = new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// Notification endpoints of the current user and sending notifications to other users.
    /// MyEndpoints is only available after Refresh or an endpoint change has succeeded.
    /// </summary>
    public abstract class Notifications
    {
        /// <summary>
        /// Throws until the endpoints have been loaded.
        /// </summary>
        public abstract NotificationEndpoint[] MyEndpoints { get; }
        public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
        /// <summary>
        /// Registers or updates the endpoint of this type and identifier for the current user.
        /// </summary>
        public abstract void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void Send(Notification[] notifications, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// Overloads without an error callback pass null for it.
        /// </summary>
        public void Refresh(Callback successCallback) { Refresh(successCallback, null); }
        public void RegisterEndpoint(string endpointType, string identifier, Dictionary<string, string> configuration, bool enabled, Callback successCallback) { RegisterEndpoint(endpointType, identifier, configuration, enabled, successCallback, null); }
        public void Send(Notification[] notifications, Callback successCallback) { Send(notifications, successCallback, null); }
        public void ToggleEndpoints(NotificationEndpoint[] endpoints, bool enable, Callback successCallback) { ToggleEndpoints(endpoints, enable, successCallback, null); }
        public void DeleteEndpoints(NotificationEndpoint[] endpoints, Callback successCallback) { DeleteEndpoints(endpoints, successCallback, null); }
    }
}

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Immutable snapshot built from one server endpoint record; a new instance is created on every
    /// cache rebuild.
    /// </summary>
    internal class InternalNotificationEndpoint : NotificationEndpoint
    {
        private readonly string type;
        private readonly string identifier;
        private readonly Dictionary<string, string> configuration;
        private readonly bool enabled;

        public override string Type
        {
            get { return type; }
        }

        public override string Identifier
        {
            get { return identifier; }
        }

        public override Dictionary<string, string> Configuration
        {
            get { return configuration; }
        }

        public override bool Enabled
        {
            get { return enabled; }
        }

        public InternalNotificationEndpoint(Channel.Reachable endpoint)
        {
            type = endpoint.Type;
            identifier = endpoint.Identifier;
            configuration = Converter.Convert(endpoint.Configuration);
            enabled = endpoint.Enabled;
        }
    }
}
