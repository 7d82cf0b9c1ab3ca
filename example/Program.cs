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

		Multiplayer(client, userId);
		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>
	/// Creates-and-joins a room, joins it as a second user, sends a message across, lists the rooms
	/// and disconnects.
	/// </summary>
	static void Multiplayer(Client client, string userId) {
		var first = Wait<Connection>((ok, fail) => client.Multiplayer.CreateJoinRoom(userId + "-room", "Chat", true, new Dictionary<string, string> { { "topic", "example" } }, null, ok, fail));
		var other = Wait<Client>((ok, fail) => PlayerIO.Connect(GameId, "public", userId + "-2", PlayerIO.CalcAuth(userId + "-2", SharedSecret), null, null, ok, fail));
		var second = Wait<Connection>((ok, fail) => other.Multiplayer.JoinRoom(userId + "-room", null, ok, fail));
		var received = new ManualResetEvent(false);
		second.OnMessage += (sender, message) => { Console.WriteLine("Second user received: " + message); received.Set(); };
		first.Send("chat", "hello", 42);
		received.WaitOne(5000);
		foreach (var room in Wait<RoomInfo[]>((ok, fail) => client.Multiplayer.ListRooms("Chat", null, 0, 0, ok, fail)))
			Console.WriteLine("Room " + room.Id + " (" + room.RoomType + "): " + room.OnlineUsers + " online");
		second.OnDisconnect += (sender, reason) => Console.WriteLine("Second user disconnected: " + reason);
		second.Disconnect();
		first.Disconnect();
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
