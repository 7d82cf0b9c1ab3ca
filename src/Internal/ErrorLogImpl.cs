using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Sends each error as call 50; the source given at construction names the client that
    /// reported it.
    /// </summary>
    internal class ErrorLogImpl : ErrorLog
    {
        private identifier76 channel;
        private string source;

        public ErrorLogImpl(identifier76 channel, string source)
        {
            this.channel = channel;
            this.source = source;
        }

        public override void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A fresh caller per entry, since a caller allows only one asynchronous call.
            new identifier76.ExceptionCaller
            {
                Channel = channel,
                Source = source,
                Error = error,
                Details = details,
                Stacktrace = stacktrace,
                ExtraData = extraData
            }.CallAsync(successCallback, errorCallback);
        }
    }
}
