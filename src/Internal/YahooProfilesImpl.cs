/*
 * MyProfile returns whatever the last Refreshed call stored and throws until one has been stored,
 * while LoadProfiles passes the ids to the channel and converts each returned entry into a
 * YahooProfileImpl before calling back.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Holds the player's own profile from the last refresh and loads other profiles through
    /// SocialLoadProfiles (604).
    /// </summary>
    internal class YahooProfilesImpl : YahooProfiles
    {
        /// <summary>
        /// Not readonly, so the channel that LoadProfiles uses can be replaced from inside the
        /// assembly.
        /// </summary>
        internal Channel Channel;
        private YahooImpl yahoo;
        private YahooProfile myProfile;

        public YahooProfilesImpl(Channel channel, YahooImpl yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        internal void Refreshed(YahooProfileImpl myProfile)
        {
            this.myProfile = myProfile;
        }

        public override YahooProfile MyProfile
        {
            get
            {
                if (myProfile == null)
                {
                    throw new PlayerIOError(ErrorCode.YahooNotLoaded, "Cannot access the profile before Yahoo has loaded. Please call client.Yahoo.Refresh() first.");
                }
                return myProfile;
            }
        }

        public override void LoadProfiles(string[] userIds, Callback<YahooProfile[]> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A null array asks for no profiles rather than failing before the call.
            var ids = new List<string>(userIds ?? new string[0]);
            Channel.SocialLoadProfiles(ids, delegate(List<Channel.SocialNetworkProfile> profiles)
            {
                // Each entry becomes a YahooProfileImpl; a null entry gives a profile with unset
                // fields rather than an exception.
                YahooProfile[] result = YahooUtility.ConvertToArray<Channel.SocialNetworkProfile, YahooProfile>(profiles, p => new YahooProfileImpl(p));
                // With no success callback the result is dropped; failures still go to
                // errorCallback as passed.
                if (successCallback != null)
                    successCallback(result);
            }, errorCallback);
        }
    }
}
