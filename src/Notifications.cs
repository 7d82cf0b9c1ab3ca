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
}

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Immutable snapshot built from one server endpoint record; a new instance is created on every
    /// cache rebuild.
    /// </summary>
    internal class identifier46 : NotificationEndpoint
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

        public identifier46(identifier76.identifier367 endpoint)
        {
            type = endpoint.identifier368;
            identifier = endpoint.identifier369;
            configuration = identifier0.Convert(endpoint.identifier370);
            enabled = endpoint.identifier371;
        }
    }
}
