/*
 * Declares the Yahoo purchase dialogs for coins by amount and for items, each handing the dialog's
 * result dictionary to its success callback. The shorter overloads pass null as the error
 * callback.
 */
using System.Collections.Generic;

namespace PlayerIOClient
{
    public abstract class YahooPayments
    {
        /// <summary>
        /// In YahooPaymentsImpl this adds a "coinamount" entry to purchaseArguments, changing the
        /// caller's dictionary.
        /// </summary>
        public abstract void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);
        public abstract void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback);

        public void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback) { ShowBuyCoinsDialog(coinamount, purchaseArguments, successCallback, null); }
        public void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback) { ShowBuyItemsDialog(items, purchaseArguments, successCallback, null); }
    }
}
