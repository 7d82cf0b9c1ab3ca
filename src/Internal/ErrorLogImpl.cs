using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Sends each error as call 50; the source given at construction names the client that
    /// reported it.
    /// </summary>
    internal class ErrorLogImpl : ErrorLog
    {
        private Channel channel;
        private string source;

        public ErrorLogImpl(Channel channel, string source)
        {
            this.channel = channel;
            this.source = source;
        }

        public override void WriteError(string error, string details, string stacktrace, Dictionary<string, string> extraData, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A fresh caller per entry, since a caller allows only one asynchronous call.
            new Channel.ExceptionCaller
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
