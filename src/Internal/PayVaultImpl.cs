using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// Client-side copy of the player's vault. Every reply that carries vault contents (refresh,
	/// consume, credit, debit, buy, give and use-buy-info) replaces Coins and Items, unless the
	/// contents have the version already held, as a refresh of an unchanged vault does.
	/// </summary>
	internal class PayVaultImpl : PayVault
	{
		private identifier76 channel;
		private string version;
		private int coins;
		private VaultItem[] items;

		public PayVaultImpl(identifier76 channel)
		{
			this.channel = channel;
		}

		/// <summary>
		/// Coins and Items stay unreadable until a call has brought the vault contents, so reading
		/// them earlier throws instead of reporting an empty vault.
		/// </summary>
		public override int Coins
		{
			get
			{
				if (items == null) { throw notLoaded("coins"); }
				return coins;
			}
		}

		public override VaultItem[] Items
		{
			get
			{
				if (items == null) { throw notLoaded("items"); }
				return items;
			}
		}

		public override void Refresh(Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			// The held version is sent so the server can tell whether the vault changed.
			new RefreshCaller { Channel = channel, LastVersion = version }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		public override void ReadHistory(uint page, uint pageSize, Callback<PayVaultHistoryEntry[]> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new HistoryCaller { Channel = channel, Page = page, PageSize = pageSize }.CallAsync(successCallback, errorCallback);
		}

		public override void Credit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new CreditCaller { Channel = channel, Amount = coinAmount, Reason = reason }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		public override void Debit(uint coinAmount, string reason, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new DebitCaller { Channel = channel, Amount = coinAmount, Reason = reason }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		/// <summary>
		/// Only the ids of the items are sent; a null array sends none.
		/// </summary>
		public override void Consume(VaultItem[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			var ids = new List<string>();
			if (items != null)
			{
				foreach (var item in items)
				{
					ids.Add(item.Id);
				}
			}
			new ConsumeCaller { Channel = channel, Ids = ids }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		public override void Buy(bool storeItems, BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new BuyCaller { Channel = channel, Items = convert(items), StoreItems = storeItems }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		public override void Give(BuyItemInfo[] items, Callback successCallback, Callback<PlayerIOError> errorCallback)
		{
			new GiveCaller { Channel = channel, Items = convert(items) }.CallAsync(contents =>
			{
				refreshed(contents);
				if (successCallback != null) { successCallback(); }
			}, errorCallback);
		}

		public override void GetBuyCoinsInfo(string provider, Dictionary<string, string> purchaseArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.PayVaultPaymentInfo(provider, purchaseArguments, null, successCallback, errorCallback);
		}

		public override void GetBuyDirectInfo(string provider, Dictionary<string, string> purchaseArguments, BuyItemInfo[] items, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			channel.PayVaultPaymentInfo(provider, purchaseArguments, convert(items), successCallback, errorCallback);
		}

		/// <summary>
		/// The reply may also carry new vault contents, which are applied before the provider's
		/// results are handed on.
		/// </summary>
		public override void UseBuyInfo(string provider, Dictionary<string, string> providerArguments, Callback<Dictionary<string, string>> successCallback, Callback<PlayerIOError> errorCallback)
		{
			new UseBuyInfoCaller { Channel = channel, Provider = provider, ProviderArguments = providerArguments }.CallAsync(output =>
			{
				refreshed(output.identifier351);
				if (successCallback != null) { successCallback(identifier0.Convert(output.identifier350)); }
			}, errorCallback);
		}

		/// <summary>
		/// Replaces the held vault with the given contents. Null contents, or contents with the
		/// version already held, leave it as it is.
		/// </summary>
		private void refreshed(identifier76.identifier298 contents)
		{
			if (contents == null) { return; }
			if (items == null || contents.identifier299 == null || contents.identifier299 != version)
			{
				var list = new List<VaultItem>();
				if (contents.identifier301 != null)
				{
					foreach (var item in contents.identifier301)
					{
						list.Add(new InternalVaultItem(item.identifier303, item.identifier304, identifier792.FromMilliUnixTime(item.identifier305), identifier814.GetCore(item.identifier306)));
					}
				}
				version = contents.identifier299;
				coins = contents.identifier300;
				items = list.ToArray();
			}
		}

		/// <summary>
		/// Each item becomes its ItemKey together with its properties; a null array gives an empty
		/// list.
		/// </summary>
		private static List<identifier76.identifier328> convert(BuyItemInfo[] items)
		{
			var list = new List<identifier76.identifier328>();
			if (items != null)
			{
				foreach (var item in items)
				{
					list.Add(new identifier76.identifier328 { identifier329 = item.ItemKey, identifier330 = identifier814.GetProperties(item) });
				}
			}
			return list;
		}

		private static PlayerIOError notLoaded(string what)
		{
			return new PlayerIOError(ErrorCode.GeneralError, "Cannot access " + what + " before the vault has been loaded. Please call client.PayVault.Refresh() first");
		}

		// One caller per request, since each caller accepts a single asynchronous call. Each
		// returns the vault contents of its reply.
		private class RefreshCaller : identifier76.identifier307<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier296 output) { return output.identifier297; }
		}

		private class ConsumeCaller : identifier76.identifier312<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier310 output) { return output.identifier311; }
		}

		private class CreditCaller : identifier76.identifier318<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier316 output) { return output.identifier317; }
		}

		private class DebitCaller : identifier76.identifier324<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier322 output) { return output.identifier323; }
		}

		private class BuyCaller : identifier76.identifier333<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier331 output) { return output.identifier332; }
		}

		private class GiveCaller : identifier76.identifier338<identifier76.identifier298>
		{
			public override identifier76.identifier298 Convert(identifier76.identifier336 output) { return output.identifier337; }
		}

		private class UseBuyInfoCaller : identifier76.identifier352<identifier76.identifier349>
		{
			public override identifier76.identifier349 Convert(identifier76.identifier349 output) { return output; }
		}

		/// <summary>
		/// A reply without entries gives an empty array.
		/// </summary>
		private class HistoryCaller : identifier76.identifier293<PayVaultHistoryEntry[]>
		{
			public override PayVaultHistoryEntry[] Convert(identifier76.identifier283 output)
			{
				var list = new List<PayVaultHistoryEntry>();
				if (output.identifier284 != null)
				{
					foreach (var entry in output.identifier284)
					{
						list.Add(new InternalPayVaultHistoryEntry(entry));
					}
				}
				return list.ToArray();
			}
		}
	}
}
