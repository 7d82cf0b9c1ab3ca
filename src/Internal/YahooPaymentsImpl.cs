/*
 * Runs Yahoo purchases in two steps: it asks the Channel for payment info for the "yahoo"
 * provider, then shows the "buy" dialog with that info. The dialog result is checked for an error
 * key and routed to the error or success callback. The same error callback also receives failures
 * from the payment info request.
 */
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    internal class YahooPaymentsImpl : YahooPayments
    {
        internal Channel Channel;
        private YahooImpl yahoo;

        public YahooPaymentsImpl(Channel channel, YahooImpl yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // The caller's dictionary is changed in place: a "coinamount" entry is added or
            // overwritten, so 500 is stored as "500".
            if (purchaseArguments == null)
                purchaseArguments = new Dictionary<string, string>();
            purchaseArguments["coinamount"] = coinamount.ToString();

            // No item list is sent; the coin amount goes in the arguments instead.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, null, delegate(Dictionary<string, string> info)
            {
                // This runs only after the payment info request succeeds, and the returned info
                // dictionary becomes the dialog's arguments.
                YahooImpl.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
                {
                    // A dialog result with an error key becomes a GeneralError; with no error
                    // callback it is neither reported nor passed on as success.
                    if (result.ContainsKey("error"))
                    {
                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    }
                    else if (successCallback != null)
                        successCallback(result);
                });
            }, errorCallback);
        }

        public override void ShowBuyItemsDialog(BuyItemInfo[] items, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // Unlike the coins dialog, purchaseArguments is passed as given, null included. The
            // items are converted into the request's item list.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, convert(items), delegate(Dictionary<string, string> info)
            {
                YahooImpl.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
                {
                    if (result.ContainsKey("error"))
                    {
                        if (errorCallback != null)
                            errorCallback(new PlayerIOError(ErrorCode.GeneralError, result["error"]));
                    }
                    else if (successCallback != null)
                        successCallback(result);
                });
            }, errorCallback);
        }

        /// <summary>
        /// Each item becomes its ItemKey together with the properties read from it by
        /// CorePropertyConverter.
        /// </summary>
        private List<Channel.BuyItem> convert(BuyItemInfo[] items)
        {
            return YahooUtility.ConvertAll<BuyItemInfo, Channel.BuyItem>(items, i => new Channel.BuyItem {ItemKey = i.ItemKey, Payload = CorePropertyConverter.GetProperties(i)});
        }
    }
}
