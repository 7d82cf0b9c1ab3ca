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
		private Channel channel;
		private string version;
		private int coins;
		private VaultItem[] items;

		public PayVaultImpl(Channel channel)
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
				refreshed(output.VaultContents);
				if (successCallback != null) { successCallback(Converter.Convert(output.ProviderResults)); }
			}, errorCallback);
		}

		/// <summary>
		/// Replaces the held vault with the given contents. Null contents, or contents with the
		/// version already held, leave it as it is.
		/// </summary>
		private void refreshed(Channel.VaultContents contents)
		{
			if (contents == null) { return; }
			if (items == null || contents.Version == null || contents.Version != version)
			{
				var list = new List<VaultItem>();
				if (contents.Items != null)
				{
					foreach (var item in contents.Items)
					{
						list.Add(new InternalVaultItem(item.Id, item.ItemKey, UnixTimeConverter.FromMilliUnixTime(item.PurchaseDate), CorePropertyConverter.GetCore(item.Properties)));
					}
				}
				version = contents.Version;
				coins = contents.Coins;
				items = list.ToArray();
			}
		}

		/// <summary>
		/// Each item becomes its ItemKey together with its properties; a null array gives an empty
		/// list.
		/// </summary>
		private static List<Channel.BuyItem> convert(BuyItemInfo[] items)
		{
			var list = new List<Channel.BuyItem>();
			if (items != null)
			{
				foreach (var item in items)
				{
					list.Add(new Channel.BuyItem { ItemKey = item.ItemKey, Payload = CorePropertyConverter.GetProperties(item) });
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
		private class RefreshCaller : Channel.PayVaultRefreshCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultRefreshSuccess output) { return output.VaultContents; }
		}

		private class ConsumeCaller : Channel.PayVaultConsumeCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultConsumeSuccess output) { return output.VaultContents; }
		}

		private class CreditCaller : Channel.PayVaultCreditCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultCreditSuccess output) { return output.VaultContents; }
		}

		private class DebitCaller : Channel.PayVaultDebitCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultDebitSuccess output) { return output.VaultContents; }
		}

		private class BuyCaller : Channel.PayVaultBuyCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultBuySuccess output) { return output.VaultContents; }
		}

		private class GiveCaller : Channel.PayVaultGiveCaller<Channel.VaultContents>
		{
			public override Channel.VaultContents Convert(Channel.PayVaultGiveSuccess output) { return output.VaultContents; }
		}

		private class UseBuyInfoCaller : Channel.PayVaultUsePaymentInfoCaller<Channel.PayVaultUsePaymentInfoSuccess>
		{
			public override Channel.PayVaultUsePaymentInfoSuccess Convert(Channel.PayVaultUsePaymentInfoSuccess output) { return output; }
		}

		/// <summary>
		/// A reply without entries gives an empty array.
		/// </summary>
		private class HistoryCaller : Channel.PayVaultReadHistoryCaller<PayVaultHistoryEntry[]>
		{
			public override PayVaultHistoryEntry[] Convert(Channel.PayVaultReadHistorySuccess output)
			{
				var list = new List<PayVaultHistoryEntry>();
				if (output.Entries != null)
				{
					foreach (var entry in output.Entries)
					{
						list.Add(new InternalPayVaultHistoryEntry(entry));
					}
				}
				return list.ToArray();
			}
		}
	}
}
