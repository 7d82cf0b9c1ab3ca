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

		var obj = Wait<DatabaseObject>((ok, fail) => client.BigDB.CreateObject("Example", userId + "-" + DateTime.UtcNow.Ticks,
			new DatabaseObject().Set("name", "example").Set("score", 1).Set("items", new DatabaseArray().Add("sword")), ok, fail));
		obj.Set("score", 2);
		Wait((ok, fail) => obj.Save(ok, fail));
		Console.WriteLine("BigDB: " + Wait<DatabaseObject>((ok, fail) => client.BigDB.Load("Example", obj.Key, ok, fail)));

		client.Logout();
		Console.WriteLine("Logged out");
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
