using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Owns the profiles, relations and payments helpers and passes itself to each of them.
    /// </summary>
    internal class identifier58 : Yahoo
    {

        internal identifier76 Channel;

        private identifier864 profiles;
        private identifier67 relations;
        private identifier64 payments;

        public override YahooProfiles Profiles
        {
            get { return profiles; }
        }

        public override YahooRelations Relations
        {
            get { return relations; }
        }

        public override YahooPayments Payments
        {
            get { return payments; }
        }

        public identifier58(identifier76 channel)
        {
            Channel = channel;
            profiles = new identifier864(Channel, this);
            relations = new identifier67(Channel, this);
            payments = new identifier64(Channel, this);
        }

        /// <summary>
        /// On success, profiles and relations are updated before the caller's success callback
        /// runs.
        /// </summary>
        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.SocialRefresh(delegate(identifier76.identifier709 content)
            {
                refreshed(content);
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        /// <summary>
        /// Payments hold no refreshed state, so only profiles and relations receive the new
        /// content.
        /// </summary>
        private void refreshed(identifier76.identifier709 content)
        {
            profiles.Refreshed(new identifier870(content.identifier710));
            relations.Refreshed(content);
        }

        /// <summary>
        /// The dialog is shown through the channel's token; a null callback means the result
        /// is dropped.
        /// </summary>
        internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, identifier76 channel, Callback<Dictionary<string, string>> callback)
        {
            identifier932.ShowDialog(dialog, arguments, channel.token, delegate(Dictionary<string, string> result)
            {
                if (callback != null)
                {
                    callback(result);
                }
            });
        }
    }
}
