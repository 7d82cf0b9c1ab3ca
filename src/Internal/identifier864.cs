using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Holds the player's own profile from the last refresh and loads other profiles through
    /// SocialLoadProfiles (604).
    /// </summary>
    internal class identifier864 : YahooProfiles
    {
        internal identifier76 Channel;
        private identifier58 yahoo;
        private YahooProfile myProfile;

        public identifier864(identifier76 channel, identifier58 yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        internal void Refreshed(identifier870 myProfile)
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
            Channel.SocialLoadProfiles(ids, delegate(List<identifier76.identifier713> profiles)
            {
                YahooProfile[] result = YahooUtility.ConvertToArray<identifier76.identifier713, YahooProfile>(profiles, p => new identifier870(p));
                if (successCallback != null)
                    successCallback(result);
            }, errorCallback);
        }
    }
}
