/*
 * Declares the partner-pay API: the current partner tag, a trigger by key and count, and setting
 * the tag. Shorter overloads fill in defaults.
 */
using PlayerIOClient.Internal;

namespace PlayerIOClient
{
    public abstract class PartnerPay
    {
        public abstract string CurrentPartner { get; }
        public abstract void Trigger(string key, uint count, Callback successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void SetTag(string partnerId, Callback successCallback, Callback<PlayerIOError> errorCallback);

        /// <summary>
        /// Overloads without a count trigger once (count 1), and any missing callback is passed as
        /// null.
        /// </summary>
        public void Trigger(string key) { Trigger(key, 1, null, null); }
        public void Trigger(string key, Callback successCallback) { Trigger(key, 1, successCallback, null); }
        public void Trigger(string key, Callback successCallback, Callback<PlayerIOError> errorCallback) { Trigger(key, 1, successCallback, errorCallback); }
        public void Trigger(string key, uint count, Callback successCallback) { Trigger(key, count, successCallback, null); }
        public void SetTag(string partnerId) { SetTag(partnerId, null, null); }
        public void SetTag(string partnerId, Callback successCallback) { SetTag(partnerId, successCallback, null); }
    }
}
