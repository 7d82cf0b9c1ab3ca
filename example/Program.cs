// The host's part: signs in through PlayerIO against the backend stand-in (reached through
// http_proxy, see README.md) and uses the services.
using System;
using System.Collections.Generic;
using System.Threading;
using PlayerIOClient;

public static class Program {
	/// <summary>
	/// GameId and SharedSecret are used by every sign-in here; SharedSecret goes to
	/// PlayerIO.CalcAuth together with each user id, for the main user, "example-friend" and the
	/// second room user.
	/// </summary>
	const string GameId = "test-game";
	const string SharedSecret = "test-secret";

	public static void Main(string[] args) {
		// Set before any PlayerIO call, so every request in the run uses this setting.
		PlayerIO.UseSecureApiRequests = false;
		// Without http_proxy the program prints a hint and returns before sending any request.
		if (Environment.GetEnvironmentVariable("http_proxy") == null) {
			Console.WriteLine("Set http_proxy to the backend stand-in, e.g. http_proxy=http://127.0.0.1:8181 (see README.md)");
			return;
		}
		// The user id also names the room and the second room user in Multiplayer; for example,
		// "alice" gives room "alice-room" and user "alice-2".
		string userId = args.Length > 0 ? args[0] : "example-user";

		// Wait blocks until one of the two callbacks runs. It rethrows a PlayerIOError, and it
		// throws a TimeoutException after 30 seconds, so any failed step ends the program.
		var client = Wait<Client>((ok, fail) => PlayerIO.Connect(GameId, "public", userId, PlayerIO.CalcAuth(userId, SharedSecret), null, null, ok, fail));
		Console.WriteLine("Signed in as " + client.ConnectUserId);
		Console.WriteLine("GameFS: " + client.GameFS.GetUrl("/logo.png"));

		ShowYahoo();
		GameRequestsAndAchievements(client);
		// The key joins the user id with the current UTC tick count, so each run creates a new
		// object instead of colliding with an earlier key. The object starts with score 1 and
		// items holding "sword".
		var obj = Wait<DatabaseObject>((ok, fail) => client.BigDB.CreateObject("Example", userId + "-" + DateTime.UtcNow.Ticks,
			new DatabaseObject().Set("name", "example").Set("score", 1).Set("items", new DatabaseArray().Add("sword")), ok, fail));
		// Only the local copy changes here; the next line's Save sends it. Save works because an
		// object from CreateObject has a BigDB owner.
		obj.Set("score", 2);
		Wait((ok, fail) => obj.Save(ok, fail));
		// Loading again by key reads back what the server stored, so score 2 shows only if the
		// save went through.
		Console.WriteLine("BigDB: " + Wait<DatabaseObject>((ok, fail) => client.BigDB.Load("Example", obj.Key, ok, fail)));
		PayVaultPart(client);

		QuickConnect();
		ErrorLogNotificationsAndInsight(client);
		Multiplayer(client, userId);
		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>Signs in as a social-network user, refreshes Yahoo and prints the profile and friends.</summary>
	static void ShowYahoo() {
		// Authenticate returns a second Client, separate from the main one, which is logged out at
		// the end of this method.
		var social = Wait<Client>((ok, fail) => PlayerIO.Authenticate(GameId, "public", new Dictionary<string, string> { { "userToken", "yahoo-token-1" } }, null, ok, fail));
		// Profiles and Relations are read only after this Refresh has completed.
		Wait((ok, fail) => social.Yahoo.Refresh(ok, fail));
		var me = social.Yahoo.Profiles.MyProfile;
		Console.WriteLine("Yahoo profile: " + me.DisplayName + " (" + me.UserId + ", " + me.CountryCode + ", " + me.AvatarUrl + ", last online " + me.LastOnline + ")");
		foreach (var friend in social.Yahoo.Relations.Friends) Console.WriteLine("Yahoo friend: " + friend.DisplayName + " (" + friend.UserId + ")");
		social.Logout();
	}

	/// <summary>Sends a game request to a second user, who reads it; then adds progress until an achievement completes.</summary>
	static void GameRequestsAndAchievements(Client client) {
		// A second signed-in user gives the request a recipient other than the sender.
		var friend = Wait<Client>((ok, fail) => PlayerIO.Connect(GameId, "public", "example-friend", PlayerIO.CalcAuth("example-friend", SharedSecret), null, null, ok, fail));
		Wait((ok, fail) => client.GameRequests.Send("invite", new System.Collections.Generic.Dictionary<string, string> { { "room", "lobby" } }, new[] { friend.ConnectUserId }, ok, fail));
		// The recipient must Refresh before reading WaitingRequests, which throws until a Refresh
		// has run.
		Wait((ok, fail) => friend.GameRequests.Refresh(ok, fail));
		foreach (var request in friend.GameRequests.WaitingRequests)
			Console.WriteLine(friend.ConnectUserId + " has a request '" + request.Type + "' from " + request.SenderUserId + " (room " + request.Data["room"] + ")");
		// Deleting the handled requests keeps them from appearing again on the recipient's next
		// Refresh.
		Wait((ok, fail) => friend.GameRequests.Delete(friend.GameRequests.WaitingRequests, ok, fail));

		// The handler is attached before any progress change, so the ProgressAdd that completes
		// the achievement raises it.
		client.Achievements.OnCompleted += (sender, achievement) => Console.WriteLine("Completed: " + achievement.Title);
		// Progress is reset to 0 first, so every run climbs from zero.
		var collector = Wait<Achievement>((ok, fail) => client.Achievements.ProgressSet("collector", 0, ok, fail));
		// The loop ends once Progress is at least ProgressGoal. With a goal of 10, it takes three
		// adds of 4. With a goal of 0, Completed is already true and the loop body never runs.
		while (!collector.Completed) {
			collector = Wait<Achievement>((ok, fail) => client.Achievements.ProgressAdd("collector", 4, ok, fail));
			Console.WriteLine(collector.Title + ": " + collector.Progress + "/" + collector.ProgressGoal);
		}
		friend.Logout();
	}

	/// <summary>PayVault: credits coins, buys an item and prints coins, items and the last history entry.</summary>
	static void PayVaultPart(Client client) {
		var vault = client.PayVault;
		Wait((ok, fail) => vault.Credit(100, "example credit", ok, fail));
		// The bought item carries a "level" payload of 1.
		Wait((ok, fail) => vault.Buy(true, new[] { new BuyItemInfo("sword").Set("level", 1) }, ok, fail));
		Console.WriteLine("PayVault coins: " + vault.Coins);
		foreach (var item in vault.Items) Console.WriteLine("PayVault item: " + item + ", bought " + item.PurchaseDate.ToString("u"));
		// This reads a page of one entry, starting at index 0, and takes that entry.
		var last = Wait<PayVaultHistoryEntry[]>((ok, fail) => vault.ReadHistory(0, 1, ok, fail))[0];
		Console.WriteLine("PayVault last history entry: " + last.Type + " " + last.Amount + " coins, items " + string.Join(",", last.ItemKeys) + " at " + last.Timestamp.ToString("u"));
	}

	/// <summary>Registers a simple user with a captcha whose image it fetched, then signs in as that user.</summary>
	static void QuickConnect() {
		var captcha = Wait<SimpleGetCaptchaOutput>((ok, fail) => PlayerIO.QuickConnect.SimpleGetCaptcha(GameId, 100, 40, ok, fail));
		var answer = new System.Net.Http.HttpClient().GetStringAsync(captcha.CaptchaImageUrl).Result;
		// Format "N" gives the Guid as 32 hex digits without hyphens. Taking six of them makes a
		// new username on each run, so registration does not hit an existing name.
		var username = "example-" + Guid.NewGuid().ToString("N").Substring(0, 6);
		Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister(GameId, username, "secret", username + "@example.com",
			captcha.CaptchaKey, answer, null, null, null, ok, e => fail(e)));
		// The register result is discarded; this signs in again with the username and password
		// just registered.
		var user = Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect(GameId, username, "secret", null, ok, fail));
		Console.WriteLine("QuickConnect: registered and signed in as " + user.ConnectUserId);
	}

	/// <summary>Writes an error, registers and lists a notification endpoint, prints players online and tracks an event.</summary>
	static void ErrorLogNotificationsAndInsight(Client client) {
		Wait((ok, fail) => client.ErrorLog.WriteError("Example error", "written by the example", null, null, ok, fail));
		Console.WriteLine("ErrorLog: wrote an error");
		Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", client.ConnectUserId + "@example.com", null, true, ok, fail));
		// MyEndpoints is read only after this Refresh, so the newly registered endpoint can appear
		// in the list.
		Wait((ok, fail) => client.Notifications.Refresh(ok, fail));
		foreach (var endpoint in client.Notifications.MyEndpoints)
			Console.WriteLine("Notification endpoint: " + endpoint.Type + " " + endpoint.Identifier + (endpoint.Enabled ? " (enabled)" : " (disabled)"));
		Console.WriteLine("Players online: " + client.PlayerInsight.PlayersOnline);
		Wait((ok, fail) => client.PlayerInsight.TrackEvent("example-run", 1, ok, fail));
		Console.WriteLine("PlayerInsight: tracked event example-run");
	}

	/// <summary>
	/// Creates-and-joins a room, joins it as a second user, sends a message across, lists the rooms
	/// and disconnects.
	/// </summary>
	static void Multiplayer(Client client, string userId) {
		var first = Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(userId + "-room", "Chat", true, new Dictionary<string, string> { { "topic", "example" } }, null, ok, fail));
		// A second user is signed in so that two connections share the room.
		var other = Wait<Client>((ok, fail) => PlayerIO.Connect(GameId, "public", userId + "-2", PlayerIO.CalcAuth(userId + "-2", SharedSecret), null, null, ok, fail));
		var second = Wait<Connection>((ok, fail) => other.Multiplayer.JoinRoom(userId + "-room", null, ok, fail));
		// The event starts unset; the second connection's message handler sets it.
		var received = new ManualResetEvent(false);
		// The handler is attached before the first user sends, so the message cannot arrive
		// without a listener.
		second.OnMessage += (sender, message) => { Console.WriteLine("Second user received: " + message); received.Set(); };
		first.Send("chat", "hello", 42);
		// The wait's result is ignored: after 5 seconds the program goes on even if no message
		// arrived.
		received.WaitOne(5000);
		foreach (var room in Wait<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("Chat", null, 0, 0, ok, fail)))
			Console.WriteLine("Room " + room.Id + " (" + room.RoomType + "): " + room.OnlineUsers + " online");
		// The handler is attached before Disconnect, so the reason given for this disconnect is
		// printed.
		second.OnDisconnect += (sender, reason) => Console.WriteLine("Second user disconnected: " + reason);
		second.Disconnect();
		first.Disconnect();
	}

	/// <summary>Runs a callback-style call and waits for it; an error ends the program.</summary>
	static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
		// Both callbacks write a field and then set the event. WaitOne then makes the caller read
		// result or error only after one of them has run.
		T result = default(T);
		PlayerIOError error = null;
		var done = new ManualResetEvent(false);
		call(r => { result = r; done.Set(); }, e => { error = e; done.Set(); });
		// The wait gives up after 30000 ms, which is 30 seconds.
		if (!done.WaitOne(30000)) throw new TimeoutException();
		// A reported error is rethrown on the waiting thread; on success the stored result is
		// returned.
		if (error != null) throw error;
		return result;
	}

	static void Wait(Action<Callback, Callback<PlayerIOError>> call) {
		// A no-argument Callback is adapted by calling ok(true). The bool result is thrown away,
		// so the one generic Wait serves both kinds of call.
		Wait<bool>((ok, fail) => call(() => ok(true), fail));
	}
}
