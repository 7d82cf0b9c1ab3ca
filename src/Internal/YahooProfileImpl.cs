using System;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// A YahooProfile read from one SocialNetworkProfile entry, used for the player's own profile, the
    /// friends of a refresh (as YahooFriendProfile) and loaded profiles. A missing entry gives a
    /// profile whose fields are all unset.
    /// </summary>
    internal class YahooProfileImpl : YahooProfile
    {
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly string userId;
        private readonly string displayName;
        private readonly string avatarUrl;
        private readonly DateTime lastOnline;
        private readonly string countryCode;

        public override string UserId
        {
            get { return userId; }
        }

        public override string DisplayName
        {
            get { return displayName; }
        }

        public override string AvatarUrl
        {
            get { return avatarUrl; }
        }

        public override DateTime LastOnline
        {
            get { return lastOnline; }
        }

        public override string CountryCode
        {
            get { return countryCode; }
        }

        public YahooProfileImpl(Channel.SocialNetworkProfile profile)
        {
            if (profile == null) profile = new Channel.SocialNetworkProfile();
            userId = profile.UserId;
            displayName = profile.DisplayName;
            avatarUrl = profile.AvatarUrl;
            lastOnline = epoch.AddMilliseconds(profile.LastOnline);
            countryCode = profile.CountryCode;
        }

        public override string ToString()
        {
            return "YahooProfile[UserId=" + userId + ", DisplayName=" + displayName + "]";
        }
    }
}
