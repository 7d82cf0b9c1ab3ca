using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Backend;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	/// <summary>
	/// Starts the backend stand-in once and points the library at it through the standard proxy
	/// setting, as the README's example does with http_proxy.
	/// </summary>
	public class BackendFixture : IDisposable {
		public readonly BackendServer Server;

		public BackendFixture() {
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = new BackendServer(new BackendSettings());
			Server.Start(port);
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
			PlayerIO.UseSecureApiRequests = false;
		}

		public void Dispose() {
			Server.Stop();
		}

		/// <summary>Signs in with PlayerIO.Connect and a good auth.</summary>
		public Client Connect(string userId) {
			return Wait<Client>((ok, fail) => PlayerIO.Connect(Server.Settings.GameId, "public", userId,
				PlayerIO.CalcAuth(userId, Server.Settings.SharedSecret), null, null, ok, fail));
		}

		/// <summary>Runs a callback-style call and waits for its result; an error is thrown.</summary>
		public static T Wait<T>(Action<Callback<T>, Callback<PlayerIOError>> call) {
			T result = default(T);
			PlayerIOError error = null;
			var done = new ManualResetEvent(false);
			call(r => { result = r; done.Set(); }, e => { error = e; done.Set(); });
			if (!done.WaitOne(10000)) throw new TimeoutException();
			if (error != null) throw error;
			return result;
		}

		/// <summary>The same for a call whose success callback takes nothing.</summary>
		public static void Wait(Action<Callback, Callback<PlayerIOError>> call) {
			Wait<bool>((ok, fail) => call(() => ok(true), fail));
		}
	}

	[CollectionDefinition("Backend")]
	public class BackendCollection : ICollectionFixture<BackendFixture> { }
}
