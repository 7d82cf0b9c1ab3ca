using System;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// A YahooProfile read from one identifier713 entry, used for the player's own profile, the
    /// friends of a refresh (as YahooFriendProfile) and loaded profiles. A missing entry gives a
    /// profile whose fields are all unset.
    /// </summary>
    internal class identifier870 : YahooProfile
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

        public identifier870(identifier76.identifier713 profile)
        {
            if (profile == null) profile = new identifier76.identifier713();
            userId = profile.identifier714;
            displayName = profile.identifier715;
            avatarUrl = profile.identifier716;
            lastOnline = epoch.AddMilliseconds(profile.identifier717);
            countryCode = profile.identifier718;
        }

        public override string ToString()
        {
            return "YahooProfile[UserId=" + userId + ", DisplayName=" + displayName + "]";
        }
    }
}
