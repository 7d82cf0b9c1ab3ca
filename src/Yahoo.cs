/*
 * Declares the Yahoo entry point: profiles, payments and relations objects, and a refresh whose
 * short overload passes no error callback.
 */
namespace PlayerIOClient
{
    public abstract class Yahoo
    {
        public abstract YahooProfiles Profiles { get; }
        public abstract YahooPayments Payments { get; }
        public abstract YahooRelations Relations { get; }

        public abstract void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback);
        public void Refresh(Callback successCallback) { Refresh(successCallback, null); }
    }
}
