/*
 * Tests signing in and what a signed-in client can reach: Connect with right and wrong auth,
 * Authenticate with argument dictionaries, yahoologin "auto" reading a token file on an editor
 * platform, LoggedOut after logout, and GameFS URL mapping.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using PlayerIOClient;
using UnityEngine;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class SignInTests {
		private readonly BackendFixture backend;
		public SignInTests(BackendFixture backend) { this.backend = backend; }

		[Fact]
		public void ConnectWithGoodAuthGivesClientAndWrongAuthGivesServerError() {
			Assert.Equal("alice", backend.Connect("alice").ConnectUserId);

			var error = Assert.Throws<PlayerIOError>(() => BackendFixture.Wait<Client>((ok, fail) =>
				PlayerIO.Connect(backend.Server.Settings.GameId, "public", "alice", PlayerIO.CalcAuth("alice", "wrong"), null, null, ok, fail)));
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
		}

		[Fact]
		public void AuthenticateWithAcceptedAndRefusedArguments() {
			var args = new Dictionary<string, string> { { "userId", "bob" }, { "auth", PlayerIO.CalcAuth("bob", backend.Server.Settings.SharedSecret) } };
			var client = BackendFixture.Wait<Client>((ok, fail) => PlayerIO.Authenticate(backend.Server.Settings.GameId, "public", args, null, ok, fail));
			Assert.Equal("bob", client.ConnectUserId);

			// A userToken the server does not know is refused.
			var refused = new Dictionary<string, string> { { "userToken", "nobody" } };
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait<Client>((ok, fail) => PlayerIO.Authenticate(backend.Server.Settings.GameId, "public", refused, null, ok, fail)));
		}

		[Fact]
		public void YahooLoginAutoInTheEditorReadsTheTokenFile() {
			var args = new Dictionary<string, string> { { "yahoologin", "auto" } };
			// The platform is saved here and restored in finally, so later tests see the original
			// value even if an assertion fails.
			var saved = Application.platform;
			Application.platform = RuntimePlatform.WindowsEditor;
			try {
				File.Delete("yahoo_usertoken.txt");
				// With no token file the call throws at once, before any callback runs, so
				// Assert.Throws wraps Authenticate itself instead of Wait.
				Assert.Throws<PlayerIOError>(() => PlayerIO.Authenticate(backend.Server.Settings.GameId, "public", args, null, c => { }, e => { }));

				// The relative path resolves against the working directory, and the finally block
				// deletes the file again.
				File.WriteAllText("yahoo_usertoken.txt", "yahoo-token-1");
				var client = BackendFixture.Wait<Client>((ok, fail) => PlayerIO.Authenticate(backend.Server.Settings.GameId, "public", args, null, ok, fail));
				Assert.Equal("yahoo-user-1", client.ConnectUserId);
			} finally {
				Application.platform = saved;
				File.Delete("yahoo_usertoken.txt");
			}
		}

		[Fact]
		public void AfterLogoutEveryCallFailsWithLoggedOut() {
			var client = backend.Connect("carol");
			client.Logout();
			// WriteError is used as a sample call, and after Logout it fails with LoggedOut.
			var error = Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => client.ErrorLog.WriteError("e", "d", "s", null, ok, fail)));
			Assert.Equal(ErrorCode.LoggedOut, error.ErrorCode);
		}

		[Fact]
		public void GameFSMapsPathsThroughTheSignInRedirectMap() {
			var client = backend.Connect("dave");
			// GetUrl maps the path through the redirect map received at sign-in, and downloading
			// the URL checks that it serves the expected content.
			var url = client.GameFS.GetUrl("/logo.png");
			Assert.Equal("logo", new WebClient { Proxy = null }.DownloadString(url));
			// "/latest.txt" maps to a URL ending in "/v2/latest.txt".
			Assert.EndsWith("/v2/latest.txt", client.GameFS.GetUrl("/latest.txt"));
			// A path without a leading slash is refused.
			Assert.Throws<PlayerIOError>(() => client.GameFS.GetUrl("logo.png"));
		}
	}
}
