using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
    /// <summary>
    /// Purchase dialogs for the portal, built on the PayVault payment-info call with the provider
    /// name yahoo.
    /// </summary>
    internal class identifier64 : YahooPayments
    {
        internal identifier76 Channel;
        private identifier58 yahoo;

        public identifier64(identifier76 channel, identifier58 yahoo)
        {
            Channel = channel;
            this.yahoo = yahoo;
        }

        public override void ShowBuyCoinsDialog(int coinamount, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
        {
            // A caller-supplied dictionary is changed in place, and its coinamount entry is
            // overwritten.
            if (purchaseArguments == null)
                purchaseArguments = new Dictionary<string, string>();
            purchaseArguments["coinamount"] = coinamount.ToString();

            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, null, delegate(Dictionary<string, string> info)
            {
                identifier58.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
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
            // Items are sent as key and property pairs; purchaseArguments is passed as given,
            // including null.
            Channel.PayVaultPaymentInfo("yahoo", purchaseArguments, convert(items), delegate(Dictionary<string, string> info)
            {
                identifier58.ShowDialog("buy", info, Channel, delegate(Dictionary<string, string> result)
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
        /// identifier814.
        /// </summary>
        private List<identifier76.identifier328> convert(BuyItemInfo[] items)
        {
            return identifier73.ConvertAll<BuyItemInfo, identifier76.identifier328>(items, i => new identifier76.identifier328 {identifier329 = i.ItemKey, identifier330 = identifier814.GetProperties(i)});
        }
    }
}
