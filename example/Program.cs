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

		QuickConnect();
		client.Logout();
		Console.WriteLine("Logged out");
	}

	/// <summary>Registers a simple user with a captcha whose image it fetched, then signs in as that user.</summary>
	static void QuickConnect() {
		var captcha = Wait<SimpleGetCaptchaOutput>((ok, fail) => PlayerIO.QuickConnect.SimpleGetCaptcha(GameId, 100, 40, ok, fail));
		var answer = new System.Net.Http.HttpClient().GetStringAsync(captcha.CaptchaImageUrl).Result;
		var username = "example-" + Guid.NewGuid().ToString("N").Substring(0, 6);
		Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleRegister(GameId, username, "secret", username + "@example.com",
			captcha.CaptchaKey, answer, null, null, null, ok, e => fail(e)));
		var user = Wait<Client>((ok, fail) => PlayerIO.QuickConnect.SimpleConnect(GameId, username, "secret", null, ok, fail));
		Console.WriteLine("QuickConnect: registered and signed in as " + user.ConnectUserId);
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
