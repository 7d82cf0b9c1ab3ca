/*
 * Runs xUnit tests of the Yahoo social API against a shared backend fixture. The social helper
 * registers a user token in the server settings and signs in through Authenticate with it. Each
 * test then refreshes profiles and relations, opens dialogs, starts a coin purchase or checks
 * play-code storage. The Android tests play the web page's part: page finds the most recent
 * UWebView construction recorded by the AndroidJavaObject stub and sends encoded events to the
 * matching callback receiver. frames advances the host clock so dialogs move forward. Tests that
 * change Application.platform or the culture restore them in finally blocks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Backend;
using PlayerIOClient;
using UnityEngine;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class YahooTests {
		private readonly BackendFixture backend;
		public YahooTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>Signs in as a social-network user through Authenticate with a userToken.</summary>
		private Client social(string userId) {
			// The token has to be in UserTokens before Authenticate runs, since the userToken
			// argument names only the token and the settings map it to userId.
			lock (backend.Server.Settings) backend.Server.Settings.UserTokens["token-" + userId] = userId;
			var args = new Dictionary<string, string> { { "userToken", "token-" + userId } };
			return BackendFixture.Wait<Client>((ok, fail) => PlayerIO.Authenticate(backend.Server.Settings.GameId, "public", args, null, ok, fail));
		}

		[Fact]
		public void RefreshFillsProfilesAndRelationsAndLoadProfilesGivesKnownUsers() {
			var settings = backend.Server.Settings;
			lock (settings) {
				settings.SocialProfiles["yahoo-ann"] = new SocialProfile { DisplayName = "Ann", AvatarUrl = "http://a/ann.png", CountryCode = "DK", LastOnline = new System.DateTime(2024, 1, 2, 0, 0, 0, System.DateTimeKind.Utc) };
				settings.SocialProfiles["yahoo-bea"] = new SocialProfile { DisplayName = "Bea" };
				settings.SocialFriends["yahoo-ann"] = new List<string> { "yahoo-bea" };
				// yahoo-cid has no profile, yet it is still in the blocked list, so IsBlocked can
				// be true for a user that Friends never shows.
				settings.SocialBlocked["yahoo-ann"] = new List<string> { "yahoo-cid" };
			}
			var yahoo = social("yahoo-ann").Yahoo;
			// Until Refresh completes, relation queries throw YahooNotLoaded instead of answering
			// false.
			Assert.Equal(ErrorCode.YahooNotLoaded, Assert.Throws<PlayerIOError>(() => yahoo.Relations.IsFriend("yahoo-bea")).ErrorCode);
			BackendFixture.Wait((ok, fail) => yahoo.Refresh(ok, fail));

			var me = yahoo.Profiles.MyProfile;
			Assert.Equal(new[] { "yahoo-ann", "Ann", "http://a/ann.png", "DK" }, new[] { me.UserId, me.DisplayName, me.AvatarUrl, me.CountryCode });
			Assert.Equal(new System.DateTime(2024, 1, 2, 0, 0, 0, System.DateTimeKind.Utc), me.LastOnline);
			Assert.Equal("Bea", Assert.Single(yahoo.Relations.Friends).DisplayName);
			Assert.True(yahoo.Relations.IsFriend("yahoo-bea") && !yahoo.Relations.IsFriend("yahoo-cid"));
			Assert.True(yahoo.Relations.IsBlocked("yahoo-cid") && !yahoo.Relations.IsBlocked("yahoo-bea"));

			// "nobody" has no stored profile, so only the one known user comes back.
			var loaded = BackendFixture.Wait<YahooProfile[]>((ok, fail) => yahoo.Profiles.LoadProfiles(new[] { "nobody", "yahoo-bea" }, ok, fail));
			Assert.Equal("yahoo-bea", Assert.Single(loaded).UserId);
		}

		[Fact]
		public void YahooWithoutSocialSignInIsNotAvailable() {
			var client = backend.Connect("yahoo-plain");
			// A client connected through backend.Connect, without a userToken sign-in, throws on
			// reading Yahoo itself.
			Assert.Equal(ErrorCode.YahooNotAvailable, Assert.Throws<PlayerIOError>(() => client.Yahoo).ErrorCode);
		}

		/// <summary>The page's part: an event sent to the callback receiver whose path the Java web view got.</summary>
		private static void page(string type, Dictionary<string, string> arguments) {
			string path;
			// Last picks the newest web view, so events go to the dialog opened most recently.
			lock (AndroidJavaObject.Store) path = (string)AndroidJavaObject.Calls.Last(c => c.Class == "com.playerio.UWebView" && c.Method == "<init>" && c.Args.Length > 0).Args[0];
			// For example, "x/UWebView-3" gives "UWebView-3"; a path without '/' makes LastIndexOf
			// return -1 and keeps the whole string.
			var name = path.Substring(path.LastIndexOf('/') + 1);
			var receiver = Host.GameObjects().Single(o => o.name == name).GetComponent<__PlayerIO_UWebView_CallbackReceiver>();
			// The arguments are encoded twice: first on their own, then as the "arguments" value
			// inside the outer event dictionary.
			receiver.UWebViewLoaded(PlayerIOClient.Internal.StringDictionaryEncoding.EncodeStringDictionary(new Dictionary<string, string> {
				{ "type", type }, { "arguments", PlayerIOClient.Internal.StringDictionaryEncoding.EncodeStringDictionary(arguments) } }));
		}

		/// <summary>
		/// Each step is 0.1 seconds of host time, so frames(5) moves half a second.
		/// </summary>
		private static void frames(int count) { for (int i = 0; i < count; i++) Host.Step(0.1f); }

		[Fact]
		public void RelationDialogOnAndroidGivesThePageResultAndRefusesASecondDialog() {
			var saved = Application.platform;
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			Application.platform = RuntimePlatform.Android;
			// The page's numbers read the same with a comma as the decimal separator.
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try {
				int errors = Host.Errors.Count;
				var yahoo = social("yahoo-dan").Yahoo;
				BackendFixture.Wait((ok, fail) => yahoo.Refresh(ok, fail));
				Assert.False(yahoo.Relations.IsFriend("yahoo-eve"));

				var closed = new ManualResetEvent(false);
				yahoo.Relations.ShowFriendsManager(() => closed.Set());
				frames(1);
				bool refused = false;
				// The friends manager is still open, so this second dialog calls back at once
				// instead of opening.
				yahoo.Relations.ShowRequestFriendshipDialog("yahoo-eve", () => refused = true);
				frames(1);
				Assert.True(refused);

				page("loaded", new Dictionary<string, string> { { "width", "300" }, { "height", "200" }, { "devicePixelRatio", "1.5" } });
				frames(5);
				// After the load animation the last UpdateDisplay call carries 300 as its fourth
				// argument.
				lock (AndroidJavaObject.Store) Assert.Equal(300, (int)AndroidJavaObject.Calls.Last(c => c.Method == "UpdateDisplay").Args[3]);
				// The friend is added on the server before "complete" is sent with updated=true,
				// so the refresh that follows can see it.
				lock (backend.Server.Settings) backend.Server.Settings.SocialFriends["yahoo-dan"] = new List<string> { "yahoo-eve" };
				int from;
				// from marks where the closing calls begin in the recorded list.
				lock (AndroidJavaObject.Store) from = AndroidJavaObject.Calls.Count;
				page("complete", new Dictionary<string, string> { { "updated", "true" } });
				// Completion does not close the dialog at once; the close callback waits until
				// frames have run.
				Assert.False(closed.WaitOne(0));
				frames(8);
				Assert.True(closed.WaitOne(5000));
				// The frame shrinks and slides off without jumping back, and nothing of the dialog is left.
				List<int> heights;
				lock (AndroidJavaObject.Store) heights = AndroidJavaObject.Calls.Skip(from).Where(c => c.Method == "UpdateDisplay").Select(c => (int)c.Args[3]).ToList();
				// The list matches its own descending sort only if no height ever goes up.
				Assert.Equal(heights.OrderByDescending(h => h), heights);
				Assert.DoesNotContain(Host.GameObjects(), o => o.name.StartsWith("Dialog-") || o.name.StartsWith("UWebView-"));
				Assert.True(yahoo.Relations.IsFriend("yahoo-eve"));
				lock (AndroidJavaObject.Store) Assert.Equal("Cleanup", AndroidJavaObject.Calls.Last(c => c.Class == "com.playerio.UWebView").Method);
				// The dialog's whole life must leave no new host errors.
				Assert.Equal(errors, Host.Errors.Count);
			} finally {
				Application.platform = saved;
				System.Globalization.CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void BuyDialogAsksPayVaultForPaymentInfoFirst() {
			var yahoo = social("yahoo-fay").Yahoo;
			int asked;
			// Calls with method id 181 are counted before and after, so the check needs exactly
			// one more.
			lock (backend.Server.Calls) asked = backend.Server.Calls.Count(m => m == 181);
			var done = new ManualResetEvent(false);
			PlayerIOError error = null;
			yahoo.Payments.ShowBuyCoinsDialog(100, null, r => done.Set(), e => { error = e; done.Set(); });
			// This waits at most 50 rounds of 100 ms, stepping a frame each round, for either
			// callback.
			for (int i = 0; i < 50 && !done.WaitOne(100); i++) frames(1);
			Assert.True(done.WaitOne(0));
			lock (backend.Server.Calls) Assert.Equal(asked + 1, backend.Server.Calls.Count(m => m == 181));
			// With the payment info the dialog was opened, which this desktop platform has no web view for.
			Assert.Contains("supported", error.Message);
		}

		[Fact]
		public void BuyDialogErrorWithoutAnErrorCallbackIsNotASuccess() {
			var saved = Application.platform;
			Application.platform = RuntimePlatform.Android;
			try {
				var yahoo = social("yahoo-hal").Yahoo;
				var results = new List<Dictionary<string, string>>();
				// The first answer is an error and the second is a purchase; only the purchase may
				// reach the success callback, since no error callback is passed.
				foreach (var answer in new[] { new Dictionary<string, string> { { "error", "Purchase cancelled by user" } }, new Dictionary<string, string> { { "bought", "5" } } }) {
					int views;
					lock (AndroidJavaObject.Store) views = AndroidJavaObject.Calls.Count(c => c.Class == "com.playerio.UWebView" && c.Method == "<init>" && c.Args.Length > 0);
					yahoo.Payments.ShowBuyCoinsDialog(5, null, r => { lock (results) results.Add(r); });
					for (int i = 0; i < 50; i++) {
						// Page events are sent only after a new web view exists; otherwise page
						// would target the previous dialog's receiver.
						lock (AndroidJavaObject.Store) if (AndroidJavaObject.Calls.Count(c => c.Class == "com.playerio.UWebView" && c.Method == "<init>" && c.Args.Length > 0) > views) break;
						Thread.Sleep(100);
						frames(1);
					}
					page("loaded", new Dictionary<string, string> { { "width", "300" }, { "height", "200" }, { "devicePixelRatio", "1" } });
					frames(5);
					page("complete", answer);
					frames(8);
				}
				lock (results) Assert.Equal("5", Assert.Single(results)["bought"]);
			} finally {
				Application.platform = saved;
			}
		}

		[Fact]
		public void PlayCodesRoundTripThroughTheDeviceStorageOnAndroid() {
			var saved = Application.platform;
			Application.platform = RuntimePlatform.Android;
			try {
				// The stored codes are placed before sign-in, which must hand them back through
				// setPlayCodes unchanged.
				lock (AndroidJavaObject.Store) AndroidJavaObject.Store["com.playerio.PlayCodeStorage.PlayCodes"] = "code-a|code-b";
				social("yahoo-gus");
				lock (AndroidJavaObject.Store) Assert.Equal("code-a|code-b", AndroidJavaObject.Calls.Last(c => c.Method == "setPlayCodes").Args[0]);
			} finally {
				Application.platform = saved;
			}
		}
	}
}
