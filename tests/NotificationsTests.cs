/*
 * Tests the client's error log and notification calls against the server held by the shared
 * BackendFixture. Results are checked through the client's own state and through what the server
 * records. Each test signs in its own user id, so tests sharing the server never see each other's
 * endpoints or log entries. BackendFixture.Wait turns each callback pair into a blocking call, and
 * it raises the failure as a PlayerIOError, as the Assert.Throws checks show.
 */
using System.Collections.Generic;
using System.Linq;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	/// <summary>
	/// Tests in one xUnit collection run one after another and are handed the same BackendFixture
	/// through the constructor.
	/// </summary>
	[Collection("Backend")]
	public class NotificationsTests {
		private readonly BackendFixture backend;
		public NotificationsTests(BackendFixture backend) { this.backend = backend; }

		[Fact]
		public void WriteErrorReachesTheErrorLogWithAllFieldsAndTheSource() {
			var client = backend.Connect("errorlog-user");
			BackendFixture.Wait((ok, fail) => client.ErrorLog.WriteError("errorlog-boom", "details", "stack", new Dictionary<string, string> { { "level", "3" } }, ok, fail));
			// Single fails if this error text was logged zero times or several times, so the text
			// must be unique on the shared server.
			var entry = backend.Server.ErrorLog.Single(e => e.Error == "errorlog-boom");
			// The source is not an argument to WriteError, so the client itself fills in this
			// value.
			Assert.Equal(new[] { "Unity3D Client", "details", "stack" }, new[] { entry.Source, entry.Details, entry.Stacktrace });
			// Each pair is joined into one string, so the single extra key compares as "level=3".
			Assert.Equal("level=3", string.Join(",", entry.ExtraData.Select(kv => kv.Key + "=" + kv.Value)));
		}

		[Fact]
		public void EndpointsLoadRegisterToggleAndDelete() {
			var notifications = backend.Connect("endpoints-user").Notifications;
			// Before any Refresh, reading MyEndpoints throws NotificationsNotLoaded instead of
			// giving an empty list.
			var error = Assert.Throws<PlayerIOError>(() => notifications.MyEndpoints);
			Assert.Equal(ErrorCode.NotificationsNotLoaded, error.ErrorCode);

			var config = new Dictionary<string, string> { { "lang", "en" } };
			BackendFixture.Wait((ok, fail) => notifications.RegisterEndpoint("email", "a@example.com", config, true, ok, fail));
			// Refresh loads the endpoint list so that MyEndpoints can be read.
			BackendFixture.Wait((ok, fail) => notifications.Refresh(ok, fail));
			var endpoint = Assert.Single(notifications.MyEndpoints);
			Assert.Equal(new object[] { "email", "a@example.com", "en", true }, new object[] { endpoint.Type, endpoint.Identifier, endpoint.Configuration["lang"], endpoint.Enabled });

			// Toggle and delete are followed by reads with no Refresh, so on success these calls
			// update the loaded list themselves.
			BackendFixture.Wait((ok, fail) => notifications.ToggleEndpoints(notifications.MyEndpoints, false, ok, fail));
			Assert.False(Assert.Single(notifications.MyEndpoints).Enabled);
			BackendFixture.Wait((ok, fail) => notifications.DeleteEndpoints(notifications.MyEndpoints, ok, fail));
			Assert.Empty(notifications.MyEndpoints);
		}

		[Fact]
		public void SendReachesOnlyTheEnabledEndpointsOfTheRecipient() {
			var recipient = backend.Connect("send-recipient").Notifications;
			// This registers an enabled push endpoint, a disabled push endpoint and an enabled
			// email endpoint, and only the first matches both the type and the enabled state.
			BackendFixture.Wait((ok, fail) => recipient.RegisterEndpoint("push", "phone", null, true, ok, fail));
			BackendFixture.Wait((ok, fail) => recipient.RegisterEndpoint("push", "tablet", null, false, ok, fail));
			BackendFixture.Wait((ok, fail) => recipient.RegisterEndpoint("email", "r@example.com", null, true, ok, fail));

			var sender = backend.Connect("send-sender");
			var notification = new Notification("send-recipient", "push");
			notification.Data["text"] = "hello";
			BackendFixture.Wait((ok, fail) => sender.Notifications.Send(new[] { notification }, ok, fail));
			// The predicate form of Single needs exactly one delivery for this recipient, which
			// shows that the disabled tablet and the email endpoint got nothing.
			var delivery = Assert.Single(backend.Server.Deliveries, d => d.RecipientUserId == "send-recipient");
			Assert.Equal(new[] { "push", "phone", "hello" }, new[] { delivery.EndpointType, delivery.EndpointIdentifier, delivery.Data["text"] });
		}

		[Fact]
		public void UnchangedRegisterAndEmptySendMakeNoCall() {
			var client = backend.Connect("nocall-user");
			// Registers with an empty configuration, and the later call with a null configuration
			// counts as unchanged.
			BackendFixture.Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", "n@example.com", new Dictionary<string, string>(), true, ok, fail));
			client.Logout();
			// After logout every call fails, so success here means no call was made.
			BackendFixture.Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", "n@example.com", null, true, ok, fail));
			// An empty batch also succeeds after logout, so Send makes no request for zero
			// notifications.
			BackendFixture.Wait((ok, fail) => client.Notifications.Send(new Notification[0], ok, fail));
			// Changing enabled from true to false is a real change, so this call reaches the
			// server and fails with LoggedOut.
			var error = Assert.Throws<PlayerIOError>(() => BackendFixture.Wait((ok, fail) => client.Notifications.RegisterEndpoint("email", "n@example.com", null, false, ok, fail)));
			Assert.Equal(ErrorCode.LoggedOut, error.ErrorCode);
		}
	}
}
