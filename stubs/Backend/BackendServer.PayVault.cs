// Stand-in for the game backend: PayVault (history 160, refresh 163, consume 166, credit 169,
// debit 172, buy 175, give 178) and a billing stand-in for the payment-provider calls (181, 184):
// every purchase stays unpaid until a test calls MarkPaid.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;

namespace Backend {
	/// <summary>A user's vault: coins, items, a version that changes on each change, and history (oldest first).</summary>
	public class Vault {
		public int Coins;
		public int Version;
		public List<Channel.PayVaultItem> Items = new List<Channel.PayVaultItem>();
		public List<Channel.VaultHistoryEntry> History = new List<Channel.VaultHistoryEntry>();
	}

	/// <summary>A purchase through a payment provider: coins or items, paid only after MarkPaid.</summary>
	public class Purchase {
		public string Id, UserId, Provider;
		public int Coins, Price;
		public List<Channel.BuyItem> Items;
		public bool Paid, Used;
	}

	public partial class BackendServer {
		public readonly Dictionary<string, Vault> Vaults = new Dictionary<string, Vault>();
		public readonly Dictionary<string, Purchase> Purchases = new Dictionary<string, Purchase>();
		private int nextItemId;

		/// <summary>The test's own call that marks a purchase paid; nothing else does.</summary>
		public void MarkPaid(string purchaseId) {
			lock (this) Purchases[purchaseId].Paid = true;
		}

		/// <summary>
		/// Debit and Buy beyond the balance, Buy of an item without a price in Settings.ItemPrices
		/// and Consume of an item not in the vault are refused and change nothing. ReadHistory
		/// gives newest first, page counted from 0. PaymentInfo (181) takes a `coinamount`
		/// argument or items and answers a new unpaid purchase; UseBuyInfo (184) takes its
		/// `purchaseid`, answers `status` unpaid, or paid once it is marked paid, and applies
		/// the purchase to the vault once.
		/// </summary>
		private void RegisterPayVault() {
			On<Channel.PayVaultReadHistoryArguments, Channel.PayVaultReadHistorySuccess>(160, (session, args) => {
				var history = vault(session).History;
				lock (this) return new Channel.PayVaultReadHistorySuccess {
					Entries = Enumerable.Reverse(history).Skip((int)(args.Page * args.PageSize)).Take((int)args.PageSize).ToList()
				};
			});
			On<Channel.PayVaultRefreshArguments, Channel.PayVaultRefreshSuccess>(163, (session, args) => {
				var v = vault(session);
				lock (this) return new Channel.PayVaultRefreshSuccess { VaultContents = contents(v) };
			});
			On<Channel.PayVaultConsumeArguments, Channel.PayVaultConsumeSuccess>(166, (session, args) => {
				var v = vault(session);
				lock (this) {
					var ids = args.Ids ?? new List<string>();
					var items = v.Items.Where(i => ids.Contains(i.Id)).ToList();
					if (items.Count != ids.Distinct().Count()) throw new BackendError(ErrorCode.GeneralError, "No such item in the vault");
					v.Items.RemoveAll(items.Contains);
					return new Channel.PayVaultConsumeSuccess { VaultContents = change(v, "consume", 0, items.Select(i => i.ItemKey), null, null, null) };
				}
			});
			On<Channel.PayVaultCreditArguments, Channel.PayVaultCreditSuccess>(169, (session, args) => {
				var v = vault(session);
				lock (this) {
					v.Coins += (int)args.Amount;
					return new Channel.PayVaultCreditSuccess { VaultContents = change(v, "credit", (int)args.Amount, null, args.Reason, null, null) };
				}
			});
			On<Channel.PayVaultDebitArguments, Channel.PayVaultDebitSuccess>(172, (session, args) => {
				var v = vault(session);
				lock (this) {
					pay(v, (int)args.Amount);
					return new Channel.PayVaultDebitSuccess { VaultContents = change(v, "debit", (int)args.Amount, null, args.Reason, null, null) };
				}
			});
			On<Channel.PayVaultBuyArguments, Channel.PayVaultBuySuccess>(175, (session, args) => {
				var v = vault(session);
				var items = args.Items ?? new List<Channel.BuyItem>();
				int price = items.Sum(i => priceOf(i.ItemKey));
				lock (this) {
					pay(v, price);
					if (args.StoreItems) add(v, items);
					return new Channel.PayVaultBuySuccess { VaultContents = change(v, "buy", price, items.Select(i => i.ItemKey), null, null, null) };
				}
			});
			On<Channel.PayVaultGiveArguments, Channel.PayVaultGiveSuccess>(178, (session, args) => {
				var v = vault(session);
				var items = args.Items ?? new List<Channel.BuyItem>();
				lock (this) {
					add(v, items);
					return new Channel.PayVaultGiveSuccess { VaultContents = change(v, "give", 0, items.Select(i => i.ItemKey), null, null, null) };
				}
			});
			On<Channel.PayVaultPaymentInfoArguments, Channel.PayVaultPaymentInfoSuccess>(181, (session, args) => {
				Require(session);
				var arguments = Converter.Convert(args.PurchaseArguments) ?? new Dictionary<string, string>();
				var purchase = new Purchase { Id = Guid.NewGuid().ToString("N"), UserId = session.UserId, Provider = args.Provider, Items = args.Items };
				string coinAmount;
				if (purchase.Items != null && purchase.Items.Count > 0) {
					purchase.Price = purchase.Items.Sum(i => priceOf(i.ItemKey));
				} else if (arguments.TryGetValue("coinamount", out coinAmount) && int.TryParse(coinAmount, out purchase.Coins) && purchase.Coins > 0) {
					purchase.Price = purchase.Coins;
				} else {
					throw new BackendError(ErrorCode.GeneralError, "PaymentInfo takes items or a positive coinamount");
				}
				lock (this) Purchases[purchase.Id] = purchase;
				return new Channel.PayVaultPaymentInfoSuccess { ProviderArguments = Converter.Convert(new Dictionary<string, string> {
					{ "purchaseid", purchase.Id }, { "provider", purchase.Provider }, { "coins", purchase.Coins.ToString() }, { "price", purchase.Price.ToString() }, { "status", "unpaid" }
				}) };
			});
			On<Channel.PayVaultUsePaymentInfoArguments, Channel.PayVaultUsePaymentInfoSuccess>(184, (session, args) => {
				var v = vault(session);
				var arguments = Converter.Convert(args.ProviderArguments) ?? new Dictionary<string, string>();
				Purchase purchase;
				string id;
				lock (this) {
					if (!arguments.TryGetValue("purchaseid", out id) || !Purchases.TryGetValue(id, out purchase) || purchase.UserId != session.UserId || purchase.Provider != args.Provider)
						throw new BackendError(ErrorCode.GeneralError, "Unknown purchase");
					if (purchase.Paid && !purchase.Used) {
						purchase.Used = true;
						v.Coins += purchase.Coins;
						if (purchase.Items != null) add(v, purchase.Items);
						change(v, purchase.Coins > 0 ? "credit" : "buy", purchase.Coins, purchase.Items == null ? null : purchase.Items.Select(i => i.ItemKey), null, purchase.Id, purchase.Price.ToString());
					}
					return new Channel.PayVaultUsePaymentInfoSuccess {
						ProviderResults = Converter.Convert(new Dictionary<string, string> { { "purchaseid", id }, { "status", purchase.Paid ? "paid" : "unpaid" } }),
						VaultContents = contents(v)
					};
				}
			});
		}

		private Vault vault(Session session) {
			var userId = Require(session).UserId;
			lock (this) {
				if (!Vaults.ContainsKey(userId)) Vaults[userId] = new Vault();
				return Vaults[userId];
			}
		}

		private int priceOf(string itemKey) {
			int price;
			if (itemKey == null || !Settings.ItemPrices.TryGetValue(itemKey, out price)) throw new BackendError(ErrorCode.GeneralError, "No price for item " + itemKey);
			return price;
		}

		private static void pay(Vault v, int coins) {
			if (coins > v.Coins) throw new BackendError(ErrorCode.GeneralError, "Not enough coins: " + v.Coins + " held, " + coins + " needed");
			v.Coins -= coins;
		}

		private void add(Vault v, List<Channel.BuyItem> items) {
			foreach (var item in items) v.Items.Add(new Channel.PayVaultItem {
				Id = "item" + (++nextItemId), ItemKey = item.ItemKey,
				PurchaseDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Properties = item.Payload
			});
		}

		/// <summary>Records a change (under the lock): a new version and a history entry; gives the new contents.</summary>
		private static Channel.VaultContents change(Vault v, string type, int amount, IEnumerable<string> itemKeys, string reason, string transactionId, string providerPrice) {
			v.Version++;
			v.History.Add(new Channel.VaultHistoryEntry {
				Amount = amount, Type = type, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
				ItemKeys = itemKeys == null ? null : itemKeys.ToList(), Reason = reason, ProviderTransactionId = transactionId, ProviderPrice = providerPrice
			});
			return contents(v);
		}

		private static Channel.VaultContents contents(Vault v) {
			return new Channel.VaultContents { Version = v.Version.ToString(), Coins = v.Coins, Items = v.Items.ToList() };
		}
	}
}
