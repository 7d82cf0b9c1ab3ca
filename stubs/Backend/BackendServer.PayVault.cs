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
		public List<identifier76.identifier302> Items = new List<identifier76.identifier302>();
		public List<identifier76.identifier285> History = new List<identifier76.identifier285>();
	}

	/// <summary>A purchase through a payment provider: coins or items, paid only after MarkPaid.</summary>
	public class Purchase {
		public string Id, UserId, Provider;
		public int Coins, Price;
		public List<identifier76.identifier328> Items;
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
			On<identifier76.identifier280, identifier76.identifier283>(160, (session, args) => {
				var history = vault(session).History;
				lock (this) return new identifier76.identifier283 {
					identifier284 = Enumerable.Reverse(history).Skip((int)(args.identifier281 * args.identifier282)).Take((int)args.identifier282).ToList()
				};
			});
			On<identifier76.identifier294, identifier76.identifier296>(163, (session, args) => {
				var v = vault(session);
				lock (this) return new identifier76.identifier296 { identifier297 = contents(v) };
			});
			On<identifier76.identifier308, identifier76.identifier310>(166, (session, args) => {
				var v = vault(session);
				lock (this) {
					var ids = args.identifier309 ?? new List<string>();
					var items = v.Items.Where(i => ids.Contains(i.identifier303)).ToList();
					if (items.Count != ids.Distinct().Count()) throw new BackendError(ErrorCode.GeneralError, "No such item in the vault");
					v.Items.RemoveAll(items.Contains);
					return new identifier76.identifier310 { identifier311 = change(v, "consume", 0, items.Select(i => i.identifier304), null, null, null) };
				}
			});
			On<identifier76.identifier313, identifier76.identifier316>(169, (session, args) => {
				var v = vault(session);
				lock (this) {
					v.Coins += (int)args.identifier314;
					return new identifier76.identifier316 { identifier317 = change(v, "credit", (int)args.identifier314, null, args.identifier315, null, null) };
				}
			});
			On<identifier76.identifier319, identifier76.identifier322>(172, (session, args) => {
				var v = vault(session);
				lock (this) {
					pay(v, (int)args.identifier320);
					return new identifier76.identifier322 { identifier323 = change(v, "debit", (int)args.identifier320, null, args.identifier321, null, null) };
				}
			});
			On<identifier76.identifier325, identifier76.identifier331>(175, (session, args) => {
				var v = vault(session);
				var items = args.identifier326 ?? new List<identifier76.identifier328>();
				int price = items.Sum(i => priceOf(i.identifier329));
				lock (this) {
					pay(v, price);
					if (args.identifier327) add(v, items);
					return new identifier76.identifier331 { identifier332 = change(v, "buy", price, items.Select(i => i.identifier329), null, null, null) };
				}
			});
			On<identifier76.identifier334, identifier76.identifier336>(178, (session, args) => {
				var v = vault(session);
				var items = args.identifier335 ?? new List<identifier76.identifier328>();
				lock (this) {
					add(v, items);
					return new identifier76.identifier336 { identifier337 = change(v, "give", 0, items.Select(i => i.identifier329), null, null, null) };
				}
			});
			On<identifier76.identifier339, identifier76.identifier343>(181, (session, args) => {
				Require(session);
				var arguments = identifier0.Convert(args.identifier341) ?? new Dictionary<string, string>();
				var purchase = new Purchase { Id = Guid.NewGuid().ToString("N"), UserId = session.UserId, Provider = args.identifier340, Items = args.identifier342 };
				string coinAmount;
				if (purchase.Items != null && purchase.Items.Count > 0) {
					purchase.Price = purchase.Items.Sum(i => priceOf(i.identifier329));
				} else if (arguments.TryGetValue("coinamount", out coinAmount) && int.TryParse(coinAmount, out purchase.Coins) && purchase.Coins > 0) {
					purchase.Price = purchase.Coins;
				} else {
					throw new BackendError(ErrorCode.GeneralError, "PaymentInfo takes items or a positive coinamount");
				}
				lock (this) Purchases[purchase.Id] = purchase;
				return new identifier76.identifier343 { identifier344 = identifier0.Convert(new Dictionary<string, string> {
					{ "purchaseid", purchase.Id }, { "provider", purchase.Provider }, { "coins", purchase.Coins.ToString() }, { "price", purchase.Price.ToString() }, { "status", "unpaid" }
				}) };
			});
			On<identifier76.identifier346, identifier76.identifier349>(184, (session, args) => {
				var v = vault(session);
				var arguments = identifier0.Convert(args.identifier348) ?? new Dictionary<string, string>();
				Purchase purchase;
				string id;
				lock (this) {
					if (!arguments.TryGetValue("purchaseid", out id) || !Purchases.TryGetValue(id, out purchase) || purchase.UserId != session.UserId || purchase.Provider != args.identifier347)
						throw new BackendError(ErrorCode.GeneralError, "Unknown purchase");
					if (purchase.Paid && !purchase.Used) {
						purchase.Used = true;
						v.Coins += purchase.Coins;
						if (purchase.Items != null) add(v, purchase.Items);
						change(v, purchase.Coins > 0 ? "credit" : "buy", purchase.Coins, purchase.Items == null ? null : purchase.Items.Select(i => i.identifier329), null, purchase.Id, purchase.Price.ToString());
					}
					return new identifier76.identifier349 {
						identifier350 = identifier0.Convert(new Dictionary<string, string> { { "purchaseid", id }, { "status", purchase.Paid ? "paid" : "unpaid" } }),
						identifier351 = contents(v)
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

		private void add(Vault v, List<identifier76.identifier328> items) {
			foreach (var item in items) v.Items.Add(new identifier76.identifier302 {
				identifier303 = "item" + (++nextItemId), identifier304 = item.identifier329,
				identifier305 = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), identifier306 = item.identifier330
			});
		}

		/// <summary>Records a change (under the lock): a new version and a history entry; gives the new contents.</summary>
		private static identifier76.identifier298 change(Vault v, string type, int amount, IEnumerable<string> itemKeys, string reason, string transactionId, string providerPrice) {
			v.Version++;
			v.History.Add(new identifier76.identifier285 {
				identifier286 = amount, identifier287 = type, identifier288 = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
				identifier289 = itemKeys == null ? null : itemKeys.ToList(), identifier290 = reason, identifier291 = transactionId, identifier292 = providerPrice
			});
			return contents(v);
		}

		private static identifier76.identifier298 contents(Vault v) {
			return new identifier76.identifier298 { identifier299 = v.Version.ToString(), identifier300 = v.Coins, identifier301 = v.Items.ToList() };
		}
	}
}
