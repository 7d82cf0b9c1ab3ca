// The host's part: signs in through PlayerIO against the backend stand-in (reached through
// http_proxy, see README.md) and uses the services.
using System;
using System.Threading;
using PlayerIOClient;

public static class Program {
	const string GameId = "test-game";
	const string SharedSecret = "test-secret";

	public static void Main(string[] args) {
		PlayerIO.UseSecureApiRequests = false;
		string userId = args.Length > 0 ? args[0] : "example-user";

		var client = Wait<Client>((ok, fail) => PlayerIO.Connect(GameId, "public", userId, PlayerIO.CalcAuth(userId, SharedSecret), null, null, ok, fail));
		Console.WriteLine("Signed in as " + client.ConnectUserId);
		Console.WriteLine("GameFS: " + client.GameFS.GetUrl("/logo.png"));

		PayVaultPart(client);

		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>PayVault: credits coins, buys an item and prints coins, items and the last history entry.</summary>
	static void PayVaultPart(Client client) {
		var vault = client.PayVault;
		Wait((ok, fail) => vault.Credit(100, "example credit", ok, fail));
		Wait((ok, fail) => vault.Buy(true, new[] { new BuyItemInfo("sword").Set("level", 1) }, ok, fail));
		Console.WriteLine("PayVault coins: " + vault.Coins);
		foreach (var item in vault.Items) Console.WriteLine("PayVault item: " + item + ", bought " + item.PurchaseDate.ToString("u"));
		var last = Wait<PayVaultHistoryEntry[]>((ok, fail) => vault.ReadHistory(0, 1, ok, fail))[0];
		Console.WriteLine("PayVault last history entry: " + last.Type + " " + last.Amount + " coins, items " + string.Join(",", last.ItemKeys) + " at " + last.Timestamp.ToString("u"));
	}

	/// <summary>Runs a callback-style call and waits for it; an error ends the program.</summary>
	static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
		T result = default(T);
		PlayerIOError error = null;
		var done = new ManualResetEvent(false);
		call(r => { result = r; done.Set(); }, e => { error = e; done.Set(); });
		done.WaitOne();
		if (error != null) throw error;
		return result;
	}

	static void Wait(Action<Callback, Callback<PlayerIOError>> call) {
		Wait<bool>((ok, fail) => call(() => ok(true), fail));
	}
}
