// The host's part: signs in through PlayerIO against the backend stand-in (reached through
// http_proxy, see README.md) and uses the services.
using System;
using System.Collections.Generic;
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

		ShowYahoo();
		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>Signs in as a social-network user, refreshes Yahoo and prints the profile and friends.</summary>
	static void ShowYahoo() {
		var social = Wait<Client>((ok, fail) => PlayerIO.Authenticate(GameId, "public", new Dictionary<string, string> { { "userToken", "yahoo-token-1" } }, null, ok, fail));
		Wait((ok, fail) => social.Yahoo.Refresh(ok, fail));
		var me = social.Yahoo.Profiles.MyProfile;
		Console.WriteLine("Yahoo profile: " + me.DisplayName + " (" + me.UserId + ", " + me.CountryCode + ", " + me.AvatarUrl + ", last online " + me.LastOnline + ")");
		foreach (var friend in social.Yahoo.Relations.Friends) Console.WriteLine("Yahoo friend: " + friend.DisplayName + " (" + friend.UserId + ")");
		social.Logout();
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
