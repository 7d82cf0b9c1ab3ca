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

		ErrorLogNotificationsAndInsight(client);
		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>Writes an error, registers and lists a notification endpoint, prints players online and tracks an event.</summary>
	static void ErrorLogNotificationsAndInsight(Client client) {
		Wait((ok, fail) => client.ErrorLog.WriteError("Example error", "written by the example", null, null, ok, fail));
		Console.WriteLine("ErrorLog: wrote an error");
		Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", client.ConnectUserId + "@example.com", null, true, ok, fail));
		Wait((ok, fail) => client.Notifications.Refresh(ok, fail));
		foreach (var endpoint in client.Notifications.MyEndpoints)
			Console.WriteLine("Notification endpoint: " + endpoint.Type + " " + endpoint.Identifier + (endpoint.Enabled ? " (enabled)" : " (disabled)"));
		Console.WriteLine("Players online: " + client.PlayerInsight.PlayersOnline);
		Wait((ok, fail) => client.PlayerInsight.TrackEvent("example-run", 1, ok, fail));
		Console.WriteLine("PlayerInsight: tracked event example-run");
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
