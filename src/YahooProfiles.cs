using System;

namespace PlayerIOClient
{
    /// <summary>
    /// The player's own profile comes from the last Yahoo Refresh; other users' profiles are
    /// loaded on request and are not kept.
    /// </summary>
    public abstract class YahooProfiles
    {
        /// <summary>
        /// Throws YahooNotLoaded until client.Yahoo.Refresh() has succeeded once.
        /// </summary>
        public abstract YahooProfile MyProfile { get; }

        /// <summary>
        /// The profiles come back in the order the server sends them; unknown user ids are left
        /// out rather than reported as errors.
        /// </summary>
        public abstract void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback);
        public void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback) { LoadProfiles(userIds, successCallback, null); }
    }

    /// <summary>
    /// Read-only snapshot of one user's profile; a refresh or load creates new instances.
    /// </summary>
    public abstract class YahooProfile
    {
        public abstract string UserId { get; }
        public abstract string DisplayName { get; }
        public abstract string AvatarUrl { get; }
        /// <summary>
        /// In UTC; the Unix epoch when the server sent no time.
        /// </summary>
        public abstract DateTime LastOnline { get; }
        public abstract string CountryCode { get; }
    }
}
