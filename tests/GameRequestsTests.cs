/*
 * Sends game requests from one signed-in user to another through the shared backend and reads them
 * back with Refresh, which fills the client's WaitingRequests. Every sender and recipient id is
 * distinct per test, so one test's stored requests don't appear in another.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using Xunit;

namespace PlayerIOClient.Tests {
	[Collection("Backend")]
	public class GameRequestsTests {
		private readonly BackendFixture backend;
		public GameRequestsTests(BackendFixture backend) { this.backend = backend; }

		/// <summary>
		/// Returns the cached array only after the refresh has completed.
		/// </summary>
		private GameRequest[] refresh(Client client) {
			BackendFixture.Wait((ok, fail) => client.GameRequests.Refresh(ok, fail));
			return client.GameRequests.WaitingRequests;
		}

		[Fact]
		public void SendThenRefreshAsTheRecipientShowsTheRequestWithSenderAndData() {
			var sender = backend.Connect("gr-sender");
			var data = new Dictionary<string, string> { { "level", "3" } };
			BackendFixture.Wait((ok, fail) => sender.GameRequests.Send("invite", data, new[] { "gr-recipient" }, ok, fail));

			var requests = refresh(backend.Connect("gr-recipient"));
			var request = Assert.Single(requests);
			Assert.Equal("invite", request.Type);
			Assert.Equal("gr-sender", request.SenderUserId);
			Assert.Equal("3", request.Data["level"]);
			// Allows a minute of skew either way against UTC, which still catches a time stamped
			// in local time or left unset.
			Assert.InRange(request.Created, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
			// Requests go only to the listed recipients, so the sender has nothing waiting.
			Assert.Empty(refresh(sender));
		}

		[Fact]
		public void DeleteRemovesTheRequestAndLeavesTheOthers() {
			var sender = backend.Connect("gr-sender2");
			BackendFixture.Wait((ok, fail) => sender.GameRequests.Send("gift", null, new[] { "gr-deleter" }, ok, fail));
			BackendFixture.Wait((ok, fail) => sender.GameRequests.Send("invite", null, new[] { "gr-deleter" }, ok, fail));
			var recipient = backend.Connect("gr-deleter");
			var requests = refresh(recipient);
			Assert.Equal(2, requests.Length);
			// Null data on send arrives as an empty dictionary rather than null.
			Assert.Empty(requests[0].Data);

			BackendFixture.Wait((ok, fail) => recipient.GameRequests.Delete(new[] { requests[0] }, ok, fail));
			// Delete updates the local list at once, and the refresh below shows the server
			// deleted it too.
			Assert.Equal("invite", Assert.Single(recipient.GameRequests.WaitingRequests).Type);
			Assert.Equal("invite", Assert.Single(refresh(recipient)).Type);
		}
	}
}
