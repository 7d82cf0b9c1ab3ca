/*
 * Exercises the PayVault client against the shared BackendFixture server: credits, debits, buying
 * and giving items, consuming them, paging the history and the buy-info purchase flow. Coins and
 * Items come from the last loaded state, so reading them before the first Refresh throws. A change
 * made through another sign-in appears only after a Refresh. Each test signs in a distinct user,
 * so balances never carry over between tests in the shared collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class PayVaultTests {
		private readonly BackendFixture backend;
		public PayVaultTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// Blocking wrapper around Credit, and the reason may be null.
		/// </summary>
		private static void Credit(PayVault vault, uint coins, string reason) { BackendFixture.Wait((ok, fail) => vault.Credit(coins, reason, ok, fail)); }

		[Fact]
		public void CreditThenRefreshShowsTheCoins() {
			var vault = backend.Connect("pv-credit").PayVault;
			// Coins throws until the vault has been loaded once.
			Assert.Throws<PlayerIOError>(() => vault.Coins);
			BackendFixture.Wait((ok, fail) => vault.Refresh(ok, fail));
			Assert.Equal(0, vault.Coins);
			Assert.Empty(vault.Items);

			// Another sign-in of the same user changes the vault; a refresh brings the new version.
			Credit(backend.Connect("pv-credit").PayVault, 100, "gift");
			BackendFixture.Wait((ok, fail) => vault.Refresh(ok, fail));
			Assert.Equal(100, vault.Coins);
		}

		[Fact]
		public void BuyDebitsThePriceAndAddsTheItemWithItsPayload() {
			var vault = backend.Connect("pv-buy").PayVault;
			Credit(vault, 120, null);
			var sword = new BuyItemInfo("sword").Set("level", 3).Set("name", "Excalibur");
			BackendFixture.Wait((ok, fail) => vault.Buy(true, new[] { sword }, ok, fail));
			// The price comes from the server settings, and Buy updates the local balance without
			// a Refresh.
			Assert.Equal(120 - backend.Server.Settings.ItemPrices["sword"], vault.Coins);
			var item = vault.Items.Single();
			Assert.Equal("sword", item.ItemKey);
			Assert.Equal(3, item.GetInt("level"));
			Assert.Equal("Excalibur", item.GetString("name"));
			// The purchase date only has to fall within a minute of the test machine's clock.
			Assert.InRange(item.PurchaseDate, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));

			// Give adds a second sword without charging. Since 120 minus the sword price leaves
			// 70, the sword price here is 50.
			BackendFixture.Wait((ok, fail) => vault.Give(new[] { new BuyItemInfo("sword") }, ok, fail));
			Assert.Equal(2, vault.Count("sword"));
			Assert.Equal(70, vault.Coins);
		}

		[Fact]
		public void DebitOrBuyBeyondTheBalanceFailsAndLeavesCoinsUnchanged() {
			var vault = backend.Connect("pv-debit").PayVault;
			Credit(vault, 30, null);
			// 31 is one coin more than the balance of 30, so the debit is refused.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => vault.Debit(31, "too much", ok, fail)));
			// A sword at 50 coins is also more than the balance of 30.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => vault.Buy(true, new[] { new BuyItemInfo("sword") }, ok, fail)));
			// The Refresh shows that the failed calls left the server state unchanged, not only
			// the local state.
			BackendFixture.Wait((ok, fail) => vault.Refresh(ok, fail));
			Assert.Equal(30, vault.Coins);
			Assert.Empty(vault.Items);
			// Debiting exactly the balance is allowed and leaves zero.
			BackendFixture.Wait((ok, fail) => vault.Debit(30, "all", ok, fail));
			Assert.Equal(0, vault.Coins);
		}

		[Fact]
		public void ConsumeRemovesTheItem() {
			var vault = backend.Connect("pv-consume").PayVault;
			BackendFixture.Wait((ok, fail) => vault.Give(new[] { new BuyItemInfo("potion"), new BuyItemInfo("potion") }, ok, fail));
			// Consuming the first potion leaves the other one, and the remaining potion has a
			// different Id.
			var first = vault.First("potion");
			BackendFixture.Wait((ok, fail) => vault.Consume(new[] { first }, ok, fail));
			Assert.Equal(1, vault.Count("potion"));
			Assert.NotEqual(first.Id, vault.First("potion").Id);
			// The consumed item is no longer in the vault, so consuming it again fails.
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => vault.Consume(new[] { first }, ok, fail)));
		}

		[Fact]
		public void ReadHistoryPagesNewestFirst() {
			var vault = backend.Connect("pv-history").PayVault;
			Credit(vault, 10, "r1");
			Credit(vault, 20, "r2");
			BackendFixture.Wait((ok, fail) => vault.Buy(true, new[] { new BuyItemInfo("potion") }, ok, fail));
			// With 3 entries and a page size of 2, page 0 holds the two newest entries, the buy
			// and then the r2 credit. Page 1 holds the oldest entry, the r1 credit of 10, and page
			// 2 is empty.
			var page0 = BackendFixture.Wait<PayVaultHistoryEntry[]>((ok, fail) => vault.ReadHistory(0, 2, ok, fail));
			Assert.Equal(new[] { "buy", "credit" }, page0.Select(e => e.Type));
			Assert.Equal(new[] { "potion" }, page0[0].ItemKeys);
			Assert.Equal(10, page0[0].Amount);
			Assert.Equal("r2", page0[1].Reason);
			Assert.Empty(page0[1].ItemKeys);
			Assert.InRange(page0[1].Timestamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
			var page1 = BackendFixture.Wait<PayVaultHistoryEntry[]>((ok, fail) => vault.ReadHistory(1, 2, ok, fail));
			Assert.Equal(10, page1.Single().Amount);
			Assert.Empty(BackendFixture.Wait<PayVaultHistoryEntry[]>((ok, fail) => vault.ReadHistory(2, 2, ok, fail)));
		}

		[Fact]
		public void UseBuyInfoAnswersUnpaidUntilTheTestMarksThePurchasePaid() {
			var vault = backend.Connect("pv-billing").PayVault;
			// The returned dictionary carries a purchaseid, which is the only key UseBuyInfo is
			// given later.
			var info = BackendFixture.Wait<Dictionary<string, string>>((ok, fail) =>
				vault.GetBuyCoinsInfo("standin", new Dictionary<string, string> { { "coinamount", "25" } }, ok, fail));
			var use = new Dictionary<string, string> { { "purchaseid", info["purchaseid"] } };
			var result = BackendFixture.Wait<Dictionary<string, string>>((ok, fail) => vault.UseBuyInfo("standin", use, ok, fail));
			// Until the server marks the purchase paid, UseBuyInfo answers unpaid and credits
			// nothing.
			Assert.Equal("unpaid", result["status"]);
			Assert.Equal(0, vault.Coins);

			backend.Server.MarkPaid(info["purchaseid"]);
			result = BackendFixture.Wait<Dictionary<string, string>>((ok, fail) => vault.UseBuyInfo("standin", use, ok, fail));
			Assert.Equal("paid", result["status"]);
			// Once paid, the coinamount of 25 asked for at creation is credited.
			Assert.Equal(25, vault.Coins);

			// Buying items directly: the purchase carries the items and adds them once paid.
			info = BackendFixture.Wait<Dictionary<string, string>>((ok, fail) =>
				vault.GetBuyDirectInfo("standin", new Dictionary<string, string>(), new[] { new BuyItemInfo("sword").Set("level", 2) }, ok, fail));
			backend.Server.MarkPaid(info["purchaseid"]);
			BackendFixture.Wait<Dictionary<string, string>>((ok, fail) => vault.UseBuyInfo("standin", new Dictionary<string, string> { { "purchaseid", info["purchaseid"] } }, ok, fail));
			// The item keeps the payload set on its BuyItemInfo. Coins stay at 25, so a paid
			// direct purchase does not touch the coin balance.
			Assert.Equal(2, vault.First("sword").GetInt("level"));
			Assert.Equal(25, vault.Coins);
		}
	}
}
