/*
 * Tests player insight and partner pay: the online count and segments given at sign-in, segment
 * changes, tracking calls recorded by the server, and partner tags on a channel. The local connect
 * helper calls PlayerIO.Connect directly, so each test can choose the connection id and the
 * segments.
 */
using System.Linq;
using PlayerIOClient;
using PlayerIOClient.Internal;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class PlayerInsightTests {
		private readonly BackendFixture backend;
		public PlayerInsightTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// CalcAuth derives the auth from the user id and the server's shared secret, the same pair
		/// the server checks.
		/// </summary>
		private Client connect(string userId, string connectionId, params string[] segments) {
			return BackendFixture.Wait<Client>((ok, fail) => PlayerIO.Connect(backend.Server.Settings.GameId, connectionId, userId,
				PlayerIO.CalcAuth(userId, backend.Server.Settings.SharedSecret), null, segments, ok, fail));
		}

		[Fact]
		public void PlayersOnlineAndSegmentsFromSignInRefreshAndSetSegments() {
			// Segments are passed as "name:value" strings, and GetSegment returns the value part,
			// or null for an unknown name.
			var insight = connect("insight-user", "public", "level:5", "team:red").PlayerInsight;
			// At sign-in, PlayersOnline equals the number of server sessions for this game.
			Assert.Equal(backend.Server.Sessions.Values.Count(s => s.GameId == backend.Server.Settings.GameId), insight.PlayersOnline);
			Assert.Equal("5", insight.GetSegment("level"));
			Assert.Null(insight.GetSegment("missing"));

			BackendFixture.Wait((ok, fail) => insight.SetSegments(new[] { "level:6" }, ok, fail));
			// SetSegments replaces only the named segment, so level becomes 6 while team stays
			// red.
			Assert.Equal(new[] { "6", "red" }, new[] { insight.GetSegment("level"), insight.GetSegment("team") });

			var online = insight.PlayersOnline;
			backend.Connect("insight-other");
			// The extra session from the new sign-in shows up in the count after this Refresh.
			BackendFixture.Wait((ok, fail) => insight.Refresh(ok, fail));
			Assert.Equal(online + 1, insight.PlayersOnline);
		}

		[Fact]
		public void AConnectionWithoutTheRightGetsAccessDeniedFromPlayersOnline() {
			var insight = connect("insight-noright", backend.Server.Settings.NoPlayerInsightConnectionId).PlayerInsight;
			// The denial surfaces when PlayersOnline is read, not at sign-in.
			var error = Assert.Throws<PlayerIOError>(() => insight.PlayersOnline);
			Assert.Equal(ErrorCode.AccessDenied, error.ErrorCode);
		}

		[Fact]
		public void TrackingCallsReachTheStandIn() {
			var insight = backend.Connect("insight-tracker").PlayerInsight;
			BackendFixture.Wait((ok, fail) => insight.TrackEvent("level-up", 7, ok, fail));
			BackendFixture.Wait((ok, fail) => insight.TrackExternalPayment("USD", 250, ok, fail));
			BackendFixture.Wait((ok, fail) => insight.TrackInvitedBy("insight-friend", "email", ok, fail));
			// The server records each tracking call as the user id and the call's arguments joined
			// by spaces.
			Assert.Contains("insight-tracker level-up 7", backend.Server.TrackedEvents);
			Assert.Contains("insight-tracker USD 250", backend.Server.TrackedPayments);
			Assert.Contains("insight-tracker insight-friend email", backend.Server.TrackedInvitations);
		}

		[Fact]
		public void PartnerPayOnASignedInChannel() {
			var channel = PlayerIO.GetChannel();
			// The token from this Connect is stored on the channel by hand, so later calls on that
			// channel run as the signed-in user.
			channel.token = channel.Connect(backend.Server.Settings.GameId, "public", "partner-user",
				PlayerIO.CalcAuth("partner-user", backend.Server.Settings.SharedSecret), null, null, null, null).Token;
			var partnerPay = new PartnerPayImpl(channel, null);
			BackendFixture.Wait((ok, fail) => partnerPay.SetTag("partner-a", ok, fail));
			Assert.Equal("partner-a", partnerPay.CurrentPartner);
			BackendFixture.Wait((ok, fail) => partnerPay.Trigger("level", 3, ok, fail));
			// Triggers are counted under the key "partner/trigger", here 3 for partner-a and
			// level.
			Assert.Equal(3u, backend.Server.PartnerTriggers["partner-a/level"]);

			// This channel never signed in, so SetTag fails and the partner passed to the
			// constructor stays in place.
			var signedOut = new PartnerPayImpl(PlayerIO.GetChannel(), "partner-a");
			Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => signedOut.SetTag("partner-b", ok, fail)));
			Assert.Equal("partner-a", signedOut.CurrentPartner);
		}
	}
}
