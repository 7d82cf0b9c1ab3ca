/*
 * Groups the Yahoo profiles, relations and payments objects, all built in the constructor on the
 * same Channel with a back reference to this object. Refresh fetches social data once and passes
 * it on: the profile goes to profiles and the full response goes to relations. Payments gets
 * nothing from it. Success is called only after both updates are done.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class YahooImpl : Yahoo
    {

        internal Channel Channel;

        private YahooProfilesImpl profiles;
        private YahooFriends relations;
        private YahooPaymentsImpl payments;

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

        public YahooImpl(Channel channel)
        {
            Channel = channel;
            // The three parts are created only here, so the properties always return the same
            // instances.
            profiles = new YahooProfilesImpl(Channel, this);
            relations = new YahooFriends(Channel, this);
            payments = new YahooPaymentsImpl(Channel, this);
        }

        public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.SocialRefresh(delegate(Channel.SocialRefreshSuccess content)
            {
                refreshed(content);
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }

        private void refreshed(Channel.SocialRefreshSuccess content)
        {
            // MyProfile is wrapped in a new YahooProfileImpl on every refresh.
            profiles.Refreshed(new YahooProfileImpl(content.MyProfile));
            relations.Refreshed(content);
        }

        /// <summary>
        /// The dialog is shown through the channel's token; a null callback means the result
        /// is dropped.
        /// </summary>
        internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, Channel channel, Callback<Dictionary<string, string>> callback)
        {
            DialogHost.ShowDialog(dialog, arguments, channel.token, delegate(Dictionary<string, string> result)
            {
                if (callback != null)
                {
                    callback(result);
                }
            });
        }
    }
}
