/*
 * Forwards partner-pay calls to the Channel and keeps the current partner tag, which starts from
 * the value given to the constructor.
 */
namespace PlayerIOClient.Internal
{
    internal class PartnerPayImpl : PartnerPay
    {
        internal Channel Channel;

        private string currentPartner;

        public override string CurrentPartner
        {
            get { return currentPartner; }
        }

        public PartnerPayImpl(Channel channel, string currentPartner)
        {
            Channel = channel;
            this.currentPartner = currentPartner;
        }

        public override void Trigger(string key, uint count, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PartnerPayTrigger(key, count, successCallback, errorCallback);
        }

        public override void SetTag(string partnerId, Callback successCallback, Callback<PlayerIOError> errorCallback)
        {
            Channel.PartnerPaySetTag(partnerId, delegate()
            {
                // The stored tag changes only after the server accepts the new one; on error,
                // CurrentPartner keeps its old value.
                currentPartner = partnerId;
                if (successCallback != null)
                    successCallback();
            }, errorCallback);
        }
    }
}
