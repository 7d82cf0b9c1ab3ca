using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    /// <summary>
    /// Writes errors from the game client to the game's error log on the server.
    /// </summary>
    public abstract class ErrorLog
    {
        /// <summary>
        /// Writes one error entry. Every argument except error may be null; extraData holds any
        /// further values to store with the entry.
        /// </summary>
        public abstract void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// Overloads without an error callback pass null for it; the shortest ones pass null for
        /// both callbacks.
        /// </summary>
        public void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback) { WriteError(error, details, stacktrace, extraData, successCallback, null); }
        public void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData) { WriteError(error, details, stacktrace, extraData, null, null); }
        public void WriteError(string error) { WriteError(error, null, null, null, null, null); }
    }
}
