// Stand-in for the game backend: starts the HTTP API stand-in (and its room server) on this
// machine. Usage: dotnet run --project stubs/Backend [port]
using System;
using System.Threading;

namespace Backend {
	public static class Program {
		public static void Main(string[] args) {
			int port = args.Length > 0 ? int.Parse(args[0]) : 8181;
			// The room server reaches this backend's API through the proxy setting, as the example does.
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + port);
			PlayerIOClient.PlayerIO.UseSecureApiRequests = false;
			var server = new BackendServer(new BackendSettings());
			server.Start(port);
			Console.WriteLine("Backend stand-in listening on port " + port + "; point http_proxy at http://127.0.0.1:" + port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
